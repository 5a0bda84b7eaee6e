/*
 * Event data pairing an index with a Reversed flag, shaped the same as IndexDirectionEventArgs.
 * Both properties stay writable after construction.
 */
using System;

namespace App.Drawing
{
	/// <summary>
	/// Summary description for IndexReversedEventArgs.
	/// </summary>
	public class IndexReversedEventArgs : System.EventArgs
	{
		private int intIndex=0;
		private bool bolReversed=false;

		//##ModelId=4181E25001CC
		public IndexReversedEventArgs(int ap_intIndex)
		{
			// With this constructor, Reversed keeps its field default of false.
			this.intIndex=ap_intIndex;
		}

		//##ModelId=4181E25003A6
		public IndexReversedEventArgs(int ap_intIndex, bool ap_bolReversed)
		{
			this.intIndex=ap_intIndex;
			this.bolReversed=ap_bolReversed;
		}

		//##ModelId=4181E2510087
		public int Index
		{
			get{return intIndex;}
			set{intIndex=value;}
		}

		//##ModelId=4181E2510262
		public bool Reversed
		{
			get{return bolReversed;}
			set{bolReversed=value;}
		}
	}
}
