/*
 * Event data holding an index and a Cancel flag, both writable; Index defaults to 0 and Cancel to
 * false when not given.
 */
using System;

namespace App.Drawing
{
	/// <summary>
	/// Summary description for IndexCancelEventArgs.
	/// </summary>
	public class IndexCancelEventArgs : System.EventArgs
	{
		private int intIndex=0;
		private bool bolCancel=false;

		public IndexCancelEventArgs()
		{
			this.intIndex=0;
		}
		public IndexCancelEventArgs(int ap_intIndex)
		{
			this.intIndex=ap_intIndex;
		}
		public int Index
		{
			get{return intIndex;}
			set{intIndex=value;}
		}
		public bool Cancel
		{
			get{return bolCancel;}
			set{bolCancel=value;}
		}
	}
}
