/*
 * Pairs a group code with its value. The code is fixed at construction, while the value can be
 * replaced later, which lets a handle be filled in after creation. The writers emit GCode and then
 * Data as two separate lines.
 */
namespace App.Drawing
{
	//-----------------------------------------------------------------------------------------------------------------
	/// <summary>DXFのグループコードと値のクラス</summary>
	//-----------------------------------------------------------------------------------------------------------------
	public class DxfValue
	{
		private string gCode;
		private string data;

		/// <param name="gcode">グループコード</param>
		/// <param name="data">値</param>
		public DxfValue( string gcode, string data )
		{
			this.gCode = gcode;
			this.data = data;
		}

		/// <summary>グループコード</summary>
		public string GCode
		{
			get
			{
				return gCode;
			}
		}

		/// <summary>値</summary>
		public string Data
		{
			get
			{
				return data;
			}
			set
			{
				data = value;
			}
		}
	}
}
