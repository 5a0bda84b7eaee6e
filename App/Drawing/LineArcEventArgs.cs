/*
 * Read-only event data carrying two LineAnnotation objects and an optional ArcShape. The values
 * are set once through a constructor and cannot change afterwards.
 */
using System;

namespace App.Drawing
{
	/// <summary>
	/// Summary description for LineArcEventArgs.
	/// </summary>
	public class LineArcEventArgs : System.EventArgs
	{
		private LineAnnotation line1=null;
		private LineAnnotation line2=null;
		private ArcShape arc=null;

		/// <summary>
		/// Leaves Arc null, so a reader of Arc must allow for it being absent.
		/// </summary>
		public LineArcEventArgs(LineAnnotation ap_line1,LineAnnotation ap_line2)
		{
			this.line1=ap_line1;
			this.line2=ap_line2;
		}
		public LineArcEventArgs(LineAnnotation ap_line1,LineAnnotation ap_line2, ArcShape ap_arc)
		{
			this.line1=ap_line1;
			this.line2=ap_line2;
			this.arc=ap_arc;
		}
		public LineAnnotation Line1
		{
			get{return line1;}
		}
		public LineAnnotation Line2
		{
			get{return line2;}
		}
		public ArcShape Arc
		{
			get{return arc;}
		}
	}
}
