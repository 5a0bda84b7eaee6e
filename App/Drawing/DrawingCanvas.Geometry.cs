/*
 * Geometry helpers and hit tests for the canvas's annotation layers. Each hit test skips a hidden
 * or disabled layer or item and returns the matching item's index in its layer, or -1. A second
 * pass lets a highlighted item take the result. Line and polyline tests keep the nearest line that
 * is closer than hitTolerance, measured with DistanceToSegment. Rectangle, polygon and text tests
 * keep the last item that contains the point. AngleBetween and CreateBisector first rebuild each
 * line as a segment that ends at the two lines' crossing, then compare their AngleTo values.
 */
namespace App.Drawing
{
    public partial class DrawingCanvas : System.Windows.Forms.PictureBox
    {
        /// <summary>
        /// Plain Euclidean distance between two points; for example (0,0) to (3,4) gives sqrt(9 +
        /// 16) = 5.
        /// </summary>
        public float Distance( System.Drawing.PointF from, System.Drawing.PointF to )
        {
            float dx = to.X - from.X;
            float dy = to.Y - from.Y;
            float distance = ( float )System.Math.Sqrt( dx * dx + dy * dy );

            return distance;
        }

        /// <summary>
        /// Returns the lineLayer index of the nearest visible, enabled line within hitTolerance of
        /// the point, or -1 when none qualifies or the layer itself is hidden or disabled.
        /// </summary>
        int HitSegment( System.Drawing.PointF point )
        {
            int result = -1;

            if( lineLayer.Visible == true && lineLayer.Enabled == true )
            {
                bool hasHighLight = false;
                float minDistance = float.MaxValue;

                for( int i = 0 ; i < lineLayer.Count ; i++ )
                {
                    LineAnnotation line = lineLayer[ i ];

                    if( line.Visible == true && line.Enabled == true )
                    {
                        if( line.HighLight )
                            hasHighLight = true;

                        float distance = this.DistanceToSegment( point, line );

                        // Both comparisons are strict. A line exactly at hitTolerance misses, and
                        // a later line at the same distance as the current best does not replace
                        // it.
                        if( distance < this.hitTolerance && distance < minDistance )
                        {
                            minDistance = distance;

                            result = i;
                        }
                    }
                }

                // Only runs when some visible, enabled line is highlighted. A highlighted line
                // replaces the result only if its distance equals the minimum exactly, so
                // highlighting breaks ties but never beats a nearer plain line. If no line was
                // within tolerance, minDistance is still float.MaxValue and nothing matches.
                if( hasHighLight )
                {
                    for( int i = 0 ; i < lineLayer.Count ; i++ )
                    {
                        LineAnnotation line = lineLayer[ i ];

                        if( line.Visible == true && line.Enabled == true && line.HighLight == true )
                        {
                            if( this.DistanceToSegment( point, line ) == minDistance )
                                result = i;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Like HitSegment, but each polyline is tested by all of its lines. The result is the
        /// polyline's index in polylineLayer, not the index of the line that was hit.
        /// </summary>
        int HitPolyline( System.Drawing.PointF point )
        {
            int result = -1;

            if( polylineLayer.Visible == true && polylineLayer.Enabled == true )
            {
                bool hasHighLight = false;
                float minDistance = float.MaxValue;

                for( int i = 0 ; i < polylineLayer.Count ; i++ )
                {
                    Polyline polyline = polylineLayer[ i ];

                    if( polyline.Visible == true && polyline.Enabled == true )
                    {
                        if( polyline.HighLight )
                            hasHighLight = true;

                        // Every line of the polyline is compared against the minimum shared across
                        // all polylines, so the polyline that owns the single nearest line wins.
                        // The lines themselves are not checked for Visible or Enabled.
                        for( int j = 0 ; j < polyline.Lines.Length ; j++ )
                        {
                            LineAnnotation line = polyline.Lines[ j ];
                            float distance = this.DistanceToSegment( point, line );

                            if( distance < this.hitTolerance && distance < minDistance )
                            {
                                minDistance = distance;

                                result = i;
                            }
                        }
                    }
                }

                // This is the same tie rule as in HitSegment. A highlighted polyline takes the
                // result only when one of its lines lies exactly at the minimum distance.
                if( hasHighLight )
                {
                    for( int i = 0 ; i < polylineLayer.Count ; i++ )
                    {
                        Polyline polyline = polylineLayer[ i ];

                        if( polyline.Visible == true && polyline.Enabled == true && polyline.HighLight == true )
                        {
                            for( int j = 0 ; j < polyline.Lines.Length ; j++ )
                            {
                                LineAnnotation line = polyline.Lines[ j ];

                                if( this.DistanceToSegment( point, line ) == minDistance )
                                    result = i;
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Projects the point onto the line through the segment's start and end, then clamps the
        /// projection to the segment. For example, with segment (0,0)-(10,0) and point (15,3), t =
        /// 150 / 100 = 1.5, which clamps to 1. The nearest point is then (10,0), at a distance of
        /// sqrt(25 + 9), about 5.83. When start equals end, lengthSquared is 0 and the result is
        /// NaN, so the hit tests never match that line.
        /// </summary>
        public float DistanceToSegment( System.Drawing.PointF point, LineAnnotation line )
        {
            float dx = line.Ex - line.Sx;
            float dy = line.Ey - line.Sy;
            float lengthSquared = dx * dx + dy * dy;
            float dot = dx * ( line.Sx - point.X ) + dy * ( line.Sy - point.Y );
            // t is the fraction along start-to-end where the perpendicular from the point lands: 0
            // is the start and 1 is the end.
            float t = -dot / lengthSquared;

            if( t < 0f )
                t = 0f;
            else if( t > 1f )
                t = 1f;

            float x = t * dx + line.Sx;
            float y = t * dy + line.Sy;

            return ( float )System.Math.Sqrt( ( x - point.X ) * ( x - point.X ) + ( y - point.Y ) * ( y - point.Y ) );
        }

        /// <summary>
        /// For lines with exactly equal Slope, returns the perpendicular distance from first.Start
        /// to the infinite line through second. For any other pair it returns -1. For example, with
        /// second (0,0)-(10,0) and first starting at (3,4), t = 0.3, the foot is (3,0) and the
        /// result is 4.
        /// </summary>
        float ProjectedDistance( LineAnnotation first, LineAnnotation second )
        {
            if( first.Slope == second.Slope )
            {
                System.Drawing.PointF start = first.Start;
                float dx = second.Ex - second.Sx;
                float dy = second.Ey - second.Sy;
                float lengthSquared = dx * dx + dy * dy;
                float dot = dx * ( second.Sx - start.X ) + dy * ( second.Sy - start.Y );
                // Unlike DistanceToSegment, t is not clamped here, so the foot of the
                // perpendicular can lie beyond second's endpoints.
                float t = -dot / lengthSquared;
                float x = t * dx + second.Sx;
                float y = t * dy + second.Sy;

                return ( float )System.Math.Sqrt( ( x - start.X ) * ( x - start.X ) + ( y - start.Y ) * ( y - start.Y ) );
            }

            return -1f;
        }

        /// <summary>
        /// Takes the absolute difference of the two AngleTo values and folds anything over 180
        /// back. For example, 350 and 10 differ by 340, and the method returns 360 - 340 = 20.
        /// </summary>
        public float AngleBetween( LineAnnotation first, LineAnnotation second, System.Drawing.PointF firstPoint, System.Drawing.PointF secondPoint )
        {
            float firstAngle = first.AngleTo( firstPoint );
            float secondAngle = second.AngleTo( secondPoint );
            float angle = System.Math.Abs( firstAngle - secondAngle );

            if( angle > 180f )
                angle = 360f - angle;

            return angle;
        }

        public float AngleBetween( LineAnnotation first, LineAnnotation second )
        {
            System.Drawing.PointF crossing = first.IntersectionPoint( second, true );

            // A NaN X from IntersectionPoint is taken as having no crossing, and the angle is
            // reported as 0.
            if( float.IsNaN( crossing.X ) )
                return 0f;

            LineAnnotation firstRay = first.Clone();
            LineAnnotation secondRay = second.Clone();

            // When the crossing is not already an endpoint, the line is replaced by a segment from
            // its farther endpoint to the crossing. For example, with (0,0)-(10,0) and a crossing
            // at (2,0), the start is nearer (2 < 8), so the ray becomes (10,0) to (2,0). This
            // keeps the longer side of the crossing.
            if( !firstRay.Start.Equals( crossing ) && !firstRay.End.Equals( crossing ) )
            {
                if( this.Distance( crossing, first.Start ) < this.Distance( crossing, first.End ) )
                    firstRay = new LineAnnotation( first.End, crossing );
                else
                    firstRay = new LineAnnotation( first.Start, crossing );
            }

            if( !secondRay.Start.Equals( crossing ) && !secondRay.End.Equals( crossing ) )
            {
                if( this.Distance( crossing, second.Start ) < this.Distance( crossing, second.End ) )
                    secondRay = new LineAnnotation( second.End, crossing );
                else
                    secondRay = new LineAnnotation( second.Start, crossing );
            }

            // Both rays now end at the crossing, so their AngleTo values are measured from the
            // same point and can be compared directly.
            float firstAngle = firstRay.AngleTo( crossing );
            float secondAngle = secondRay.AngleTo( crossing );
            float angle = System.Math.Abs( firstAngle - secondAngle );

            if( angle > 180f )
                angle = 360f - angle;

            return angle;
        }

        /// <summary>
        /// Translates the point so that center is the origin, applies the standard rotation matrix
        /// and translates back. With Y growing downward, as in screen coordinates, a positive angle
        /// turns clockwise on screen. For example, (1,0) about (0,0) by 90 gives about (0,1).
        /// </summary>
        public static System.Drawing.PointF Rotate( System.Drawing.PointF point, System.Drawing.PointF center, float degrees )
        {
            double x = point.X;
            double y = point.Y;

            x -= center.X;
            y -= center.Y;

            double radians = System.Math.PI * degrees / 180d;
            double sin = System.Math.Sin( radians );
            double cos = System.Math.Cos( radians );

            double rotatedX = x * cos - y * sin;
            double rotatedY = y * cos + x * sin;

            rotatedX += center.X;
            rotatedY += center.Y;

            return new System.Drawing.PointF( ( float )rotatedX, ( float )rotatedY );
        }

        /// <summary>
        /// Builds a segment of the given length that starts at the two lines' crossing and runs
        /// along the bisector of the angle between them. It returns null when there is no crossing.
        /// </summary>
        public LineAnnotation CreateBisector( LineAnnotation first, LineAnnotation second, float length )
        {
            System.Drawing.PointF crossing = first.IntersectionPoint( second, true );

            if( float.IsNaN( crossing.X ) )
                return null;

            LineAnnotation firstRay = first.Clone();
            LineAnnotation secondRay = second.Clone();

            // This is the same ray construction as in AngleBetween, so both rays end at the
            // crossing.
            if( !firstRay.Start.Equals( crossing ) && !firstRay.End.Equals( crossing ) )
            {
                if( this.Distance( crossing, first.Start ) < this.Distance( crossing, first.End ) )
                    firstRay = new LineAnnotation( first.End, crossing );
                else
                    firstRay = new LineAnnotation( first.Start, crossing );
            }

            if( !secondRay.Start.Equals( crossing ) && !secondRay.End.Equals( crossing ) )
            {
                if( this.Distance( crossing, second.Start ) < this.Distance( crossing, second.End ) )
                    secondRay = new LineAnnotation( second.End, crossing );
                else
                    secondRay = new LineAnnotation( second.Start, crossing );
            }

            float firstAngle = firstRay.AngleTo( crossing );
            float secondAngle = secondRay.AngleTo( crossing );
            float angle = 0f;

            // Averages the two ray angles. When they differ by more than 180, the average points
            // into the larger angle, and adding 180 turns it into the smaller one. For example,
            // 100 and 20 give 60. For 350 and 10, the average of 180 plus 180 gives 360.
            if( firstAngle > secondAngle )
            {
                if( firstAngle - secondAngle <= 180f )
                    angle = secondAngle + ( firstAngle - secondAngle ) / 2f;
                else
                    angle = secondAngle + ( firstAngle - secondAngle ) / 2f + 180f;
            }
            else
            {
                if( secondAngle - firstAngle <= 180f )
                    angle = firstAngle + ( secondAngle - firstAngle ) / 2f;
                else
                    angle = firstAngle + ( secondAngle - firstAngle ) / 2f + 180f;
            }

            // Keeps the result at or below 360. A value of exactly 360 is left as is, which is the
            // same direction as 0.
            if( angle > 360f )
                angle -= 360f;

            // The end starts length units along +X from the crossing and is then rotated by the
            // bisector angle around the crossing.
            System.Drawing.PointF end = new System.Drawing.PointF( crossing.X + length, crossing.Y );
            end = Rotate( end, crossing, angle );

            return new LineAnnotation( crossing, end );
        }

        /// <summary>
        /// Returns the last visible, enabled box whose Rectangle contains the point, or -1.
        /// </summary>
        int HitRectangleShape( System.Drawing.PointF point )
        {
            int result = -1;

            if( rectangleLayer.Visible == true && rectangleLayer.Enabled == true )
            {
                bool hasHighLight = false;

                for( int i = 0 ; i < rectangleLayer.Count ; i++ )
                {
                    AnnotationBox box = rectangleLayer[ i ];

                    if( box.Visible == true && box.Enabled == true )
                    {
                        if( box.HighLight )
                            hasHighLight = true;

                        if( this.IsPointInRectangle( point, box.Rectangle ) )
                            result = i;
                    }
                }

                // A later highlighted box that contains the point overrides any plain box, and
                // among highlighted boxes the last one wins.
                if( hasHighLight )
                {
                    for( int i = 0 ; i < rectangleLayer.Count ; i++ )
                    {
                        AnnotationBox box = rectangleLayer[ i ];

                        if( box.Visible == true && box.Enabled == true && box.HighLight == true )
                        {
                            if( this.IsPointInRectangle( point, box.Rectangle ) )
                                result = i;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Uses the same last-wins and highlighted-override rules as HitRectangleShape, with
        /// containment tested by IsPointInPolygon on the polygon's Points.
        /// </summary>
        int HitPolygonShape( System.Drawing.PointF point )
        {
            int result = -1;

            if( polygonLayer.Visible == true && polygonLayer.Enabled == true )
            {
                bool hasHighLight = false;

                for( int i = 0 ; i < polygonLayer.Count ; i++ )
                {
                    Polygon polygon = polygonLayer[ i ];

                    if( polygon.Visible == true && polygon.Enabled == true )
                    {
                        if( polygon.HighLight )
                            hasHighLight = true;

                        if( this.IsPointInPolygon( point, polygon.Points ) )
                            result = i;
                    }
                }

                if( hasHighLight )
                {
                    for( int i = 0 ; i < polygonLayer.Count ; i++ )
                    {
                        Polygon polygon = polygonLayer[ i ];

                        if( polygon.Visible == true && polygon.Enabled == true && polygon.HighLight == true )
                        {
                            if( this.IsPointInPolygon( point, polygon.Points ) )
                                result = i;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Builds each text's bounds from its measured size, converted with ToModelSize and placed
        /// at LeftTop, then applies the last-wins and highlighted-override rules.
        /// </summary>
        int HitString( System.Drawing.PointF point )
        {
            int result = -1;

            if( stringLayer.Visible == true && stringLayer.Enabled == true )
            {
                bool hasHighLight = false;
                // The Graphics is needed by MeasureText and is shared by both passes. It is
                // released only after both have finished.
                System.Drawing.Graphics graphics = this.CreateGraphics();

                for( int i = 0 ; i < stringLayer.Count ; i++ )
                {
                    TextAnnotation text = stringLayer[ i ];

                    if( text.Visible == true && text.Enabled == true )
                    {
                        if( text.HighLight )
                            hasHighLight = true;

                        System.Drawing.Size textSize = text.MeasureText( graphics );
                        System.Drawing.SizeF size;
                        System.Drawing.PointF location = text.LeftTop;

                        // Any nonzero Angle is handled as if the text were turned a quarter turn:
                        // width and height are swapped, and the box's Y is moved by the converted
                        // height, which is the text's measured width.
                        if( text.Angle != 0 )
                        {
                            size = this.ToModelSize( new System.Drawing.Size( textSize.Height, textSize.Width ) );
                            location.Y += size.Height;
                        }
                        else
                        {
                            size = this.ToModelSize( new System.Drawing.Size( textSize.Width, textSize.Height ) );
                        }

                        System.Drawing.RectangleF bounds = new System.Drawing.RectangleF( location, size );

                        if( this.IsPointInRectangle( point, bounds ) )
                            result = i;
                    }
                }

                if( hasHighLight )
                {
                    for( int i = 0 ; i < stringLayer.Count ; i++ )
                    {
                        TextAnnotation text = stringLayer[ i ];

                        // Highlighted texts are measured again with the same rules, so their
                        // bounds match those computed in the first pass.
                        if( text.Visible == true && text.Enabled == true && text.HighLight == true )
                        {
                            System.Drawing.Size textSize = text.MeasureText( graphics );
                            System.Drawing.SizeF size;
                            System.Drawing.PointF location = text.LeftTop;

                            if( text.Angle != 0 )
                            {
                                size = this.ToModelSize( new System.Drawing.Size( textSize.Height, textSize.Width ) );
                                location.Y += size.Height;
                            }
                            else
                            {
                                size = this.ToModelSize( new System.Drawing.Size( textSize.Width, textSize.Height ) );
                            }

                            System.Drawing.RectangleF bounds = new System.Drawing.RectangleF( location, size );

                            if( this.IsPointInRectangle( point, bounds ) )
                                result = i;
                        }
                    }
                }

                // Disposed inside the layer check because it is only created there. When the layer
                // is hidden or disabled, no Graphics is made at all.
                graphics.Dispose();
            }

            return result;
        }
    }
}
