/*
 * Moves the held selection by an offset, takes it out of the drawing lists, raises the canvas
 * notification events, and paints. MoveShapes and RemoveSelectedShapes both walk the same set of
 * selection collections, one per shape kind; they only differ in whether each held shape is
 * shifted or removed from its paired list. Most event raisers build their args and call the
 * handler only when one is attached. The selection raisers also read Cancel back and drop the
 * selection. OnPaint refreshes the scale, erases both rubber bands, picks the smoothing mode from
 * renderQuality and then draws the layers in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;


namespace App.Drawing
{
	public partial class DrawingCanvas : PictureBox
	{
		/// <summary>
		/// Adds width to every X and height to every Y of each held shape's anchor points. For
		/// example, width 5 and height -3 move a start of (10,20) to (15,17). Start, End and Center
		/// hold PointF values, so each point is rebuilt and assigned back through its setter. An
		/// empty collection skips its loop, and zero offsets leave every coordinate as it was.
		/// </summary>
		public void MoveShapes(float width,float height){
			for (int i=0; i<=gridLineSelection.Count-1;i++)
			{
				LineAnnotation onePoint=gridLineSelection[i];
				onePoint.Start=new PointF(onePoint.Start.X+width,onePoint.Start.Y+height);
				onePoint.End=new PointF(onePoint.End.X+width,onePoint.End.Y+height);
			}

			for (int i=0; i<=baseLineSelection.Count-1;i++)
			{
				LineAnnotation onePoint=baseLineSelection[i];
				onePoint.Start=new PointF(onePoint.Start.X+width,onePoint.Start.Y+height);
				onePoint.End=new PointF(onePoint.End.X+width,onePoint.End.Y+height);
			}
			
			for (int i=0; i<=pointSelection.Count-1;i++)
			{
				PointItem onePoint=pointSelection[i];
				// A point item is shifted from its own X and Y, and the result is stored through
				// Point.
				onePoint.Point=new PointF(onePoint.X+width,onePoint.Y+height);
			}

			
			for (int i=0; i<=lineSelection.Count-1;i++)
			{
				LineAnnotation onePoint=lineSelection[i];
				onePoint.Start=new PointF(onePoint.Start.X+width,onePoint.Start.Y+height);
				onePoint.End=new PointF(onePoint.End.X+width,onePoint.End.Y+height);
			}
			
			for (int i=0; i<=polylineSelection.Count-1;i++)
			{
				Polyline onePoint=polylineSelection[i];
				// A shifted copy of the point array is assigned back, so the setter on Points runs
				// and the undo snapshots, which share the old array, keep the old coordinates.
				PointF[] pnts=(PointF[])onePoint.Points.Clone();
				for (int j=0;j<=pnts.Length-1; j++)
				{
					pnts[j]=new PointF(pnts[j].X+width,pnts[j].Y+height);
				}
				onePoint.Points=pnts;
			}
			
			for (int i=0; i<=circleSelection.Count-1;i++)
			{
				Circle onePoint=circleSelection[i];
				onePoint.Center=new PointF(onePoint.Center.X+width,onePoint.Center.Y+height);
			}
			
			// An arc keeps three points: center, start and end. All three move by the same offset,
			// so their distances to one another do not change.
			for (int i=0; i<=arcSelection.Count-1;i++)
			{
				ArcShape onePoint=arcSelection[i];
				onePoint.Center=new PointF(onePoint.Center.X+width,onePoint.Center.Y+height);
				onePoint.Start=new PointF(onePoint.StartX+width,onePoint.StartY+height);
				onePoint.End=new PointF(onePoint.EndX+width,onePoint.EndY+height);
			}
			
			for (int i=0; i<=rectangleSelection.Count-1;i++)
			{
				// Boxes and text shapes are moved only by their LeftTop corner; this method never
				// touches their size.
				AnnotationBox onePoint=rectangleSelection[i];
				onePoint.LeftTop=new PointF(onePoint.LeftTop.X+width,onePoint.LeftTop.Y+height);
			}

			for (int i=0; i<=polygonSelection.Count-1;i++)
			{
				Polygon onePoint=polygonSelection[i];
				// Polygons follow the same clone, shift and assign-back steps as polylines above.
				PointF[] pnts=(PointF[])onePoint.Points.Clone();
				for (int j=0;j<=pnts.Length-1; j++)
				{
					pnts[j]=new PointF(pnts[j].X+width,pnts[j].Y+height);
				}
				onePoint.Points=pnts;
			}

			for (int i=0; i<=stringSelection.Count-1;i++)
			{
				TextAnnotation onePoint=stringSelection[i];
				onePoint.LeftTop=new PointF(onePoint.LeftTop.X+width,onePoint.LeftTop.Y+height);
			}

			// Dimension items move both end points by the same amount, so their length is
			// unchanged.
			for (int i=0; i<=dimensionSelection.Count-1;i++)
			{
				LineAnnotation2 onePoint=dimensionSelection[i];
				onePoint.Start=new PointF(onePoint.Start.X+width,onePoint.Start.Y+height);
				onePoint.End=new PointF(onePoint.End.X+width,onePoint.End.Y+height);
			}
		}

		/// <summary>
		/// Removes each held shape from the drawing list paired with its collection, for example
		/// gridLineSelection from gridLineLayer and dimensionSelection from dimensions. The held collections
		/// themselves are not cleared, so the same shapes can still be moved or added back later.
		/// </summary>
		public void RemoveSelectedShapes(){
			
			for (int i=0; i<=gridLineSelection.Count-1;i++)
			{
				LineAnnotation onePoint=gridLineSelection[i];
				gridLineLayer.Remove(onePoint);
			}

			for (int i=0; i<=baseLineSelection.Count-1;i++)
			{
				LineAnnotation onePoint=baseLineSelection[i];
				baseLineLayer.Remove(onePoint);
			}
			
			for (int i=0; i<=pointSelection.Count-1;i++)
			{
				PointItem onePoint=pointSelection[i];
				pointLayer.Remove(onePoint);
			}

			
			for (int i=0; i<=lineSelection.Count-1;i++)
			{
				LineAnnotation onePoint=lineSelection[i];
				lineLayer.Remove(onePoint);
			}
			
			for (int i=0; i<=polylineSelection.Count-1;i++)
			{
				Polyline onePoint=polylineSelection[i];
				polylineLayer.Remove(onePoint);
			}
			
			for (int i=0; i<=circleSelection.Count-1;i++)
			{
				Circle onePoint=circleSelection[i];
				circleLayer.Remove(onePoint);
			}
			
			for (int i=0; i<=arcSelection.Count-1;i++)
			{
				ArcShape onePoint=arcSelection[i];
				// Arcs are taken out through arcLayer.RemoveShape, not through a Remove call like
				// the other lists.
				arcLayer.RemoveShape(onePoint);
			}
			
			for (int i=0; i<=rectangleSelection.Count-1;i++)
			{
				AnnotationBox onePoint=rectangleSelection[i];
				rectangleLayer.Remove(onePoint);
			}

			for (int i=0; i<=polygonSelection.Count-1;i++)
			{
				Polygon onePoint=polygonSelection[i];
				polygonLayer.Remove(onePoint);
			}

			for (int i=0; i<=stringSelection.Count-1;i++)
			{
				TextAnnotation onePoint=stringSelection[i];
				stringLayer.Remove(onePoint);
			}

			for (int i=0; i<=dimensionSelection.Count-1;i++)
			{
				LineAnnotation2 onePoint=dimensionSelection[i];
				dimensions.Remove(onePoint);
			}

		}

		/// <summary>
		/// Each drawn raiser wraps the index in IndexEventArgs and invokes its handler only when
		/// one is attached. Nothing is read back from the args afterward, so a handler cannot
		/// change what the canvas does next.
		/// </summary>
		protected virtual void OnPointDrawn(int coord)
		{
			IndexEventArgs e = new IndexEventArgs(coord);
			if (this.pointDrawnHandler == null) return;
			this.pointDrawnHandler(this, e);
		}

		protected virtual void OnBaseLineDrawn(int coord)
		{
			IndexEventArgs e = new IndexEventArgs(coord);
			if (this.baseLineDrawnHandler == null) return;
			this.baseLineDrawnHandler(this, e);
		}

		protected virtual void OnLineDrawn(int coord)
		{
			IndexEventArgs e = new IndexEventArgs(coord);
			if (this.lineDrawnHandler == null) return;
			this.lineDrawnHandler(this, e);
		}


		protected virtual void OnPolylineDrawn(int coord)
		{
			IndexEventArgs e = new IndexEventArgs(coord);
			if (this.polylineDrawnHandler == null) return;
			this.polylineDrawnHandler(this, e);
		}


		protected virtual void OnCircleDrawn(int coord)
		{
			IndexEventArgs e = new IndexEventArgs(coord);
			if (this.circleDrawnHandler == null) return;
			this.circleDrawnHandler(this, e);
		}


		protected virtual void OnArcDrawn(int coord)
		{
			IndexEventArgs e = new IndexEventArgs(coord);
			if (this.arcDrawnHandler == null) return;
			this.arcDrawnHandler(this, e);
		}


		protected virtual void OnRectangleDrawn(int coord)
		{
			IndexEventArgs e = new IndexEventArgs(coord);
			if (this.rectangleDrawnHandler == null) return;
			this.rectangleDrawnHandler(this, e);
		}


		protected virtual void OnPolygonDrawn(int coord)
		{
			IndexEventArgs e = new IndexEventArgs(coord);
			if (this.polygonDrawnHandler == null) return;
			this.polygonDrawnHandler(this, e);
		}


		protected virtual void OnStringDrawn(int coord)
		{
			IndexEventArgs e = new IndexEventArgs(coord);
			if (this.stringDrawnHandler == null) return;
			this.stringDrawnHandler(this, e);
		}


		protected virtual void OnDimensionDrawn(int coord)
		{
			IndexEventArgs e = new IndexEventArgs(coord);
			if (this.dimensionDrawnHandler == null) return;
			this.dimensionDrawnHandler(this, e);
		}


		/// <summary>
		/// The moved raisers use IndexReversedEventArgs. The point form calls the one-argument
		/// constructor, and the line form also passes p2 through unchanged.
		/// </summary>
		protected virtual void OnPointMoved(int coord)
		{
			IndexReversedEventArgs e=new IndexReversedEventArgs(coord);
			if (this.pointMovedHandler==null) return;
			this.pointMovedHandler(this,e);
		}


		protected virtual void OnLineMoved(int coord,bool p2)
		{
			IndexReversedEventArgs e=new IndexReversedEventArgs(coord,p2);
			if (this.lineMovedHandler==null) return;
			this.lineMovedHandler(this,e);
		}



		/// <summary>
		/// The copied raisers have the same shape as the moved raisers but use their own handler
		/// fields.
		/// </summary>
		protected virtual void OnPointCopied(int coord)
		{
			IndexReversedEventArgs e=new IndexReversedEventArgs(coord);
			if (this.pointCopiedHandler==null) return;
			this.pointCopiedHandler(this,e);
		}

		protected virtual void OnLineCopied(int coord,bool p2)
		{
			IndexReversedEventArgs e=new IndexReversedEventArgs(coord,p2);
			if (this.lineCopiedHandler==null) return;
			this.lineCopiedHandler(this,e);
		}


		/// <summary>
		/// Unlike the drawn, moved and copied events, a selection event is given back to the canvas
		/// after the handler runs: when a handler sets Cancel, the selection is dropped and the
		/// canvas repaints. When no handler is attached, Cancel keeps the value set by the
		/// IndexCancelEventArgs constructor.
		/// </summary>
		protected virtual void OnObjectSelected()
		{
			IndexCancelEventArgs e=new IndexCancelEventArgs();
			if (this.objectSelectedHandler!=null) {
				this.objectSelectedHandler(this,e);
			}
			// Deselect runs before Invalidate, so the repaint that follows draws no selection
			// overlay for the dropped items.
			if (e.Cancel) {
				Deselect();
				Invalidate();
			}
		}

		/// <summary>
		/// Each per-kind selected raiser repeats OnObjectSelected but passes the index to the args
		/// constructor. A Cancel from any one of them calls Deselect, not only for its own kind.
		/// </summary>
		protected virtual void OnGridLineSelected(int coord)
		{
			IndexCancelEventArgs e=new IndexCancelEventArgs(coord);
			if (this.gridLineSelectedHandler!=null) {
				this.gridLineSelectedHandler(this,e);
			}
			if (e.Cancel) {
				Deselect();
				Invalidate();
			}
		}

		protected virtual void OnBaseLineSelected(int coord)
		{
			IndexCancelEventArgs e=new IndexCancelEventArgs(coord);
			if (this.baseLineSelectedHandler!=null) {
				this.baseLineSelectedHandler(this,e);
			}
			if (e.Cancel) {
				Deselect();
				Invalidate();
			}
		}

		protected virtual void OnPointSelected(int coord)
		{
			IndexCancelEventArgs e=new IndexCancelEventArgs(coord);
			if (this.pointSelectedHandler!=null) {
				this.pointSelectedHandler(this,e);
			}
			if (e.Cancel) {
				Deselect();
				Invalidate();
			}
		}

		protected virtual void OnLineSelected(int coord)
		{
			IndexCancelEventArgs e=new IndexCancelEventArgs(coord);
			if (this.lineSelectedHandler!=null) {
				this.lineSelectedHandler(this,e);
			}
			if (e.Cancel) {
				Deselect();
				Invalidate();
			}
		}

		protected virtual void OnPolylineSelected(int coord)
		{
			IndexCancelEventArgs e=new IndexCancelEventArgs(coord);
			if (this.polylineSelectedHandler!=null) {
				this.polylineSelectedHandler(this,e);
			}
			if (e.Cancel) {
				Deselect();
				Invalidate();
			}
		}

		protected virtual void OnCircleSelected(int coord)
		{
			IndexCancelEventArgs e=new IndexCancelEventArgs(coord);
			if (this.circleSelectedHandler!=null) {
				this.circleSelectedHandler(this,e);
			}
			if (e.Cancel) {
				Deselect();
				Invalidate();
			}
		}

		protected virtual void OnArcSelected(int coord)
		{
			IndexCancelEventArgs e=new IndexCancelEventArgs(coord);
			if (this.arcSelectedHandler!=null) {
				this.arcSelectedHandler(this,e);
			}
			if (e.Cancel) {
				Deselect();
				Invalidate();
			}
		}

		protected virtual void OnRectangleSelected(int coord)
		{
			IndexCancelEventArgs e=new IndexCancelEventArgs(coord);
			if (this.rectangleSelectedHandler!=null) {
				this.rectangleSelectedHandler(this,e);
			}
			if (e.Cancel) {
				Deselect();
				Invalidate();
			}
		}

		protected virtual void OnPolygonSelected(int coord)
		{
			IndexCancelEventArgs e=new IndexCancelEventArgs(coord);
			if (this.polygonSelectedHandler!=null) {
				this.polygonSelectedHandler(this,e);
			}
			if (e.Cancel) {
				Deselect();
				Invalidate();
			}
		}

		protected virtual void OnStringSelected(int coord)
		{
			IndexCancelEventArgs e=new IndexCancelEventArgs(coord);
			if (this.stringSelectedHandler!=null) {
				this.stringSelectedHandler(this,e);
			}
			if (e.Cancel) {
				Deselect();
				Invalidate();
			}
		}

		protected virtual void OnDimensionSelected(int coord)
		{
			IndexCancelEventArgs e=new IndexCancelEventArgs(coord);
			if (this.dimensionSelectedHandler!=null) {
				this.dimensionSelectedHandler(this,e);
			}
			if (e.Cancel) {
				Deselect();
				Invalidate();
			}
		}

		
		/// <summary>
		/// Both trimming overloads invoke the same finishTrimmingHandler. A handler can tell the
		/// two-line case from the case with an arc only by inspecting the LineArcEventArgs it
		/// receives.
		/// </summary>
		protected virtual void OnFinishTrimming(LineAnnotation oneText, LineAnnotation tagText)
		{
			LineArcEventArgs e=new LineArcEventArgs(oneText,tagText);
			if (this.finishTrimmingHandler==null) return;
			this.finishTrimmingHandler(this,e);
		}

		protected virtual void OnFinishTrimming(LineAnnotation oneText, LineAnnotation tagText, ArcShape objElement)
		{
			LineArcEventArgs e=new LineArcEventArgs(oneText,tagText,objElement);
			if (this.finishTrimmingHandler==null) return;
			this.finishTrimmingHandler(this,e);
		}


		/// <summary>
		/// The measured float is wrapped in ResultEventArgs and only reaches a listener if
		/// finishMeasuringHandler is set.
		/// </summary>
		protected virtual void OnFinishMeasuring(float value)
		{
			ResultEventArgs e=new ResultEventArgs(value);
			if (this.finishMeasuringHandler==null) return;
			this.finishMeasuringHandler(this,e);
		}


		/// <summary>
		/// The undo and redo notifications carry plain EventArgs with no data, so a handler has to
		/// query the canvas for the new stack state.
		/// </summary>
		protected virtual void OnUndoStackChanged()
		{
			EventArgs e=new EventArgs();
			if (this.undoStackChangedHandler==null) return;
			this.undoStackChangedHandler(this,e);
		}


		protected virtual void OnRedoStackChanged()
		{
			EventArgs e=new EventArgs();
			if (this.redoStackChangedHandler==null) return;
			this.redoStackChangedHandler(this,e);
		}


		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);

			// The scale is refreshed before any layer is drawn, so every draw call in this pass
			// uses the size set by the latest resize or zoom.
			UpdateScale();
			// Both rubber-band outlines are erased here on every repaint, just as OnResize does,
			// before any layer is painted.
			lineRubberBand.EraseLine();
			frameRubberBand.EraseFrame();

			// Any quality setting other than Default turns on anti-aliasing for both shapes and
			// text. Default sets both settings back to their standard modes.
			if (renderQuality != RenderQuality.Default) {
				e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
				e.Graphics.TextRenderingHint=System.Drawing.Text.TextRenderingHint.AntiAlias;
			}else{
				e.Graphics.SmoothingMode = SmoothingMode.Default;
				e.Graphics.TextRenderingHint=System.Drawing.Text.TextRenderingHint.SystemDefault;
			}

			// The order of these calls sets the stacking: GDI+ paints each later call over earlier
			// ones. Grid lines lie at the bottom, and picked points and guide rectangles lie on
			// top of everything. Moving a call changes which items cover which.
			DrawGridLines(e.Graphics);
			DrawBaseLines(e.Graphics);
			DrawArcs(e.Graphics);
			// The grid selection is drawn before dimensions, circles, lines and the other shape
			// lists, so those shapes can cover it. Most other selection overlays are drawn after
			// all shapes.
			DrawGridSelection(e.Graphics);
			DrawDimensions(e.Graphics);
			DrawCircles(e.Graphics);
			DrawLines(e.Graphics);
			// The point selection is also drawn early, so strings, boxes, polygons, polylines and
			// points painted after it can lie over it.
			DrawPointSelection(e.Graphics);
			DrawStrings(e.Graphics);
			DrawRectangles(e.Graphics);
			DrawPolygons(e.Graphics);
			DrawPolylines(e.Graphics);
			DrawPoints(e.Graphics);
			DrawBaseSelection(e.Graphics);
			DrawLineSelection(e.Graphics);
			DrawPolylineSelection(e.Graphics);
			DrawCircleSelection(e.Graphics);
			DrawZoomCorners(e.Graphics);
			DrawPickedLines(e.Graphics);
			DrawStringSelection(e.Graphics);
			DrawDimensionSelection(e.Graphics);
			DrawPolygonSelection(e.Graphics);
			DrawRectangleSelection(e.Graphics);
			DrawArcSelection(e.Graphics);
			DrawPickedPoints(e.Graphics);
			DrawGuideRectangles(e.Graphics);
		}

		protected override void OnResize(EventArgs e)
		{ 
			// After the base resize, the rubber bands are erased and the whole control is
			// invalidated. OnPaint then runs UpdateScale against the new size.
			base.OnResize(e);
			lineRubberBand.EraseLine();
			frameRubberBand.EraseFrame();
			Invalidate();
		}
	}
}
