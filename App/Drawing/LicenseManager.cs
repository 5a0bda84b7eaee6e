/*
 * Builds and checks licence strings over a 36-character alphabet of digits and upper-case letters.
 * Most encodings use one pipeline: a payload made from a machine identifier, the product code and
 * sometimes an expiry month is shifted by a per-string amount, reversed and half-swapped. The
 * result is then framed by a leading marker character and a trailing parity check digit, and each
 * decoder undoes those steps in reverse order. GenerateActivationCode produces the machine's
 * request, ExtractMacAddress and FormatKey turn a request held in SerialCode into a reply, and
 * TryLoadExpiration and TryValidateSerial check such a reply against the local machine and set
 * ExpirationDate. Shift, product code and the decoded identifier pass between calls through
 * instance fields, so SerialCode, ProductsCode and Shift (or the key argument) must be set before
 * a reply is built or checked.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Management;
using Microsoft.VisualBasic;

namespace App.Drawing
{
	/// <summary>
	/// LicenseManager 的摘要说明。
	/// </summary>
	public class LicenseManager
	{
		private string macAddress;
		/// <summary>
		/// Alphabet for shifting and check digits, filled by InitializeChars in the constructor; a
		/// character's index in it is its numeric value.
		/// </summary>
		private char[] chars=null; //加密序列
		
		private string productsCode = string.Empty;		//产品编码
		private string serialCode = string.Empty;		//激活密钥
		private string offlineCode = string.Empty;		//离线注册码
		/// <summary>
		/// Stays at the field default until set or until TryLoadExpiration or TryValidateSerial
		/// succeeds; ExtractMacAddress and FormatKey read its year parity and formatted text.
		/// </summary>
		private DateTime expirationDate = new DateTime(2000,1,1);
		/// <summary>
		/// Base shift for replies: FormatKey and TryValidateSerial overwrite it from the key's
		/// digits after position 7, while ExtractMacAddress and TryLoadExpiration use whatever the
		/// caller set.
		/// </summary>
		private int shift=0;		//移位
		/// <summary>
		/// Fixed shift for offline codes: EncryptSerialCode shifts by +28 and GetMacAddress undoes
		/// it with -28.
		/// </summary>
		private int macShift=28;		//MAC序列号加密移位

		public LicenseManager()
		{
			this.InitializeChars();
		}

		public string ProductsCode
		{	
			get
			{
				return productsCode;
			}
			set
			{
				productsCode= value;
			}		
		}
		public string  SerialCode
		{
			get
			{
				return serialCode;
			}
			set
			{
				serialCode=value;
			}
		}
		public string OfflineCode
		{
			get
			{
				return offlineCode;
			}
			set
			{
				offlineCode=value;
			}
		}
		public string MacAddress
		{
			get
			{
				return macAddress;
			}
			set
			{
				macAddress=value;
			}
		}
		public DateTime ExpirationDate
		{
			get
			{
				return expirationDate;
			}
			set
			{
				expirationDate= value;
			}
		}
		public int Shift
		{
			get
			{
				return shift;
			}
			set
			{
				shift=value;
			}
		
		}


		//产品 == 生成密钥
		public string GenerateActivationCode()
		{
			try
			{
				string str_mac=this.GetMacAddress();
				if (str_mac==string.Empty)
				{
					string str_error="µ·Ï´ ³\u000f³À²ͱ³ì³Å ±Æ²Ä»Ñ ³·È§±Æ³Ì";
					throw new System.ApplicationException(StringDecoder.Decode(str_error));
				}
				// The minute text without its first character becomes the leading character of the
				// result; decoders read that digit back as the shift, mapping 0 to 10 so the shift
				// is never zero.
				string str_Minute=DateTime.Now.Minute.ToString(StringDecoder.Decode("2ı")).Substring(1);
				int n_Minute=Convert.ToInt32(str_Minute);
				if (n_Minute==0) 
				{
					n_Minute=10;
				}
				string str_snTail=this.DisposeCheckDigit(str_mac);//校验位
				// The product code is split after its third character and wrapped around the
				// identifier; decoders take back the first three and last three characters, so a
				// six-character code round-trips, and a code under three characters throws.
				string str_pcPart1=productsCode.Substring(0,3);//提取产品编码前三位 
				string str_pcPart2=productsCode.Substring(3);//提取产品编码后三位 
				string str_pcPart=str_pcPart1+str_mac+str_pcPart2;//混淆
				char[] tempchar=str_pcPart.ToCharArray();
				// Example with shift 3: 'Y' (index 34) becomes index 37, wrapped to 1, giving '1'.
				for (int i=0;i<tempchar.Length;i++)
				{
					tempchar[i]=this.DisposeValueByShift(tempchar[i],n_Minute);
				}	
				string str_dp_3=new string(tempchar);	
				// Reverse, then half-swap; every decoder calls DisposeExchange before
				// DisposeDirection to undo them.
				string str_dp_4=this.DisposeDirection(str_dp_3);//反向
				string str_dp_5=this.DisposeExchange(str_dp_4);//交换
				return str_Minute+str_dp_5+str_snTail;
			
			}
			catch(Exception ex)
			{
				// Any failure, including a too-short product code, reaches callers as
				// ApplicationException carrying only the original message.
				throw new System.ApplicationException(ex.Message);
			}
			

		}

		//计算激活序列号
		public string ExtractMacAddress()
		{
			try
			{
				// SerialCode must be a request from GenerateActivationCode: first character the
				// shift digit, last the identifier's check digit, the middle undone to product
				// part, identifier, product part.
				string str_mac=serialCode.Substring(0,1);//比较Mac加密序列号第一位
				int n_mac=Convert.ToInt32(str_mac);
				if (n_mac==0) 
				{
					n_mac=10;
				}
				string str_snTail=serialCode.Substring(serialCode.Length-1);
				string str_sn=serialCode.Substring(1,serialCode.Length-2);
				str_sn=this.DisposeExchange(str_sn);
				str_sn=this.DisposeDirection(str_sn);
				char[] tempchar=str_sn.ToCharArray();
				for (int i=0;i<tempchar.Length;i++)
				{
					tempchar[i]=this.DisposeValueByShift(tempchar[i],-n_mac);
				}
				str_sn=new string(tempchar);

				// Dropping three characters from each end leaves the identifier, which is kept in
				// the field.
				macAddress=str_sn.Substring(3,(str_sn.Length-6));
				string str_genDataC=StringDecoder.Decode("0");
				// The formatted expiry is split after three characters; TryLoadExpiration reads
				// the joined halves back as a four-digit year followed by the month.
				string str_date=expirationDate.ToString(StringDecoder.Decode(""));
				string str_lisense=str_date.Substring(0,3)+productsCode.Substring(0,3);
				string str_kilense=str_date.Substring(3)+productsCode.Substring(3);
				int n_shift=shift;

				// In even years the two halves swap places, the marker changes and the request's
				// shift digit is added, for example base 5 plus digit 7 moves characters by 12;
				// TryLoadExpiration reads the marker to repeat the choice.
				if(expirationDate.Year%2==0)
				{
					str_genDataC=StringDecoder.Decode("1");  
					str_lisense=str_date.Substring(3)+productsCode.Substring(3);
					str_kilense=str_date.Substring(0,3)+productsCode.Substring(0,3);
					n_shift=shift+n_mac;
				}
				char[] ry=(str_lisense+macAddress+str_kilense).ToCharArray();
				for (int i=0;i<ry.Length;i++)
				{
					ry[i]=this.DisposeValueByShift(ry[i],n_shift);
				}

				string str_t2=new string(ry);	
				string str_r3=this.DisposeDirection(str_t2);
				string str_r5=this.DisposeExchange(str_r3);

				// The reply keeps the request's check digit as its tail, which TryLoadExpiration
				// compares with the check digit of the recovered identifier.
				return  str_genDataC+str_r5+str_snTail;
			}
			catch(Exception ex) 
			{
				throw new System.ApplicationException(ex.Message);
			}

		}

		//生成注册码
		public string FormatKey(string cdkey)
		{
			try
			{
				// The key needs at least eight characters: product at index 3–5, transform type at
				// index 6 and a decimal shift from index 7 to the end, which replaces the Shift
				// field.
				string str_product=cdkey.Substring(3,3);
				string str_type=cdkey.Substring(6,1);
				shift = System.Convert.ToInt32(cdkey.Substring(7));
				string str_mac=serialCode.Substring(0,1);//比较Mac加密序列号第一位
				int n_mac=Convert.ToInt32(str_mac);
				if (n_mac==0) 
				{
					n_mac=10;
				}

				string str_snTail=serialCode.Substring(serialCode.Length-1);
				string str_sn=serialCode.Substring(1,serialCode.Length-2);
				str_sn=this.DisposeExchange(str_sn);
				str_sn=this.DisposeDirection(str_sn);
				char[] tempchar=str_sn.ToCharArray();
				for (int i=0;i<tempchar.Length;i++)
				{
					tempchar[i]=this.DisposeValueByShift(tempchar[i],-n_mac);
				}
				str_sn=new string(tempchar);

				macAddress = str_sn.Substring(3,str_sn.Length-6);
				char[] cd = macAddress.ToCharArray();
				System.Text.StringBuilder cdb = new StringBuilder();
				// Keeps even-indexed identifier characters when the request's first digit is even
				// (0 counts as even here) and odd-indexed ones otherwise; a 12-character
				// identifier yields 6, placed 3+3 around the body.
				for (int i = 0; i < cd.Length; i++)
				{
					if (System.Convert.ToInt32(str_mac) % 2== 0)
					{
						if (i % 2 == 0)
						{
							cdb.Append(cd[i]);
						}
					}
					else
					{
						if (i % 2 != 0)
						{
							cdb.Append(cd[i]);
						}
					}
				}

				string str_head=cdb.ToString();
				string str_date=expirationDate.ToString(StringDecoder.Decode(""));
				// Layout before shifting is three sample characters, three date characters,
				// product, the rest of the date and three more sample characters;
				// TryValidateSerial reads the middle nine from index 3, so date parts and product
				// must be three characters each.
				string str_body=str_date.Substring(0,3)+str_product+str_date.Substring(3);
				string str_key=str_head.Substring(0,3)+str_body+str_head.Substring(3);
				string str_genDataC=StringDecoder.Decode("1");
				int n_shift=shift+n_mac;
				// The marker and shift choice here is the opposite of ExtractMacAddress: odd years
				// add the request's shift digit, even years use the base shift alone.
				if(expirationDate.Year%2==0)
				{
					str_genDataC=StringDecoder.Decode("0");
					n_shift=shift;
				}
				char[] tempkey=str_key.ToCharArray();
				for (int i=0;i<tempkey.Length;i++)
				{
					tempkey[i]=this.DisposeValueByShift(tempkey[i],n_shift);
				}
				string str_result=new string(tempkey);
				// The type character picks the transforms: one value half-swaps, another reverses,
				// a third does both with the swap first, and any other applies neither;
				// TryValidateSerial undoes them in the opposite order.
				if (str_type==StringDecoder.Decode("0") || str_type==StringDecoder.Decode("2"))
				{
					str_result=this.DisposeExchange(str_result);
				}
				if (str_type==StringDecoder.Decode("3") || str_type==StringDecoder.Decode("2"))
				{
					str_result=this.DisposeDirection(str_result);
				}
				return str_genDataC+str_result+str_snTail;
			}
			catch(Exception ex) 
			{
				throw new System.ApplicationException(ex.Message);
			}
		}

		//加密序列号中的MAC
		public string EncryptSerialCode()
		{
			// Produces the offline code read by GetMacAddress: check digit, then the identifier
			// shifted by macShift and half-swapped, so a 12-character identifier gives the 13
			// characters GetMacAddress requires.
			string str_mac=this.DecodeMacAddress(serialCode);
			string str_check=this.DisposeCheckDigit(str_mac);
			char[] tempchar=str_mac.ToCharArray();
			for (int i=0;i<tempchar.Length;i++)
			{
				tempchar[i]=this.DisposeValueByShift(tempchar[i],macShift);
			}
			string str_sn=new string(tempchar);
			str_sn=this.DisposeExchange(str_sn);
			str_sn=str_check+str_sn;
			return str_sn;
		}

		//验证产品编码
		public bool IsValidProductsCode(string cdkey)
		{
			try
			{
				// Undoes GenerateActivationCode; a non-digit first character or too-short input
				// lands in the catch and returns false.
				string str_sn=cdkey.Substring(0,1);
				int n_sn=Convert.ToInt32(str_sn);
				if (n_sn==0) 
				{
					n_sn=10;
				}
				string str_snTail=cdkey.Substring(cdkey.Length-1);
				string str_body=cdkey.Substring(1,cdkey.Length-2);
				str_body=this.DisposeExchange(str_body);
				str_body=this.DisposeDirection(str_body);
				char[] tempchar=str_body.ToCharArray();
				for (int i=0;i<tempchar.Length;i++)
				{
					tempchar[i]=this.DisposeValueByShift(tempchar[i],-n_sn);
				}
				str_body=new string(tempchar);
				string str_product=str_body.Substring(0,3)+str_body.Substring(str_body.Length-3);
				string str_mac=str_body.Substring(3,str_body.Length-6);
				// Both the check digit and the product code set on this instance must match.
				if (str_snTail!=this.DisposeCheckDigit(str_mac))
				{
					return false;
				}
				if (str_product!=productsCode)
				{
					return false;
				}
				return true;
			}
			catch
			{
				return false;
			}
		}

		//计算到期日期
		public bool  TryLoadExpiration(string cdkey) 
		{  
			try
			{
				string md=serialCode.Substring(0,1);//比较Mac加密序列号第一位
				int n_md=Convert.ToInt32(md);
				if (n_md==0) 
				{
					n_md=10;
				}
				string str_sn=cdkey.Substring(0, 1);
				// The marker written by ExtractMacAddress decides whether SerialCode's shift digit
				// is added, so SerialCode and Shift must hold the values used to build the reply.
				int n_move = shift;
				if (str_sn == StringDecoder.Decode("1"))
				{
					n_move = shift + n_md;
				}

				string snTail=cdkey.Substring(cdkey.Length-1);
				string snHht=cdkey.Substring(1,cdkey.Length-2);

				string s2=DisposeExchange(snHht); 
				string s3=DisposeDirection(s2);
				char[] tempchar=s3.ToCharArray();
				for (int i=0;i<tempchar.Length;i++)
				{
					tempchar[i]=this.DisposeValueByShift(tempchar[i],-n_move);
				}
				s3=new string(tempchar);
				// The first and last six characters each hold three date characters and three
				// product characters (swapped in the marked case); the middle is the identifier.
				string parts = s3.Substring(0, 6);
				string partt = s3.Substring(s3.Length - 6);

				string s4=s3.Substring(6,s3.Length-12);
				string s5 = parts.Substring(0, 3) + partt.Substring(0, 3);
				string r = parts.Substring(3) + partt.Substring(3);
				if (str_sn == StringDecoder.Decode("1"))
				{
					s5 = partt.Substring(0, 3) + parts.Substring(0, 3);
					r = partt.Substring(3) + parts.Substring(3);
				}

				if (snTail != this.DisposeCheckDigit(s4))
				{
					return false;
				}
				// A reply only loads on a machine whose current identifier equals the one embedded
				// in it.
				if (s4 != this.GetMacAddress())
				{
					return false;
				}
				if (r != productsCode)
				{
					return false;
				}
				int year = 0, month = 0;
				// Six numeric characters give a four-digit year and a month; only years 2000–2100
				// and months 1–12 are accepted.
				if (Information.IsNumeric(s5))
				{
					year = System.Convert.ToInt32(s5.Substring(0, 4));
					month = System.Convert.ToInt32(s5.Substring(4));
					if ((year < 2000 || year > 2100) || (month < 1 || month > 12))
					{
						return false;
					}
				}
				else
				{
					return false;
				}
				macAddress=s4;
				// Expiry is the last day of the encoded month: first day, plus one month, minus
				// one day, so month 2 in a leap year ends on the 29th.
				expirationDate = new DateTime(year,month,1).AddMonths(1).AddDays(-1);
				return true;
			}
			catch
			{
				return false;
			}
		}

		
		//验证序列号
		public bool  TryValidateSerial(string cdkey, string sn) {
			try
			{
				string sz_1=cdkey.Substring(3, 3);
				string fc_2=cdkey.Substring(6, 1);
				// Same key layout as FormatKey; the parsed shift replaces the Shift field even
				// when validation later fails.
				shift=System.Convert.ToInt32(cdkey.Substring(7));
				string appSerial=serialCode.Substring(0,1);
				int snArray=Convert.ToInt32(appSerial);
				if (snArray==0) 
				{
					snArray=10;
				}
				string snType=sn.Substring(0,1);
				int seed=shift;
				if(snType==StringDecoder.Decode("1"))
				{
					seed = shift + snArray;
				}

				string s1=sn.Substring(sn.Length-1);
				string s2=sn.Substring(1,sn.Length-2);
				// Reversal is undone before the half-swap because FormatKey applied them in the
				// opposite order.
				if (fc_2==StringDecoder.Decode("3") || fc_2==StringDecoder.Decode("2"))
				{
					s2=DisposeDirection(s2);
				}
				if (fc_2==StringDecoder.Decode("0") || fc_2==StringDecoder.Decode("2"))
				{
					s2=DisposeExchange(s2);
				}
				char[] tempchar=s2.ToCharArray();
				for (int i=0;i<tempchar.Length;i++)
				{
					tempchar[i]=this.DisposeValueByShift(tempchar[i],-seed);
				}
				s2=new string(tempchar);
				// After unshifting, the first and last three characters are the identifier sample
				// and the middle nine hold date, product, date.
				string cdkey_et=s2.Substring(3, 9);
				string s5 = s2.Substring(0, 3) + s2.Substring(s2.Length - 3);
				string s4 = cdkey_et.Substring(0, 3) + cdkey_et.Substring(cdkey_et.Length - 3);
				string s5e = cdkey_et.Substring(3, 3);

				// Recomputes the sample from the local identifier with FormatKey's even/odd rule,
				// driven by SerialCode's first digit.
				char[] cd = GetMacAddress().ToCharArray();
				System.Text.StringBuilder cdb = new StringBuilder();
				for (int i = 0; i < cd.Length; i++)
				{
					if (System.Convert.ToInt32(appSerial) % 2== 0)
					{
						if (i % 2 == 0)
						{
							cdb.Append(cd[i]);
						}
					}
					else
					{
						if (i % 2 != 0)
						{
							cdb.Append(cd[i]);
						}
					}
				}
				if (s1!= this.DisposeCheckDigit(this.GetMacAddress()))
				{
					return false;
				}
				if(cdb.ToString()!=s5)
				{
					return false;
				}
				if (s5e != sz_1)
				{
					return false;
				}

				int year=0, month=0;
				if(Information.IsNumeric(s4))
				{
					year=System.Convert.ToInt32(s4.Substring(0, 4));
					month=System.Convert.ToInt32(s4.Substring(4));
					if((year<2000||year>2100)||(month<1||month>12))
					{
						return false;
					}
				}
				else
				{
					return false;
				}
				// On success only expirationDate changes, set to the month's last day as in
				// TryLoadExpiration.
				expirationDate=new DateTime(year, month, 1).AddMonths(1).AddDays(-1);
				return true;
			}
			catch
			{
				return false;
			}
		}

		//提取产品编码
		public string  ExtractProductsCode(string cdkey) {
			try
			{
				string str_sn=cdkey.Substring(0,1);
				int n_sn=Convert.ToInt32(str_sn);
				if (n_sn==0) 
				{
					n_sn=10;
				}
				// Same decoding as IsValidProductsCode but returns the product part without
				// checks; malformed input gives an empty string.
				string cdkey_body = cdkey.Substring(1, cdkey.Length - 2);
				cdkey_body = this.DisposeExchange(cdkey_body);
				cdkey_body = this.DisposeDirection(cdkey_body);
				char[] tempchar=cdkey_body.ToCharArray();
				for (int i=0;i<tempchar.Length;i++)
				{
					tempchar[i]=this.DisposeValueByShift(tempchar[i],-n_sn);
				}
				cdkey_body=new string(tempchar);
				return cdkey_body.Substring(0, 3) + cdkey_body.Substring(cdkey_body.Length - 3);
			}
			catch
			{
				return string.Empty;
			}
		}

		//获取MAC序列号
		public string GetMacAddress() {
			try
			{
				string query = StringDecoder.Decode("");
				// For each object the query returns, the named property is read, and the last
				// non-null value wins.
				ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);
				string mac=string.Empty;
				foreach (ManagementObject info in searcher.Get())
				{
					if (info[StringDecoder.Decode("")] != null)
					{
						mac = info[StringDecoder.Decode("")].ToString();
					}
				}
				// Separators are removed and letters upper-cased so every character falls in the
				// alphabet used for shifting and check digits.
				mac=mac.Replace(StringDecoder.Decode(";"),string.Empty).ToUpper();
				if (mac==string.Empty) 
				{
					// The offline code is consulted only when no identifier was read and no
					// network is available, and only if it is exactly 13 characters: a check digit
					// plus a 12-character body.
					if(!System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
					{
						if(offlineCode.Length==13)
						{
							string str_offer=offlineCode;
							string str_sn=str_offer.Substring(0,1);
							str_offer=str_offer.Substring(1);
							// The half-swap is its own inverse, so swapping again and shifting
							// back by macShift restores what EncryptSerialCode encoded.
							str_offer=this.DisposeExchange(str_offer);
							char[] tempchar=str_offer.ToCharArray();
							for (int i=0;i<tempchar.Length;i++)
							{
								tempchar[i]=this.DisposeValueByShift(tempchar[i],-macShift);
							}
							str_offer=new string(tempchar);
							// An offline code with a mismatched check digit is ignored and the
							// empty string is returned.
							if (this.DisposeCheckDigit(str_offer)==str_sn)
							{
								mac=str_offer;
							}
						}
					}
				}
				return mac;
			}
			catch
			{
				return string.Empty;
			}

		}

		//解析MAC地址
		public string DecodeMacAddress(string str_sn) {
			// Reads the same frame as GenerateActivationCode output and returns the identifier;
			// any parse failure returns an empty string.
			try
			{
				string str_string=str_sn.Substring(0,1);
				int n_st=System.Convert.ToInt32(str_string);
				if (n_st==0) 
				{
					n_st=10;
				}
				string str_1=str_sn.Substring(1, str_sn.Length - 2);
				str_1=this.DisposeExchange(str_1);
				string str_2=this.DisposeDirection(str_1);
				char[] tempchar=str_2.ToCharArray();
				for (int i=0;i<tempchar.Length;i++)
				{
					tempchar[i]=this.DisposeValueByShift(tempchar[i],-n_st);
				}
				str_2=new string(tempchar);
				return str_2.Substring(3, str_2.Length - 6);
			}
			catch
			{
				return string.Empty;
			}
		}

		//校验位
		string DisposeCheckDigit(string str)
		{
			// Sums alphabet indices of the upper-cased characters, skipping any outside the
			// alphabet, and returns one of two markers by parity; "A1" sums 10+1=11, odd.
			int idx=0;
			str=str.ToUpper();
			char[] chararray=str.ToCharArray();
			for (int i = 0; i < chararray.Length; i++)
			{
				for (int j = 0; j < chars.Length; j++)
				{
					if (chararray[i] == chars[j])
					{
						idx += j;
						break;
					}
				}
			}

			return ((idx % 2) == 0)?StringDecoder.Decode("1"):StringDecoder.Decode("0");
		}

		//移位
		char DisposeValueByShift(char ch, int nx)
		{
			// Characters outside the alphabet become '-'. Only one wrap is applied, so index plus
			// shift must lie in -36..71; 'A' with -12 gives -2, wrapped to 34, 'Y'.
			for (int i = 0; i < chars.Length; i++)
			{
				if (ch== chars[i])
				{
					int k = i + nx;
					if (k >= 0 && k < (chars.Length))
					{
					} 
					else if (k > (chars.Length - 1)) 
					{
						k = k - chars.Length;
					} 
					else
					{
						k = (chars.Length + k);
					}
					return chars[k];
				}
			}
			return '-';
		}

		//反向
		private string DisposeDirection(string s)
		{
			char[] s1=s.ToCharArray();
			char[] s2 = new char[s1.Length];
			for (int i = 0; i < s2.Length; i++)
			{
				s2[i] =s1[s1.Length- 1 - i];
			}
			return new string(s2);
		}

		//交换
		private string  DisposeExchange(string str)
		{
			// Odd lengths keep the middle character between the swapped halves: "ABCDE" becomes
			// "DECAB", even "ABCD" becomes "CDAB"; applying it twice restores the input.
			int num=str.Length/2;//取中间
			string s1=str.Substring(0,num);  
			string s2=string.Empty;
			string s3 = str.Substring(num);
			if((str.Length%2!=0))
			{
				string sc=str; 
				int to=num; 
				s2=sc.Substring(to,1);
				s3 = str.Substring(num+1);
			}
			string se=s3+s2+s1;
			return se;
		}

		#region //转换数组
		/// <summary>
		/// Index i holds digit i for 0–9 and letter 'A'+(i−10) for 10–35.
		/// </summary>
		private void InitializeChars()
		{
			chars=new char[36];
			chars[0]='0';
			chars[1]='1';
			chars[2]='2';
			chars[3]='3';
			chars[4]='4';
			chars[5]='5';
			chars[6]='6';
			chars[7]='7';
			chars[8]='8';
			chars[9]='9';
			chars[10]='A';
			chars[11]='B';
			chars[12]='C';
			chars[13]='D';
			chars[14]='E';
			chars[15]='F';
			chars[16]='G';
			chars[17]='H';
			chars[18]='I';
			chars[19]='J';
			chars[20]='K';
			chars[21]='L';
			chars[22]='M';
			chars[23]='N';
			chars[24]='O';
			chars[25]='P';
			chars[26]='Q';
			chars[27]='R';
			chars[28]='S';
			chars[29]='T';
			chars[30]='U';
			chars[31]='V';
			chars[32]='W';
			chars[33]='X';
			chars[34]='Y';
			chars[35]='Z';			
		}
		#endregion
	}
}
