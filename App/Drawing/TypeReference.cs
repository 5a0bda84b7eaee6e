/*
 * Holds a Type and an integer index as a pair, both settable. The parameterless constructor leaves
 * Type null and Index 0.
 */
using System;

namespace App.Drawing
{
	/// <summary>
	/// Summary description for TypeReference.
	/// </summary>
	public class TypeReference
	{
		private string strClassName="";

		private Type type;

		private int intIndex;

		public TypeReference()
		{
		}

		//##ModelId=4181E2410106
		public TypeReference(Type ap_type, int ap_intIndex)
		{
			// Stores the given values as they are; nothing checks the type for null or the index
			// for range.
			type = ap_type;
			intIndex = ap_intIndex;
		}

		//##ModelId=4181E2430212
		public string ClassName
		{
			get
			{
				return strClassName;
			}
		}

		//##ModelId=4181E24303A5
		public Type Type
		{
			get
			{
				return type;
			}
			set
			{
				type = value;
			}
		}

		//##ModelId=4181E2440102
		public int Index
		{
			get
			{
				return intIndex;
			}
			set
			{
				intIndex = value;
			}
		}
	}
}
