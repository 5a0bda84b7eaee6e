/*
 * Turns mouse-button releases on the canvas into editing actions for whichever tool is active. A
 * left release converts the cursor into a raw model point and a snapped model point, then either
 * finishes an area zoom or dispatches on currentTool. Multi-click tools keep their progress
 * between calls in pickedPoints, pickedLines, the per-type selection lists and stringBuffer, and
 * they act only on the last click. At that point they clear that state and raise a notification
 * such as OnLineDrawn, OnFinishTrimming or OnFinishMeasuring. The rubber bands drawn during mouse
 * movement read the same pending points, so they are erased here before a shape is committed. Any
 * other button cancels area zoom or drops pending move, copy or string state.
 */
namespace App.Drawing {
	public partial class DrawingCanvas: System.Windows.Forms.PictureBox {
		/// <summary>
		/// Left release advances or completes the active tool's pending action; any other button
		/// cancels area zoom or drops the pending move/copy state. Most tools gather clicks across
		/// calls in pickedPoints, pickedLines, pointSelection, lineSelection or stringBuffer and act only once
		/// enough have been collected.
		/// </summary>
		protected override void OnMouseUp( System.Windows.Forms.MouseEventArgs Argument ) {
			// The base call comes first, so the control's MouseUp event reaches its subscribers
			// before the canvas changes any of its own state.
			base.OnMouseUp( Argument );

			// Only the left button advances a tool. Every other button falls to the cancel branch
			// near the end of the method.
			if ( Argument.Button == System.Windows.Forms.MouseButtons.Left ) {

				// This is the release position in device pixels, taken straight from the event
				// arguments.
				System.Drawing.Point Point = new System.Drawing.Point( Argument.X, Argument.Y );
				// STemp is the unsnapped model coordinate. Hit tests, selection boxes, trim picks
				// and text placement use it.
				System.Drawing.PointF STemp = ToModelPoint( Point );
				// WTemp is the position returned by ToSnapPoint. Drawing tools store this value,
				// so vertices and measured points sit on it rather than on the raw cursor
				// position.
				System.Drawing.PointF WTemp = ToSnapPoint( Point );
				// Distance between the raw and snapped model points; tools that need an exact snap
				// reject the click when this exceeds hitTolerance.
				float Offset = ( float )System.Math.Sqrt( System.Math.Pow( STemp.X - WTemp.X , 2 ) + System.Math.Pow( STemp.Y - WTemp.Y , 2 ) );

				// Index holds the result of the find and hit helpers. A negative value means
				// nothing was found near the click.
				int Index = -1;
				// Picked receives the nearest line for the trim and measuring tools. It stays null
				// for every other tool.
				LineAnnotation Picked = null;

				// Area zoom is checked before the tool switch, the same order OnMouseMove uses, so
				// a pending zoom overrides whatever tool is active.
				if ( areaZoomEnabled ) {
					// First click of an area zoom only records the first corner.
					if ( zoomCorners.Count == 0 ) {
						zoomCorners.Add( STemp );
						return;
					}

					// The second click completes the zoom box, so zoomCorners now holds exactly
					// two points.
					zoomCorners.Add( STemp );
					// The corners are stored in model coordinates and converted back to device
					// pixels, because the zoom factor compares the box with the control's pixel
					// size.
					System.Drawing.Point Corner1 = ToDevicePoint( zoomCorners[0].Point );
					System.Drawing.Point Corner2 = ToDevicePoint( zoomCorners[1].Point );
					System.Drawing.Rectangle Area = GetRectangle( Corner1 , Corner2 );

					// The frame is erased and the corners are reset before zooming. The next zoom
					// then starts fresh even when this box turns out to be degenerate.
					frameRubberBand.EraseFrame();
					zoomCorners.Clear();
					// A zero-width or zero-height box would divide by zero in the scale; area
					// zoom then ends without zooming.
					if ( Area.Width != 0 && Area.Height != 0 ) {
						// The centre is in device pixels, and integer division drops the odd half
						// pixel. Example: left 100 and width 201 give a centre X of 200.
						System.Drawing.Point Center = new System.Drawing.Point( Area.Left + Area.Width / 2 , Area.Top + Area.Height / 2 );
						// The smaller of the two scales makes the whole box fit. Example: a
						// 800×600 canvas and a 200×100 box give 4 and 6, so zoom is 4.
						float ScaleX = ( float )this.Width / Area.Width;
						float ScaleY = ( float )this.Height / Area.Height;
						float Scale = ScaleX;
						if ( ScaleY < ScaleX ) {
							Scale = ScaleY;
						}
						// ZoomAt receives the box centre in device coordinates together with the
						// chosen factor.
						ZoomAt( Center , Scale );
					}
					// Area zoom is one-shot. The flag is cleared whether or not a zoom happened,
					// so the next left click goes to the current tool.
					areaZoomEnabled = false;
					return;
				}

				// Tools not listed below fall to the default case and leave the click unused.
				switch ( currentTool ) {
				case EditCommand.SelectEntities:
				case EditCommand.MoveEntities:
				case EditCommand.CopyEntities:
				case EditCommand.RemoveEntities:
					// In multi-select a click toggles the hit object in the selection list that
					// matches its type; lines are split by layer into grid, base or ordinary line
					// selections. Checks run in order and the first type that matches wins.
					if ( selectMode == SelectionMode.Multi ) {
						// HitTest returns the nearest object of any type, or null. A null result
						// leaves all selections unchanged and skips the repaint.
						object Object = HitTest( STemp );

						if ( Object != null ) {
							// IsFound stops the later type checks once one cast has succeeded, so
							// each click toggles at most one selection list.
							bool IsFound = false;

							PointItem grPoint = Object as PointItem;
							if ( grPoint != null ) {
								IsFound = true;
								if ( pointSelection.Contains( grPoint ) ) {
									pointSelection.Remove( grPoint );
								} else {
									pointSelection.Add( grPoint );
								}
							}

							if ( IsFound == false ) {
								LineAnnotation grLine = Object as LineAnnotation;
								if ( grLine != null ) {
									IsFound = true;
									// Lines are sorted by comparing their Layer with the layer
									// identifier of the grid and base line collections. Any other
									// layer counts as an ordinary line.
									if ( grLine.Layer == gridLineLayer.Layer ) {
										if ( gridLineSelection.Contains( grLine ) ) {
											gridLineSelection.Remove( grLine );
										} else {
											gridLineSelection.Add( grLine );
										}
									} else if ( grLine.Layer == baseLineLayer.Layer ) {
										if ( baseLineSelection.Contains( grLine ) ) {
											baseLineSelection.Remove( grLine );
										} else {
											baseLineSelection.Add( grLine );
										}
									} else {
										if ( lineSelection.Contains( grLine ) ) {
											lineSelection.Remove( grLine );
										} else {
											lineSelection.Add( grLine );
										}
									}
								}
							}

							if ( IsFound == false ) {
								Polyline grPolyline = Object as Polyline;
								if ( grPolyline != null ) {
									IsFound = true;
									if ( polylineSelection.Contains( grPolyline ) ) {
										polylineSelection.Remove( grPolyline );
									} else {
										polylineSelection.Add( grPolyline );
									}
								}
							}

							if ( IsFound == false ) {
								Circle grCircle = Object as Circle;
								if ( grCircle != null ) {
									IsFound = true;
									if ( circleSelection.Contains( grCircle ) ) {
										circleSelection.Remove( grCircle );
									} else {
										circleSelection.Add( grCircle );
									}
								}
							}

							if ( IsFound == false ) {
								ArcShape grArc = Object as ArcShape;
								if ( grArc != null ) {
									IsFound = true;
									if ( arcSelection.Contains( grArc ) ) {
										arcSelection.RemoveShape( grArc );
									} else {
										arcSelection.AddShape( grArc );
									}
								}
							}

							if ( IsFound == false ) {
								AnnotationBox grBox = Object as AnnotationBox;
								if ( grBox != null ) {
									IsFound = true;
									if ( rectangleSelection.Contains( grBox ) ) {
										rectangleSelection.Remove( grBox );
									} else {
										rectangleSelection.Add( grBox );
									}
								}
							}

							if ( IsFound == false ) {
								Polygon grPoly = Object as Polygon;
								if ( grPoly != null ) {
									IsFound = true;
									if ( polygonSelection.Contains( grPoly ) ) {
										polygonSelection.Remove( grPoly );
									} else {
										polygonSelection.Add( grPoly );
									}
								}
							}

							if ( IsFound == false ) {
								TextAnnotation grText = Object as TextAnnotation;
								if ( grText != null ) {
									IsFound = true;
									if ( stringSelection.Contains( grText ) ) {
										stringSelection.Remove( grText );
									} else {
										stringSelection.Add( grText );
									}
								}
							}

							if ( IsFound == false ) {
								LineAnnotation2 grDimension = Object as LineAnnotation2;
								if ( grDimension != null ) {
									if ( dimensionSelection.Contains( grDimension ) ) {
										dimensionSelection.Remove( grDimension );
									} else {
										dimensionSelection.Add( grDimension );
									}
								}
							}

							// A single repaint after the toggle updates the selection highlight,
							// whichever list changed.
							this.Invalidate();
						}
					} else {
						// In single mode two clicks span a selection box; the second is ignored if
						// it shares an X or Y with the first, since that gives a degenerate box.
						if ( pickedPoints.Count == 0 ) {
							// The first corner of the selection box is the raw point, not the
							// snapped one.
							pickedPoints.Add( STemp );
						} else {
							// The check compares the snapped point against the stored raw point.
							if ( WTemp.Equals( pickedPoints[0].Point ) || WTemp.X == pickedPoints[0].Point.X || WTemp.Y == pickedPoints[0].Point.Y ) {
								return;
							}

							// The rubber-band frame is erased before the second corner is stored,
							// so no outline is left on screen once the box is used.
							frameRubberBand.EraseFrame();
							pickedPoints.Add( STemp );

							// Both corners are model points, so the rectangle and the selection
							// test work in model coordinates.
							System.Drawing.RectangleF Rect = GetRectangleF( pickedPoints[0].Point , pickedPoints[1].Point );
							// The box is wrapped in an AnnotationBox because SelectItemsInBox
							// takes that type.
							AnnotationBox CRect = new AnnotationBox( Rect.Location , Rect.Size );

							// Result is the count returned by SelectItemsInBox. OnObjectSelected
							// is raised only when it is positive.
							int Result = SelectItemsInBox( CRect );
							this.Invalidate();
							// Clearing the picks here means the next click starts a new box rather
							// than extending the old one.
							pickedPoints.Clear();

							if ( Result > 0 ) {
								OnObjectSelected();
							}
						}
					}
					break;

				case EditCommand.LTrim: {
					// A miss returns at once and leaves any first pick in place, so the user can
					// retry the second pick.
					Picked = HitTestNearestElement( STemp , false , false , false );
					if ( Picked == null ) {
						return;
					}

					// RestrainChange is held for the whole two-click sequence and released at the
					// end of the handler.
					pickedPoints.RestrainChange = true;
					pickedLines.RestrainChange = true;

					// First pick only stores the line and pick point; the trim runs on the second
					// pick.
					if ( pickedLines.Count == 0 ) {
						// The pick point is kept because the second click uses it to decide which
						// side of the corner each line keeps.
						pickedPoints.Add( STemp );
						pickedLines.Add( Picked );
						break;
					}

					// On the second pick both lists hold two entries. Index 0 belongs to the first
					// line and index 1 to the second.
					pickedPoints.Add( STemp );
					System.Drawing.PointF Pick1 = pickedPoints[0].Point;
					System.Drawing.PointF Pick2 = pickedPoints[1].Point;

					// The two lines are live objects from the canvas collections, so the trim
					// below edits them in place.
					pickedLines.Add( Picked );
					LineAnnotation T1 = pickedLines[0];
					LineAnnotation T2 = pickedLines[1];

					// The intersection is taken on the extended lines; a NaN X means the lines are
					// parallel and nothing is trimmed.
					System.Drawing.PointF Cross = T1.IntersectionPoint( T2 , true );

					// Pin the intersection exactly onto axis-aligned lines so rounding does not
					// move a horizontal or vertical line off its axis.
					if ( T1.IsHorizontal ) {
						Cross.Y = T1.Sy;
					} else if ( T1.IsVertical ) {
						Cross.X = T1.Sx;
					}

					if ( T2.IsHorizontal ) {
						Cross.Y = T2.Sy;
					} else if ( T2.IsVertical ) {
						Cross.X = T2.Sx;
					}

					// Parallel lines yield a NaN intersection. Both lines are then left untouched
					// and no trimming notification is raised.
					if ( float.IsNaN( Cross.X ) == false ) {
						// If the corner lies within T1, the part nearer the pick point is kept and
						// the other part dropped; otherwise T1 is extended, moving whichever end
						// is nearer the corner.
						if ( T1.ContainsPoint( Cross , false ) ) {
							// Head and Tail are temporary segments used only to find which side of
							// the corner the pick lies on.
							LineAnnotation Head = new LineAnnotation( T1.Start , Cross );
							LineAnnotation Tail = new LineAnnotation( Cross , T1.End );

							// Example: T1 runs from (0,0) to (10,0), the corner is at (5,0) and
							// the pick is at (2,0). Head is 0 away and Tail is 3 away, so T1.End
							// becomes (5,0) and the left half stays.
							if ( DistanceToSegment( Pick1 , Head ) < DistanceToSegment( Pick1 , Tail ) ) {
								T1.End = Cross;
							} else {
								T1.Start = Cross;
							}
						} else {
							// Example: T1 runs from (0,0) to (3,0) and the corner is at (5,0). The
							// start is 5 away and the end 2 away, so T1.End moves out to (5,0).
							if ( Distance( Cross , T1.Start ) < Distance( Cross , T1.End ) ) {
								T1.Start = Cross;
							} else {
								T1.End = Cross;
							}
						}

						// The second line gets the same treatment, using its own pick point Pick2.
						if ( T2.ContainsPoint( Cross , false ) ) {
							LineAnnotation Head = new LineAnnotation( T2.Start , Cross );
							LineAnnotation Tail = new LineAnnotation( Cross , T2.End );

							if ( DistanceToSegment( Pick2 , Head ) < DistanceToSegment( Pick2 , Tail ) ) {
								T2.End = Cross;
							} else {
								T2.Start = Cross;
							}
						} else {
							if ( Distance( Cross , T2.Start ) < Distance( Cross , T2.End ) ) {
								T2.Start = Cross;
							} else {
								T2.End = Cross;
							}
						}

						// This overload receives only the two edited lines. The fillet variant
						// below also passes the new arc.
						OnFinishTrimming( T1 , T2 );
					}

					// The picks are discarded even for parallel lines, so a failed trim starts
					// over from the first pick.
					this.Invalidate();
					pickedPoints.Clear();
					pickedLines.Clear();
					break;
				}

				case EditCommand.RTrim: {
					// RTrim shares LTrim's two-pick flow. What it builds at the corner is an arc
					// of radius angleArcRadius instead of a sharp join.
					Picked = HitTestNearestElement( STemp , false , false , false );
					if ( Picked == null ) {
						return;
					}

					pickedPoints.RestrainChange = true;
					pickedLines.RestrainChange = true;

					if ( pickedLines.Count == 0 ) {
						pickedPoints.Add( STemp );
						pickedLines.Add( Picked );
						break;
					}

					pickedPoints.Add( STemp );
					System.Drawing.PointF Pick1 = pickedPoints[0].Point;
					System.Drawing.PointF Pick2 = pickedPoints[1].Point;

					pickedLines.Add( Picked );
					LineAnnotation T1 = pickedLines[0];
					LineAnnotation T2 = pickedLines[1];

					// The corner is computed on the extended lines, so lines that stop short of
					// each other still meet.
					System.Drawing.PointF Cross = T1.IntersectionPoint( T2 , true );

					if ( float.IsNaN( Cross.X ) == false ) {
						System.Drawing.PointF Cut1 = System.Drawing.PointF.Empty;
						// When the corner already coincides with an endpoint of T1, Cut1 is that
						// corner point itself.
						if ( Cross.Equals( T1.Start ) || Cross.Equals( T1.End ) ) {
							Cut1 = Cross;
						} else {
							LineAnnotation Head = new LineAnnotation( T1.Start , Cross );
							LineAnnotation Tail = new LineAnnotation( Cross , T1.End );

							// Example: T1 runs from (0,0) to (10,0), the corner is at (5,0) and
							// the pick is at (2,0). Head wins with distance 0, so Cut1 is T1.End,
							// (10,0).
							if ( DistanceToSegment( Pick1 , Head ) < DistanceToSegment( Pick1 , Tail ) ) {
								Cut1 = T1.End;
							} else {
								Cut1 = T1.Start;
							}
						}

						System.Drawing.PointF Cut2 = System.Drawing.PointF.Empty;
						// The same choice is made for T2, using Pick2.
						if ( Cross.Equals( T2.Start ) || Cross.Equals( T2.End ) ) {
							Cut2 = Cross;
						} else {
							LineAnnotation Head = new LineAnnotation( T2.Start , Cross );
							LineAnnotation Tail = new LineAnnotation( Cross , T2.End );

							if ( DistanceToSegment( Pick2 , Head ) < DistanceToSegment( Pick2 , Tail ) ) {
								Cut2 = T2.End;
							} else {
								Cut2 = T2.Start;
							}
						}

						// Cut1 and Cut2 are the far ends of the kept parts of each line, so
						// AngleBetween measures the opening of the corner that receives the
						// fillet.
						float HalfAngle = AngleBetween( T1 , T2 , Cut1 , Cut2 ) / 2f;
						// HalfAngle is in degrees and is converted to radians for Math.Sin and
						// Math.Cos.
						double Radian = System.Math.PI * HalfAngle / 180d;

						// Fillet geometry is built at the origin with the bisector on the +X axis:
						// the arc centre sits at r / sin(half angle) along it, so the arc touches
						// both legs. Example: r = 10 and a 90° corner give half angle 45°, centre
						// ≈ (14.14, 0) and tangent points ≈ (7.07, ∓7.07). A zero half angle
						// divides by zero here.
						System.Drawing.PointF CP = new System.Drawing.PointF( angleArcRadius / ( float )System.Math.Sin( Radian ) , 0f );
						System.Drawing.PointF SP = new System.Drawing.PointF( CP.X - angleArcRadius * ( float )System.Math.Sin( Radian ) , CP.Y - angleArcRadius * ( float )System.Math.Cos( Radian ) );
						System.Drawing.PointF EP = new System.Drawing.PointF( CP.X - angleArcRadius * ( float )System.Math.Sin( Radian ) , CP.Y + angleArcRadius * ( float )System.Math.Cos( Radian ) );
						// Sweep angles for the arc: OffAngle starts 90° past the half angle and
						// MainAngle is its complement to 360°; both are turned by Theta below and
						// wrapped back into [0, 360).
						float OffAngle = 90f + HalfAngle;
						float MainAngle = 360f - OffAngle;
						// AngleTo gives direction angles in degrees, as the comparisons with 180
						// below show. They are taken toward each line's Cut point.
						float Angle1 = T1.AngleTo( Cut1 );
						float Angle2 = T2.AngleTo( Cut2 );
						// Theta points the bisector from the origin-built fillet toward the
						// corner. By default it is measured from T1's direction; when T2 lies
						// counter-clockwise of T1 by at most 180°, measured the other way, the
						// bisector is taken from T2 and the tangent points swap so SP stays on T1
						// and EP on T2.
						float Theta = Angle1 + HalfAngle;

						if ( Angle2 < Angle1 ) {
							if ( Angle1 - Angle2 <= 180f ) {
								Theta = Angle2 + HalfAngle;
								SP = new System.Drawing.PointF( CP.X - angleArcRadius * ( float )System.Math.Sin( Radian ) , CP.Y + angleArcRadius * ( float )System.Math.Cos( Radian ) );
								EP = new System.Drawing.PointF( CP.X - angleArcRadius * ( float )System.Math.Sin( Radian ) , CP.Y - angleArcRadius * ( float )System.Math.Cos( Radian ) );
							}
						} else if ( Angle2 - Angle1 > 180f ) {
							Theta = Angle2 + HalfAngle;
							SP = new System.Drawing.PointF( CP.X - angleArcRadius * ( float )System.Math.Sin( Radian ) , CP.Y + angleArcRadius * ( float )System.Math.Cos( Radian ) );
							EP = new System.Drawing.PointF( CP.X - angleArcRadius * ( float )System.Math.Sin( Radian ) , CP.Y - angleArcRadius * ( float )System.Math.Cos( Radian ) );
						}

						// Rotation about the origin must happen before the translation to Cross,
						// or the fillet would turn around the wrong pivot.
						CP = Rotate( CP , new System.Drawing.PointF( 0f , 0f ) , Theta );
						SP = Rotate( SP , new System.Drawing.PointF( 0f , 0f ) , Theta );
						EP = Rotate( EP , new System.Drawing.PointF( 0f , 0f ) , Theta );

						// A single subtraction is enough to wrap values in the range 360 to 720
						// back below 360.
						OffAngle += Theta;
						if ( OffAngle >= 360f ) { OffAngle = OffAngle - 360f; }
						MainAngle += Theta;
						if ( MainAngle >= 360f ) { MainAngle = MainAngle - 360f; }

						// The translation moves the origin-built fillet onto the actual corner
						// point.
						CP = new System.Drawing.PointF( CP.X + Cross.X , CP.Y + Cross.Y );
						SP = new System.Drawing.PointF( SP.X + Cross.X , SP.Y + Cross.Y );
						EP = new System.Drawing.PointF( EP.X + Cross.X , EP.Y + Cross.Y );

						// Axis-aligned lines get the tangent point's cross coordinate pinned to
						// the line itself so float rounding from sin/cos cannot tilt a horizontal
						// or vertical line.
						if ( T1.IsHorizontal ) {
							SP.Y = T1.Sy;
						} else if ( T1.IsVertical ) {
							SP.X = T1.Sx;
						}

						if ( T2.IsHorizontal ) {
							EP.Y = T2.Sy;
						} else if ( T2.IsVertical ) {
							EP.X = T2.Sx;
						}

						// The end that was kept (Cut) stays; the other end, the one at the corner,
						// is moved to the tangent point.
						if ( Cut1.Equals( T1.Start ) ) {
							// Whichever endpoint equals Cut1 is replaced by the tangent point SP.
							// In the earlier example that is T1.End, which becomes SP.
							T1.Start = SP;
						} else {
							T1.End = SP;
						}
						if ( Cut2.Equals( T2.Start ) ) {
							T2.Start = EP;
						} else {
							T2.End = EP;
						}

						// The arc is built from the centre, the radius and the two wrapped angles.
						// It copies T1's colour, width, style and layer, so it looks like the
						// trimmed line.
						ArcShape mAng = new ArcShape( CP , angleArcRadius , OffAngle , MainAngle );
						mAng.Color = T1.Color;
						mAng.Width = T1.Width;
						mAng.Style = T1.Style;
						mAng.Layer = T1.Layer;
						// The arc's endpoints are set to the tangent points explicitly, rather
						// than recomputed from the angles, so they match the trimmed line ends
						// exactly.
						mAng.Start = SP;
						mAng.End = EP;
						// The arc goes to arcLayer, while both trimmed lines stay in lineLayer
						// unless they have collapsed to zero length.
						arcLayer.AddShape( mAng );

						// A line whose tangent point landed exactly on its kept end has zero
						// length and is removed from lineLayer.
						if ( T1.Start.Equals( T1.End ) ) {
							lineLayer.Remove( T1 );
						}
						if ( T2.Start.Equals( T2.End ) ) {
							lineLayer.Remove( T2 );
						}

						OnFinishTrimming( T1 , T2 , mAng );
					}

					// As with LTrim, the picks are cleared whether or not a fillet was made.
					this.Invalidate();
					pickedPoints.Clear();
					pickedLines.Clear();
					break;
				}

				case EditCommand.Stretch: {
					// Stretch keeps only pickedPoints pending. pickedLines is not involved.
					pickedPoints.RestrainChange = true;

					if ( pickedPoints.Count == 0 ) {
						// Like box selection, the first corner is stored unsnapped.
						pickedPoints.Add( STemp );
						break;
					}

					// A second corner that shares X or Y with the first would give a zero-area
					// box. The click is ignored and the first corner stays pending.
					if ( WTemp.Equals( pickedPoints[0].Point ) || WTemp.X == pickedPoints[0].Point.X || WTemp.Y == pickedPoints[0].Point.Y ) {
						return;
					}

					frameRubberBand.EraseFrame();
					pickedPoints.Add( STemp );

					System.Drawing.RectangleF Rect = GetRectangleF( pickedPoints[0].Point , pickedPoints[1].Point );
					AnnotationBox CRect = new AnnotationBox( Rect.Location , Rect.Size );
					// SelectStretchItems collects what falls inside the box and returns a count.
					// OnObjectSelected is raised only when that count is positive.
					int Result = SelectStretchItems( CRect );
					this.Invalidate();
					pickedPoints.Clear();

					if ( Result > 0 ) {
						OnObjectSelected();
					}
					break;
				}

				case EditCommand.MeasuringPtoP: {
					// Point-to-point suppressChangeEvents only accepts clicks that land on a snap point.
					if ( Offset > hitTolerance ) {
						return;
					}
					pickedPoints.RestrainChange = true;
					if ( pickedPoints.Count == 0 ) {
						// Measuring stores the snapped point, so the distance runs between exact
						// snap positions.
						pickedPoints.Add( WTemp );
					} else {
						lineRubberBand.EraseLine();
						pickedPoints.Add( WTemp );
						System.Drawing.PointF Point1 = pickedPoints[0].Point;
						System.Drawing.PointF Point2 = pickedPoints[1].Point;
						// Example: picks at (0,0) and (3,4) give a measured distance of 5.
						float Measured = Distance( Point1 , Point2 );

						// The picks are cleared before OnFinishMeasuring is raised, so a handler
						// that reads pickedPoints finds it empty.
						pickedPoints.Clear();
						OnFinishMeasuring( Measured );
					}
					break;
				}

				case EditCommand.MeasuringLtoL: {
					// This tool calls the hit helper with all flags true, unlike the trim tools,
					// and it keeps no pick points.
					Picked = HitTestNearestElement( STemp , true , true , true );
					if ( Picked == null ) {
						return;
					}
					pickedLines.RestrainChange = true;
					if ( pickedLines.Count == 0 ) {
						pickedLines.Add( Picked );
					} else {
						pickedLines.Add( Picked );
						LineAnnotation T1 = pickedLines[0];
						LineAnnotation T2 = pickedLines[1];

						// The reported value comes from ProjectedDistance applied to the two
						// picked lines.
						float Measured = ProjectedDistance( T1 , T2 );

						pickedLines.Clear();
						OnFinishMeasuring( Measured );
					}
					break;
				}

				case EditCommand.MeasuringAngle: {
					Picked = HitTestNearestElement( STemp , true , true , true );
					if ( Picked == null ) {
						return;
					}

					pickedPoints.RestrainChange = true;
					pickedLines.RestrainChange = true;

					// The angle tool records pick points as well as lines, because the pick side
					// decides which of the four corner angles is measured.
					if ( pickedLines.Count == 0 ) {
						pickedPoints.Add( STemp );
						pickedLines.Add( Picked );
						break;
					}

					pickedPoints.Add( STemp );
					System.Drawing.PointF Pick1 = pickedPoints[0].Point;
					System.Drawing.PointF Pick2 = pickedPoints[1].Point;

					pickedLines.Add( Picked );
					LineAnnotation T1 = pickedLines[0];
					LineAnnotation T2 = pickedLines[1];

					System.Drawing.PointF Cross = T1.IntersectionPoint( T2 , true );
					// Measured stays 0 for parallel lines, and OnFinishMeasuring is still raised
					// with that 0.
					float Measured = 0f;

					if ( float.IsNaN( Cross.X ) == false ) {
						System.Drawing.PointF Cut1 = System.Drawing.PointF.Empty;
						if ( Cross.Equals( T1.Start ) || Cross.Equals( T1.End ) ) {
							Cut1 = Cross;
						} else {
							LineAnnotation Head = new LineAnnotation( T1.Start , Cross );
							LineAnnotation Tail = new LineAnnotation( Cross , T1.End );

							if ( DistanceToSegment( Pick1 , Head ) < DistanceToSegment( Pick1 , Tail ) ) {
								Cut1 = T1.End;
							} else {
								Cut1 = T1.Start;
							}
						}

						System.Drawing.PointF Cut2 = System.Drawing.PointF.Empty;
						if ( Cross.Equals( T2.Start ) || Cross.Equals( T2.End ) ) {
							Cut2 = Cross;
						} else {
							LineAnnotation Head = new LineAnnotation( T2.Start , Cross );
							LineAnnotation Tail = new LineAnnotation( Cross , T2.End );

							if ( DistanceToSegment( Pick2 , Head ) < DistanceToSegment( Pick2 , Tail ) ) {
								Cut2 = T2.End;
							} else {
								Cut2 = T2.Start;
							}
						}

						// The Cut points are chosen exactly as in RTrim, so this measures the same
						// angle a fillet would halve.
						Measured = AngleBetween( T1 , T2 , Cut1 , Cut2 );
					}

					pickedPoints.Clear();
					pickedLines.Clear();
					OnFinishMeasuring( Measured );
					break;
				}

				case EditCommand.MeasuringSlope:
					// Slope needs only one click, so no pending state is kept between calls.
					Picked = HitTestNearestElement( STemp , true , true , true );
					if ( Picked != null ) {
						// Slope is the line's angle measured from its left end.
						OnFinishMeasuring( Picked.AngleTo( Picked.Left ) );
					}
					break;

				case EditCommand.MoveGridLine:
				case EditCommand.CopyGridLine:
				case EditCommand.RemoveGridLine: {
					// A hidden or disabled grid layer makes these tools ignore the click entirely.
					if ( gridLineLayer.Visible == false || gridLineLayer.Enabled == false ) {
						return;
					}
					// A miss uses break rather than return, so it still reaches the RestrainChange
					// reset at the end.
					if ( ( Index = FindNearestGridLineIndex( STemp ) ) < 0 ) {
						break;
					}

					// Clicking an already selected grid line deselects it.
					int BufIndex = gridLineSelection.IndexOf( gridLineLayer[ Index ] );
					if ( BufIndex == -1 ) {
						gridLineSelection.Add( gridLineLayer[ Index ] );
					} else {
						gridLineSelection.RemoveAt( BufIndex );
					}

					this.Invalidate();
					// In single mode the host is told which grid line was clicked. In multi mode
					// the selection just grows until a right release.
					if ( selectMode == SelectionMode.Single ) {
						OnGridLineSelected( Index );
					}
					break;
				}

				case EditCommand.AssignBaseLine:
					// Assigning a base line needs both the base line layer and the grid line layer
					// to be visible and enabled.
					if ( baseLineLayer.Visible == false || baseLineLayer.Enabled == false || gridLineLayer.Visible == false || gridLineLayer.Enabled == false ) {
						return;
					}
					if ( ( Index = FindNearestGridLineIndex( STemp ) ) < 0 ) {
						break;
					}
					// Unlike the toggling tools, the grid line is added without an IndexOf check,
					// and OnGridLineSelected is raised in either selection mode.
					baseLineSelection.Add( gridLineLayer[ Index ] );
					this.Invalidate();

					OnGridLineSelected( Index );
					break;

				case EditCommand.DrawBaseLine: {
					if ( baseLineLayer.Visible == false || baseLineLayer.Enabled == false ) {
						return;
					}
					// Base lines accept only clicks within hitTolerance of a snap point.
					if ( Offset > hitTolerance ) {
						return;
					}
					if ( pickedPoints.Count == 0 ) {
						pickedPoints.Add( WTemp );
						break;
					}
					// With constraint on, the end point is forced horizontal or vertical,
					// whichever direction the pointer moved further.
					if ( isConstrained ) {
						// Example: start at (0,0) and click at (10,3). Since 10 is greater than 3,
						// Y is forced to 0 and the end becomes (10,0).
						if ( System.Math.Abs( WTemp.X - pickedPoints[0].Point.X ) > System.Math.Abs( WTemp.Y - pickedPoints[0].Point.Y ) ) {
							WTemp.Y = pickedPoints[0].Point.Y;
						} else {
							WTemp.X = pickedPoints[0].Point.X;
						}
					}

					// A zero-length base line is refused.
					if ( WTemp.Equals( pickedPoints[0].Point ) ) {
						return;
					}

					lineRubberBand.EraseLine();
					pickedPoints.Add( WTemp );
					// Both endpoints are copied out before pickedPoints is cleared, because its
					// entries are read through the list.
					System.Drawing.PointF a1 = pickedPoints[0].Point;
					System.Drawing.PointF a2 = pickedPoints[1].Point;
					pickedPoints.Clear();

					// The new base line is added with an empty label, and its index is the last
					// one in the layer.
					baseLineLayer.Add( a1 , a2 , string.Empty );
					OnBaseLineDrawn( baseLineLayer.Count - 1 );
					break;
				}

				case EditCommand.SelectBaseLine:
				case EditCommand.MoveBaseLine:
				case EditCommand.CopyBaseLine:
				case EditCommand.RemoveBaseLine: {
					if ( baseLineLayer.Visible == false || baseLineLayer.Enabled == false ) {
						return;
					}
					// A base line hit toggles its membership in baseLineSelection. In single mode
					// the host is also told which line was clicked.
					if ( ( Index = FindNearestBaseLineIndex( STemp ) ) < 0 ) {
						break;
					}

					int BufIndex = baseLineSelection.IndexOf( baseLineLayer[ Index ] );
					if ( BufIndex == -1 ) {
						baseLineSelection.Add( baseLineLayer[ Index ] );
					} else {
						baseLineSelection.RemoveAt( BufIndex );
					}

					this.Invalidate();
					if ( selectMode == SelectionMode.Single ) {
						OnBaseLineSelected( Index );
					}
					break;
				}

				case EditCommand.DrawPoint: {
					// Points can be placed only when the point layer is usable and at least one of
					// the grid or base line layers is usable. The other draw tools use the same
					// gate.
					bool CanDraw = pointLayer.Visible && pointLayer.Enabled && ( ( gridLineLayer.Visible && gridLineLayer.Enabled ) || ( baseLineLayer.Visible && baseLineLayer.Enabled ) );
					if ( CanDraw == false ) {
						return;
					}
					if ( Offset > hitTolerance ) {
						return;
					}
					// The point is stored at the snapped position, and its index, the last in the
					// layer, is reported.
					pointLayer.Add( WTemp );
					OnPointDrawn( pointLayer.Count - 1 );
					break;
				}

				case EditCommand.PMovePoint:
					if ( pointLayer.Visible == false || pointLayer.Enabled == false ) {
						return;
					}
					// Two-step move: the first click picks the point, the second places it on a
					// snapped position.
					if ( pointSelection.Count == 0 ) {
						// The nearest point is searched with the raw position. If none is found,
						// no selection is made and the tool stays on its first step.
						if ( ( Index = FindNearestPointIndex( STemp ) ) < 0 ) {
							break;
						}

						// The snapped pick is stored as the anchor point of the move.
						pickedPoints.Add( WTemp );
						int BufIndex = pointSelection.IndexOf( pointLayer[ Index ] );
						if ( BufIndex == -1 ) {
							pointSelection.Add( pointLayer[ Index ] );
						} else {
							pointSelection.RemoveAt( BufIndex );
						}
						this.Invalidate();
					} else {
						if ( Offset > hitTolerance ) {
							return;
						}
						// Only the first selected point is moved. It is edited in place and stays
						// in pointLayer.
						PointItem Polegend = pointSelection[ 0 ];
						Polegend.Point = WTemp;

						pickedPoints.Clear();
						pointSelection.Clear();

						this.Invalidate();
						// The index is looked up after the move and reported with OnPointMoved.
						OnPointMoved( pointLayer.IndexOf( Polegend ) );
					}
					break;

				case EditCommand.PCopyPoint:
					if ( pointLayer.Visible == false || pointLayer.Enabled == false ) {
						return;
					}
					if ( pointSelection.Count == 0 ) {
						if ( ( Index = FindNearestPointIndex( STemp ) ) < 0 ) {
							break;
						}

						// pickedPoints[0] anchors the line rubber band that OnMouseMove draws for
						// PCopyPoint.
						pickedPoints.Add( WTemp );
						int BufIndex = pointSelection.IndexOf( pointLayer[ Index ] );
						if ( BufIndex == -1 ) {
							pointSelection.Add( pointLayer[ Index ] );
						} else {
							pointSelection.RemoveAt( BufIndex );
						}
						this.Invalidate();
					} else {
						if ( Offset > hitTolerance ) {
							return;
						}
						// Copy keeps the source point selected, so further clicks place more
						// copies.
						PointItem Polegend = pointSelection[ 0 ].Clone();
						Polegend.Point = WTemp;

						pointLayer.Add( Polegend );
						this.Invalidate();
						OnPointCopied( pointLayer.IndexOf( Polegend ) );
					}
					break;

				case EditCommand.SelectPoint:
				case EditCommand.MovePoint:
				case EditCommand.CopyPoint:
				case EditCommand.RemovePoint: {
					if ( pointLayer.Visible == false || pointLayer.Enabled == false ) {
						return;
					}
					// A miss leaves the selection as it was. A hit toggles the point in
					// pointSelection.
					if ( ( Index = FindNearestPointIndex( STemp ) ) < 0 ) {
						break;
					}

					int BufIndex = pointSelection.IndexOf( pointLayer[ Index ] );
					if ( BufIndex == -1 ) {
						pointSelection.Add( pointLayer[ Index ] );
					} else {
						pointSelection.RemoveAt( BufIndex );
					}

					this.Invalidate();
					if ( selectMode == SelectionMode.Single ) {
						OnPointSelected( Index );
					}
					break;
				}

				// The mirror point tools take no action on a left release.
				case EditCommand.MirrorMovePoint:
				case EditCommand.MirrorCopyPoint:
					break;

				case EditCommand.DrawLine: {
					// Lines are drawn only when the line layer is usable and at least one of the
					// grid or base line layers is usable.
					bool CanDraw = lineLayer.Visible && lineLayer.Enabled && ( ( gridLineLayer.Visible && gridLineLayer.Enabled ) || ( baseLineLayer.Visible && baseLineLayer.Enabled ) );
					if ( CanDraw == false ) {
						return;
					}
					if ( Offset > hitTolerance ) {
						return;
					}
					if ( pickedPoints.Count == 0 ) {
						pickedPoints.Add( WTemp );
						break;
					}
					if ( isConstrained ) {
						if ( System.Math.Abs( WTemp.X - pickedPoints[0].Point.X ) > System.Math.Abs( WTemp.Y - pickedPoints[0].Point.Y ) ) {
							WTemp.Y = pickedPoints[0].Point.Y;
						} else {
							WTemp.X = pickedPoints[0].Point.X;
						}
					}

					// After constraining, an end equal to the start would make a zero-length line,
					// so the click is ignored.
					if ( WTemp.Equals( pickedPoints[0].Point ) ) {
						return;
					}

					// Lines outside the collection's length limits are refused and the first point
					// stays pending.
					float Length = GetDistance( pickedPoints[0].Point , WTemp );
					// Example: with MinLength 1 and MaxLength 100, a length of 0.5 or 120 is
					// refused and the first point stays pending.
					if ( Length > lineLayer.MaxLength || Length < lineLayer.MinLength ) {
						return;
					}

					lineRubberBand.EraseLine();
					pickedPoints.Add( WTemp );
					// Both endpoints are read out before the clear, then handed to lineLayer.Add
					// with an empty label.
					System.Drawing.PointF Point1 = pickedPoints[0].Point;
					System.Drawing.PointF Point2 = pickedPoints[1].Point;
					pickedPoints.Clear();

					lineLayer.Add( Point1 , Point2 , string.Empty );
					OnLineDrawn( lineLayer.Count - 1 );
					break;
				}

				case EditCommand.DrawCrossLine: {
					bool CanDraw = lineLayer.Visible && lineLayer.Enabled && ( ( gridLineLayer.Visible && gridLineLayer.Enabled ) || ( baseLineLayer.Visible && baseLineLayer.Enabled ) );
					if ( CanDraw == false ) {
						return;
					}
					if ( Offset > hitTolerance ) {
						return;
					}
					if ( pickedPoints.Count == 0 ) {
						pickedPoints.Add( WTemp );
						break;
					}

					// The cross needs a box with a non-zero width and height, so a corner sharing
					// X or Y with the first is ignored.
					if ( WTemp.Equals( pickedPoints[0].Point ) || WTemp.X == pickedPoints[0].Point.X || WTemp.Y == pickedPoints[0].Point.Y ) {
						return;
					}

					frameRubberBand.EraseFrame();
					pickedPoints.Add( WTemp );

					// The box is built from the stored first corner and the current snapped point.
					System.Drawing.RectangleF Rect = GetRectangleF( pickedPoints[0].Point , WTemp );
					// The two diagonals of the box are offset up by its height.
					System.Drawing.PointF Start1 = new System.Drawing.PointF( Rect.Left , Rect.Top - Rect.Height );
					System.Drawing.PointF End1 = new System.Drawing.PointF( Rect.Right , Rect.Bottom - Rect.Height );
					System.Drawing.PointF Start2 = new System.Drawing.PointF( Rect.Left , Rect.Bottom - Rect.Height );
					System.Drawing.PointF End2 = new System.Drawing.PointF( Rect.Right , Rect.Top - Rect.Height );
					pickedPoints.Clear();

					lineLayer.Add( Start1 , End1 , string.Empty );
					lineLayer.Add( Start2 , End2 , string.Empty );
					// Only the index of the second diagonal is reported.
					OnLineDrawn( lineLayer.Count - 1 );
					break;
				}

				case EditCommand.DrawPolyline: {
					bool CanDraw = polylineLayer.Visible && polylineLayer.Enabled && ( ( gridLineLayer.Visible && gridLineLayer.Enabled ) || ( baseLineLayer.Visible && baseLineLayer.Enabled ) );
					if ( CanDraw == false ) {
						return;
					}
					if ( Offset > hitTolerance ) {
						return;
					}
					if ( pickedPoints.Count == 0 ) {
						pickedPoints.Add( WTemp );
						break;
					}
					if ( isConstrained ) {
						// The constraint for polylines is measured from the last vertex, not the
						// first, so each segment can change direction.
						if ( System.Math.Abs( WTemp.X - pickedPoints[pickedPoints.Count - 1].Point.X ) > System.Math.Abs( WTemp.Y - pickedPoints[pickedPoints.Count - 1].Point.Y ) ) {
							WTemp.Y = pickedPoints[pickedPoints.Count - 1].Point.Y;
						} else {
							WTemp.X = pickedPoints[pickedPoints.Count - 1].Point.X;
						}
					}

					// A click on a new position adds a vertex and draws that segment directly on
					// screen; clicking the last vertex again finishes the polyline when it has at
					// least two points.
					if ( WTemp.Equals( pickedPoints[pickedPoints.Count - 1].Point ) == false ) {
						lineRubberBand.EraseLine();
						pickedPoints.Add( WTemp );
						// The new segment is drawn at once with a Graphics from CreateGraphics and
						// a pen built from the polyline layer's colour, width and dash style. Both
						// are disposed right after.
						System.Drawing.Graphics Graphics = this.CreateGraphics();
						System.Drawing.Pen Pen = new System.Drawing.Pen( polylineLayer.Color , polylineLayer.Width );
						Pen.DashStyle = polylineLayer.Style;
						Graphics.DrawLine( Pen , ToDevicePoint( pickedPoints[pickedPoints.Count - 2].Point ) , ToDevicePoint( pickedPoints[pickedPoints.Count - 1].Point ) );
						Graphics.Dispose();
						Pen.Dispose();
					} else if ( pickedPoints.Count > 1 ) {
						lineRubberBand.EraseLine();

						// All collected vertices are copied into one array and stored as a single
						// polyline, whose index is the last in the layer.
						System.Drawing.PointF[] Points = pickedPoints.ToPointArray();
						polylineLayer.Add( Points );
						pickedPoints.Clear();
						OnPolylineDrawn( polylineLayer.Count - 1 );
					}
					break;
				}

				case EditCommand.SelectLine:
				case EditCommand.MoveLine:
				case EditCommand.CopyLine:
				case EditCommand.RemoveLine: {
					if ( lineLayer.Visible == false || lineLayer.Enabled == false ) {
						return;
					}
					// HitSegment tests the raw position. A negative index means no line is near
					// the click.
					if ( ( Index = HitSegment( STemp ) ) < 0 ) {
						break;
					}
					// A line that is hidden or disabled on its own is not selectable, even when it
					// is hit.
					if ( lineLayer[ Index ].Visible == false || lineLayer[ Index ].Enabled == false ) {
						break;
					}

					int BufIndex = lineSelection.IndexOf( lineLayer[ Index ] );
					if ( BufIndex == -1 ) {
						lineSelection.Add( lineLayer[ Index ] );
					} else {
						lineSelection.RemoveAt( BufIndex );
					}

					this.Invalidate();
					if ( selectMode == SelectionMode.Single ) {
						OnLineSelected( Index );
					}
					break;
				}

				case EditCommand.PMoveLine:
					if ( lineLayer.Visible == false || lineLayer.Enabled == false ) {
						return;
					}
					// The tool's step is read from the list sizes. An empty lineSelection means
					// the first pick, pickedPoints of 1 means the start is next, and pickedPoints
					// of 2 means the end is next.
					if ( lineSelection.Count == 0 ) {
						if ( ( Index = HitSegment( STemp ) ) < 0 ) {
							break;
						}
						if ( lineLayer[ Index ].Visible == false || lineLayer[ Index ].Enabled == false ) {
							break;
						}

						// The line's left end is stored as the reference; the second click sets
						// the new start and the third the new end.
						pickedPoints.Add( lineLayer[ Index ].Left );
						int BufIndex = lineSelection.IndexOf( lineLayer[ Index ] );
						if ( BufIndex == -1 ) {
							lineSelection.Add( lineLayer[ Index ] );
						} else {
							lineSelection.RemoveAt( BufIndex );
						}
						this.Invalidate();
					} else {
						if ( Offset > hitTolerance ) {
							return;
						}
						// The second click only stores the new start. The line changes on the
						// third click.
						if ( pickedPoints.Count == 1 ) {
							pickedPoints.Add( WTemp );
						} else if ( pickedPoints.Count == 2 ) {
							// The first selected line is edited in place. The picks and the
							// selection are cleared afterwards, so the next click begins a new
							// move.
							LineAnnotation Line = lineSelection[ 0 ];
							Line.Start = pickedPoints[1].Point;
							Line.End = WTemp;

							pickedPoints.Clear();
							lineSelection.Clear();
							this.Invalidate();

							// Reversed tells listeners that the new start is not the left end.
							bool Reversed = Line.Start != Line.Left;
							OnLineMoved( lineLayer.IndexOf( Line ) , Reversed );
						}
					}
					break;

				case EditCommand.PCopyLine:
					if ( lineLayer.Visible == false || lineLayer.Enabled == false ) {
						return;
					}
					if ( lineSelection.Count == 0 ) {
						if ( ( Index = HitSegment( STemp ) ) < 0 ) {
							break;
						}
						if ( lineLayer[ Index ].Visible == false || lineLayer[ Index ].Enabled == false ) {
							break;
						}

						// Copy follows the same three-step flow as PMoveLine. The difference is
						// that a clone is added and the source line is left unchanged.
						pickedPoints.Add( lineLayer[ Index ].Left );
						int BufIndex = lineSelection.IndexOf( lineLayer[ Index ] );
						if ( BufIndex == -1 ) {
							lineSelection.Add( lineLayer[ Index ] );
						} else {
							lineSelection.RemoveAt( BufIndex );
						}
						this.Invalidate();
					} else {
						if ( Offset > hitTolerance ) {
							return;
						}
						if ( pickedPoints.Count == 1 ) {
							pickedPoints.Add( WTemp );
						} else if ( pickedPoints.Count == 2 ) {
							LineAnnotation Line = lineSelection[ 0 ].Clone();
							Line.Start = pickedPoints[1].Point;
							Line.End = WTemp;
							// The clone is added to lineLayer, and its index is looked up for
							// OnLineCopied.
							lineLayer.Add( Line );
							// Copy drops only the placed start, so further clicks keep adding
							// copies of the same line.
							pickedPoints.RemoveAt( 1 );
							this.Invalidate();

							bool Reversed = Line.Start != Line.Left;
							OnLineCopied( lineLayer.IndexOf( Line ) , Reversed );
						}
					}
					break;

				case EditCommand.SelectPolyline:
				case EditCommand.MovePolyline:
				case EditCommand.CopyPolyline:
				case EditCommand.RemovePolyline:
					if ( polylineLayer.Visible == false || polylineLayer.Enabled == false ) {
						return;
					}
					if ( ( Index = HitPolyline( STemp ) ) < 0 ) {
						break;
					}
					if ( polylineLayer[ Index ].Visible == false || polylineLayer[ Index ].Enabled == false ) {
						break;
					}
					// Polylines are added to the selection without an IndexOf check, and
					// OnPolylineSelected is raised in any selection mode.
					polylineSelection.Add( polylineLayer[ Index ] );
					this.Invalidate();
					OnPolylineSelected( Index );
					break;

				case EditCommand.DrawRectangle: {
					bool CanDraw = rectangleLayer.Visible && rectangleLayer.Enabled && ( ( gridLineLayer.Visible && gridLineLayer.Enabled ) || ( baseLineLayer.Visible && baseLineLayer.Enabled ) );
					if ( CanDraw == false ) {
						return;
					}
					if ( Offset > hitTolerance ) {
						return;
					}
					if ( pickedPoints.Count == 0 ) {
						pickedPoints.Add( WTemp );
						break;
					}

					// A rectangle needs a non-zero width and height, so a second corner sharing X
					// or Y with the first is ignored.
					if ( WTemp.Equals( pickedPoints[0].Point ) || WTemp.X == pickedPoints[0].Point.X || WTemp.Y == pickedPoints[0].Point.Y ) {
						return;
					}

					System.Drawing.RectangleF TempRect = GetRectangleF( pickedPoints[0].Point , WTemp );

					// Size limits are compared orientation-free: the box's longer side is checked
					// against the limit's longer side and the shorter against the shorter.
					if ( TempRect.Width > TempRect.Height ) {
						if ( rectangleLayer.MaxSize.Width > rectangleLayer.MaxSize.Height ) {
							// Example: MaxSize is 100×50 and the box is 80×60. The box is wider
							// than tall and the limit is too, so 60 is compared with 50 and the
							// box is refused.
							if ( TempRect.Width > rectangleLayer.MaxSize.Width || TempRect.Height > rectangleLayer.MaxSize.Height ) {
								return;
							}
						} else {
							if ( TempRect.Width > rectangleLayer.MaxSize.Height || TempRect.Height > rectangleLayer.MaxSize.Width ) {
								return;
							}
						}

						if ( rectangleLayer.MinSize.Width > rectangleLayer.MinSize.Height ) {
							if ( TempRect.Width < rectangleLayer.MinSize.Width || TempRect.Height < rectangleLayer.MinSize.Height ) {
								return;
							}
						} else {
							if ( TempRect.Width < rectangleLayer.MinSize.Height || TempRect.Height < rectangleLayer.MinSize.Width ) {
								return;
							}
						}
					} else {
						// Example: MaxSize is 100×50 and the box is 40×90. The box is taller, so
						// 90 is compared with 100 and 40 with 50, and the box is accepted.
						if ( rectangleLayer.MaxSize.Width > rectangleLayer.MaxSize.Height ) {
							if ( TempRect.Height > rectangleLayer.MaxSize.Width || TempRect.Width > rectangleLayer.MaxSize.Height ) {
								return;
							}
						} else {
							if ( TempRect.Height > rectangleLayer.MaxSize.Height || TempRect.Width > rectangleLayer.MaxSize.Width ) {
								return;
							}
						}

						if ( rectangleLayer.MinSize.Width > rectangleLayer.MinSize.Height ) {
							if ( TempRect.Height < rectangleLayer.MinSize.Width || TempRect.Width < rectangleLayer.MinSize.Height ) {
								return;
							}
						} else {
							if ( TempRect.Height < rectangleLayer.MinSize.Height || TempRect.Width < rectangleLayer.MinSize.Width ) {
								return;
							}
						}
					}

					frameRubberBand.EraseFrame();
					pickedPoints.Add( WTemp );

					// The stored rectangle comes from the two picks and is added to
					// rectangleLayer. Its index, the last one, is reported.
					System.Drawing.RectangleF Rect = GetRectangleF( pickedPoints[0].Point , pickedPoints[1].Point );

					this.rectangleLayer.Add( Rect );
					pickedPoints.Clear();
					OnRectangleDrawn( rectangleLayer.Count - 1 );
					break;
				}

				case EditCommand.DrawPolygon: {
					bool CanDraw = polygonLayer.Visible && polygonLayer.Enabled && ( ( gridLineLayer.Visible && gridLineLayer.Enabled ) || ( baseLineLayer.Visible && baseLineLayer.Enabled ) );
					if ( CanDraw == false ) {
						return;
					}
					if ( Offset > hitTolerance ) {
						return;
					}
					if ( pickedPoints.Count == 0 ) {
						pickedPoints.Add( WTemp );
						break;
					}
					// As with polylines, the constraint is taken from the last vertex.
					if ( isConstrained ) {
						if ( System.Math.Abs( WTemp.X - pickedPoints[pickedPoints.Count - 1].Point.X ) > System.Math.Abs( WTemp.Y - pickedPoints[pickedPoints.Count - 1].Point.Y ) ) {
							WTemp.Y = pickedPoints[pickedPoints.Count - 1].Point.Y;
						} else {
							WTemp.X = pickedPoints[pickedPoints.Count - 1].Point.X;
						}
					}

					if ( WTemp.Equals( pickedPoints[pickedPoints.Count - 1].Point ) == false ) {
						lineRubberBand.EraseLine();
						pickedPoints.Add( WTemp );
						// Each accepted vertex draws its segment straight away with the polygon
						// layer's pen. A repeated click on the last vertex does nothing.
						System.Drawing.Graphics Graphics = this.CreateGraphics();
						System.Drawing.Pen Pen = new System.Drawing.Pen( polygonLayer.Color , polygonLayer.Width );
						Pen.DashStyle = polygonLayer.Style;
						Graphics.DrawLine( Pen , ToDevicePoint( pickedPoints[pickedPoints.Count - 2].Point ) , ToDevicePoint( pickedPoints[pickedPoints.Count - 1].Point ) );
						Graphics.Dispose();
						Pen.Dispose();

						// Clicking back on the first vertex closes the polygon; the duplicate
						// closing vertex is removed before storing.
						if ( pickedPoints[pickedPoints.Count - 1].Point.Equals( pickedPoints[0].Point ) ) {
							pickedPoints.RemoveAt( pickedPoints.Count - 1 );
							// The closing vertex has been removed, so the stored polygon lists
							// each corner once.
							System.Drawing.PointF[] Points = pickedPoints.ToPointArray();
							polygonLayer.Add( Points );
							pickedPoints.Clear();
							OnPolygonDrawn( polygonLayer.Count - 1 );
						}
					}
					break;
				}

				case EditCommand.SelectRectangle:
					if ( rectangleLayer.Visible == false || rectangleLayer.Enabled == false ) {
						return;
					}
					// The rectangle tools follow the same rule: a hit on a visible, enabled
					// rectangle adds it to rectangleSelection without a toggle and raises
					// OnRectangleSelected.
					if ( ( Index = HitRectangleShape( STemp ) ) < 0 ) {
						break;
					}
					if ( rectangleLayer[ Index ].Visible == false || rectangleLayer[ Index ].Enabled == false ) {
						break;
					}
					rectangleSelection.Add( rectangleLayer[ Index ] );
					this.Invalidate();
					OnRectangleSelected( Index );
					break;

				case EditCommand.SelectPolygon:
					if ( polygonLayer.Visible == false || polygonLayer.Enabled == false ) {
						return;
					}
					if ( ( Index = HitPolygonShape( STemp ) ) < 0 ) {
						break;
					}
					if ( polygonLayer[ Index ].Visible == false || polygonLayer[ Index ].Enabled == false ) {
						break;
					}
					polygonSelection.Add( polygonLayer[ Index ] );
					this.Invalidate();
					OnPolygonSelected( Index );
					break;

				case EditCommand.SelectArea:
				case EditCommand.MoveArea:
				case EditCommand.CopyArea:
				case EditCommand.RemoveArea:
					// Rectangles are hit-tested before polygons; a rectangle hit ends the search.
					if ( rectangleLayer.Visible && rectangleLayer.Enabled ) {
						// The conditions short-circuit, so the indexer is read only after a
						// non-negative hit.
						if ( ( Index = HitRectangleShape( STemp ) ) >= 0 && rectangleLayer[ Index ].Visible && rectangleLayer[ Index ].Enabled ) {
							rectangleSelection.Add( rectangleLayer[ Index ] );
							this.Invalidate();
							OnRectangleSelected( Index );
							break;
						}
					}
					// Polygons are tried only when no rectangle was selected. The break above
					// skips this block.
					if ( polygonLayer.Visible && polygonLayer.Enabled ) {
						if ( ( Index = HitPolygonShape( STemp ) ) >= 0 && polygonLayer[ Index ].Visible && polygonLayer[ Index ].Enabled ) {
							polygonSelection.Add( polygonLayer[ Index ] );
							this.Invalidate();
							OnPolygonSelected( Index );
						}
					}
					break;

				case EditCommand.MoveRectangle:
				case EditCommand.CopyRectangle:
				case EditCommand.RemoveRectangle:
					if ( rectangleLayer.Visible == false || rectangleLayer.Enabled == false ) {
						return;
					}
					if ( ( Index = HitRectangleShape( STemp ) ) < 0 ) {
						break;
					}
					if ( rectangleLayer[ Index ].Visible == false || rectangleLayer[ Index ].Enabled == false ) {
						break;
					}
					rectangleSelection.Add( rectangleLayer[ Index ] );
					this.Invalidate();
					OnRectangleSelected( Index );
					break;

				case EditCommand.MovePolygon:
				case EditCommand.CopyPolygon:
				case EditCommand.RemovePolygon:
					if ( polygonLayer.Visible == false || polygonLayer.Enabled == false ) {
						return;
					}
					if ( ( Index = HitPolygonShape( STemp ) ) < 0 ) {
						break;
					}
					if ( polygonLayer[ Index ].Visible == false || polygonLayer[ Index ].Enabled == false ) {
						break;
					}
					polygonSelection.Add( polygonLayer[ Index ] );
					this.Invalidate();
					OnPolygonSelected( Index );
					break;

				case EditCommand.DrawString:
					if ( stringLayer.Visible == false || stringLayer.Enabled == false ) {
						return;
					}
					// DrawString needs a prepared text in stringBuffer. An empty buffer makes the
					// click do nothing.
					if ( stringBuffer.Count > 0 ) {
						TextAnnotation Text = stringBuffer[ 0 ];
						// The text is placed at the raw point, not a snapped one, and takes the
						// string layer's Layer value.
						Text.LeftTop = STemp;
						Text.Layer = stringLayer.Layer;
						stringLayer.Add( Text );
						// The buffer is cleared so the same text object is not placed twice.
						stringBuffer.Clear();
						OnStringDrawn( stringLayer.Count - 1 );
					}
					break;

				case EditCommand.MoveString:
					if ( stringLayer.Visible == false || stringLayer.Enabled == false ) {
						return;
					}
					if ( stringBuffer.Count == 0 ) {
						if ( ( Index = HitString( STemp ) ) < 0 ) {
							break;
						}
						if ( stringLayer[ Index ].Visible == false || stringLayer[ Index ].Enabled == false ) {
							break;
						}
						// The hit text goes into both stringSelection and stringBuffer. The
						// buffered copy is what the second click places.
						this.stringSelection.Add( stringLayer[ Index ] );
						this.stringBuffer.Add( stringLayer[ Index ] );
						this.Invalidate();

						OnStringSelected( Index );
					} else {
						// The stored text is found by Equals in the collection so the moved item
						// is the one held there.
						for ( int i = 0 ; i < stringLayer.Count ; i++ ) {
							if ( stringLayer[ i ].Equals( stringBuffer[ 0 ] ) ) {
								// Only the first item that compares equal is moved.
								// stringSelection is left as it is after the buffer clears.
								stringLayer[ i ].LeftTop = STemp;
								break;
							}
						}
						stringBuffer.Clear();
					}
					break;

				case EditCommand.CopyString:
					if ( stringLayer.Visible == false || stringLayer.Enabled == false ) {
						return;
					}
					if ( stringBuffer.Count == 0 ) {
						if ( ( Index = HitString( STemp ) ) < 0 ) {
							break;
						}
						if ( stringLayer[ Index ].Visible == false || stringLayer[ Index ].Enabled == false ) {
							break;
						}
						this.stringSelection.Add( stringLayer[ Index ] );
						this.stringBuffer.Add( stringLayer[ Index ] );
						this.Invalidate();

						OnStringSelected( Index );
					} else {
						// Copy leaves the source in stringBuffer, so each click places another
						// clone.
						TextAnnotation Text = stringBuffer[ 0 ].Clone();
						Text.LeftTop = STemp;
						// Each copy is added to stringLayer without raising a notification. The
						// source stays buffered until a non-left release clears it.
						stringLayer.Add( Text );
					}
					break;

				case EditCommand.SelectString:
				case EditCommand.RemoveString:
					if ( stringLayer.Visible == false || stringLayer.Enabled == false ) {
						return;
					}
					if ( ( Index = HitString( STemp ) ) < 0 ) {
						break;
					}
					if ( stringLayer[ Index ].Visible == false || stringLayer[ Index ].Enabled == false ) {
						break;
					}

					// Selecting a text adds it without a toggle and raises OnStringSelected for
					// its index.
					this.stringSelection.Add( stringLayer[ Index ] );
					this.Invalidate();

					OnStringSelected( Index );
					break;

				// Circle, arc and MTrim tools, along with any tool not listed, take no action on a
				// left release.
				case EditCommand.DrawCircle:
				case EditCommand.DrawArc:
				case EditCommand.SelectCircle:
				case EditCommand.SelectArc:
				case EditCommand.MoveCircle:
				case EditCommand.MoveArc:
				case EditCommand.CopyCircle:
				case EditCommand.CopyArc:
				case EditCommand.RemoveCircle:
				case EditCommand.RemoveArc:
				case EditCommand.MTrim:
				default: break;
				}
			} else {
				// With area zoom active, a non-left release cancels it. The corners are dropped
				// and the frame is erased before any tool handling.
				if ( areaZoomEnabled ) {
					zoomCorners.Clear();
					frameRubberBand.EraseFrame();
					areaZoomEnabled = false;
					// A repaint clears whatever the cancelled zoom frame left behind.
					this.Invalidate();

					return;
				}

				switch ( currentTool ) {
				case EditCommand.MoveEntities:
				case EditCommand.CopyEntities:
				case EditCommand.RemoveEntities:
					if ( selectMode == SelectionMode.Multi ) {
						// Right release ends multi-select for move, copy or delete, reporting only
						// when something is selected.
						int Count = gridLineSelection.Count;
						Count += baseLineSelection.Count;
						Count += pointSelection.Count;
						Count += lineSelection.Count;
						Count += polylineSelection.Count;
						Count += circleSelection.Count;
						Count += arcSelection.Count;
						Count += rectangleSelection.Count;
						Count += polygonSelection.Count;
						Count += stringSelection.Count;
						Count += dimensionSelection.Count;

						// Selections are not cleared here. The host receives them through
						// OnObjectSelected and handles them from there.
						if ( Count > 0 ) {
							OnObjectSelected();
						}
					}
					break;

				case EditCommand.PMovePoint:
				case EditCommand.PCopyPoint:
					// A non-left release abandons a point move or copy. The picks, the selection
					// and the line rubber band are all discarded.
					pickedPoints.Clear();
					pointSelection.Clear();
					lineRubberBand.EraseLine();
					this.Invalidate();
					break;

				case EditCommand.PMoveLine:
				case EditCommand.PCopyLine:
					// This cancels a line move or copy in the same way: the picks, the selection
					// and the rubber band are dropped.
					pickedPoints.Clear();
					lineSelection.Clear();
					lineRubberBand.EraseLine();
					this.Invalidate();
					break;

				case EditCommand.MoveString:
				case EditCommand.CopyString:
					// This drops the buffered text and its selection, and erases the text frame
					// drawn during mouse movement.
					stringBuffer.Clear();
					stringSelection.Clear();
					frameRubberBand.EraseFrame();
					this.Invalidate();
					break;

				case EditCommand.MoveArea:
				case EditCommand.CopyArea:
				default:
					break;
				}
			}

			// Reached only when the handler falls through; early returns leave RestrainChange as
			// it was set.
			pickedPoints.RestrainChange = false;
			// Both collections are reset together, even for tools that set only one of them.
			pickedLines.RestrainChange = false;
		}

	}
}
