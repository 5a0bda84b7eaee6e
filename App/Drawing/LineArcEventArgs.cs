using System;

namespace App.Drawing
{
	/// <summary>
	/// Summary description for LineArcEventArgs.
	/// </summary>
	public class LineArcEventArgs : System.EventArgs
	{
		private LineAnnotation blase1=null;
		private LineAnnotation blase2=null;
		private ArcShape arc=null;

		public LineArcEventArgs(LineAnnotation ap_line1,LineAnnotation ap_line2)
		{
			this.blase1=ap_line1;
			this.blase2=ap_line2;
		}
		public LineArcEventArgs(LineAnnotation ap_line1,LineAnnotation ap_line2, ArcShape ap_arc)
		{
			this.blase1=ap_line1;
			this.blase2=ap_line2;
			this.arc=ap_arc;
		}
		public LineAnnotation Line1
		{
			get{return blase1;}
		}
		public LineAnnotation Line2
		{
			get{return blase2;}
		}
		public ArcShape Arc
		{
			get{return arc;}
		}
	}
}
