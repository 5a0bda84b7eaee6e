using System;

namespace App.Drawing
{
	/// <summary>
	/// Summary description for IndexEventArgs.
	/// </summary>
	public class IndexEventArgs : System.EventArgs
	{
		private int intIndex=0;

		public IndexEventArgs(int ap_intIndex)
		{
			this.intIndex=ap_intIndex;
		}

		//##ModelId=4181E2420122
		public int Index
		{
			get{return intIndex;}
			set{intIndex=value;}
		}
	}
}
