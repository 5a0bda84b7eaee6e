/*
 * Event data pairing an index with a Reversed flag. Both properties stay writable after
 * construction, and the one-argument constructor leaves Reversed at its default of false.
 */
using System;

namespace App.Drawing
{
	/// <summary>
	/// Summary description for IndexDirectionEventArgs.
	/// </summary>
	public class IndexDirectionEventArgs : System.EventArgs
	{
		private int intIndex=0;
		private bool bolReversed=false;

		public IndexDirectionEventArgs(int ap_intIndex)
		{
			this.intIndex=ap_intIndex;
		}

		public IndexDirectionEventArgs(int ap_intIndex, bool ap_bolReversed)
		{
			this.intIndex=ap_intIndex;
			this.bolReversed=ap_bolReversed;
		}
		public int Index
		{
			get{return intIndex;}
			set{intIndex=value;}
		}
		public bool Reversed
		{
			get{return bolReversed;}
			set{bolReversed=value;}
		}
	}
}
