using System;

namespace App.Drawing
{
	/// <summary>
	/// Summary description for ResultEventArgs.
	/// </summary>
	public class ResultEventArgs : EventArgs
	{
		private float fRes=0;

		public ResultEventArgs()
		{
		}
		public ResultEventArgs(float f)
		{
			fRes=f;
		}
		public float Result
		{
			get{return fRes;}
		}
	}
}
