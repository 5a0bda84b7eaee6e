namespace App.Drawing {
	public partial class DrawingCanvas: System.Windows.Forms.PictureBox {
		/// <summary>
		/// Left release advances or completes the active tool's pending action; any other button
		/// cancels area zoom or drops the pending move/copy state. Most tools gather clicks across
		/// calls in hoverTexts, hoverLines, leaderHost, baseLines or hoverMarkers and act only once
		/// enough have been collected.
		/// </summary>
		protected override void OnMouseUp( System.Windows.Forms.MouseEventArgs Argument ) {
			base.OnMouseUp( Argument );

			if ( Argument.Button == System.Windows.Forms.MouseButtons.Left ) {

				System.Drawing.Point Point = new System.Drawing.Point( Argument.X, Argument.Y );
				System.Drawing.PointF STemp = ToModelPoint( Point );
				System.Drawing.PointF WTemp = ToSnapPoint( Point );
				// Distance between the raw and snapped model points; tools that need an exact snap
				// reject the click when this exceeds hitTolerance.
				float Offset = ( float )System.Math.Sqrt( System.Math.Pow( STemp.X - WTemp.X , 2 ) + System.Math.Pow( STemp.Y - WTemp.Y , 2 ) );

				int Index = -1;
				LineAnnotation Picked = null;

				if ( areaZoomEnabled ) {
					// First click of an area zoom only records the first corner.
					if ( anchorItems.Count == 0 ) {
						anchorItems.Add( STemp );
						return;
					}

					anchorItems.Add( STemp );
					System.Drawing.Point Corner1 = ToDevicePoint( anchorItems[0].Point );
					System.Drawing.Point Corner2 = ToDevicePoint( anchorItems[1].Point );
					System.Drawing.Rectangle Area = GetRectangle( Corner1 , Corner2 );

					changeLog.EraseFrame();
					anchorItems.Clear();
					// A zero-width or zero-height box would divide by zero in the scale; area
					// zoom then ends without zooming.
					if ( Area.Width != 0 && Area.Height != 0 ) {
						System.Drawing.Point Center = new System.Drawing.Point( Area.Left + Area.Width / 2 , Area.Top + Area.Height / 2 );
						// The smaller of the two scales makes the whole box fit. Example: a
						// 800×600 canvas and a 200×100 box give 4 and 6, so zoom is 4.
						float ScaleX = ( float )this.Width / Area.Width;
						float ScaleY = ( float )this.Height / Area.Height;
						float Scale = ScaleX;
						if ( ScaleY < ScaleX ) {
							Scale = ScaleY;
						}
						ZoomAt( Center , Scale );
					}
					areaZoomEnabled = false;
					return;
				}

				switch ( currentTool ) {
				case EditCommand.SelectEntities:
				case EditCommand.MoveEntities:
				case EditCommand.CopyEntities:
				case EditCommand.RemoveEntities:
					// In multi-select a click toggles the hit object in the selection list that
					// matches its type; lines are split by layer into grid, base or ordinary line
					// selections. Checks run in order and the first type that matches wins.
					if ( selectMode == SelectionMode.Multi ) {
						object Object = HitTest( STemp );

						if ( Object != null ) {
							bool IsFound = false;

							PointItem grPoint = Object as PointItem;
							if ( grPoint != null ) {
								IsFound = true;
								if ( leaderHost.Contains( grPoint ) ) {
									leaderHost.Remove( grPoint );
								} else {
									leaderHost.Add( grPoint );
								}
							}

							if ( IsFound == false ) {
								LineAnnotation grLine = Object as LineAnnotation;
								if ( grLine != null ) {
									IsFound = true;
									if ( grLine.Layer == Lines2.Layer ) {
										if ( gridClipboard.Contains( grLine ) ) {
											gridClipboard.Remove( grLine );
										} else {
											gridClipboard.Add( grLine );
										}
									} else if ( grLine.Layer == labels.Layer ) {
										if ( baseClipboard.Contains( grLine ) ) {
											baseClipboard.Remove( grLine );
										} else {
											baseClipboard.Add( grLine );
										}
									} else {
										if ( baseLines.Contains( grLine ) ) {
											baseLines.Remove( grLine );
										} else {
											baseLines.Add( grLine );
										}
									}
								}
							}

							if ( IsFound == false ) {
								Polyline grPolyline = Object as Polyline;
								if ( grPolyline != null ) {
									IsFound = true;
									if ( arrowHeadHost.Contains( grPolyline ) ) {
										arrowHeadHost.Remove( grPolyline );
									} else {
										arrowHeadHost.Add( grPolyline );
									}
								}
							}

							if ( IsFound == false ) {
								Circle grCircle = Object as Circle;
								if ( grCircle != null ) {
									IsFound = true;
									if ( circleClipboard.Contains( grCircle ) ) {
										circleClipboard.Remove( grCircle );
									} else {
										circleClipboard.Add( grCircle );
									}
								}
							}

							if ( IsFound == false ) {
								ArcShape grArc = Object as ArcShape;
								if ( grArc != null ) {
									IsFound = true;
									if ( arcClipboard.Contains( grArc ) ) {
										arcClipboard.RemoveShape( grArc );
									} else {
										arcClipboard.AddShape( grArc );
									}
								}
							}

							if ( IsFound == false ) {
								AnnotationBox grBox = Object as AnnotationBox;
								if ( grBox != null ) {
									IsFound = true;
									if ( markHost.Contains( grBox ) ) {
										markHost.Remove( grBox );
									} else {
										markHost.Add( grBox );
									}
								}
							}

							if ( IsFound == false ) {
								Polygon grPoly = Object as Polygon;
								if ( grPoly != null ) {
									IsFound = true;
									if ( polygonClipboard.Contains( grPoly ) ) {
										polygonClipboard.Remove( grPoly );
									} else {
										polygonClipboard.Add( grPoly );
									}
								}
							}

							if ( IsFound == false ) {
								TextAnnotation grText = Object as TextAnnotation;
								if ( grText != null ) {
									IsFound = true;
									if ( frameHost.Contains( grText ) ) {
										frameHost.Remove( grText );
									} else {
										frameHost.Add( grText );
									}
								}
							}

							if ( IsFound == false ) {
								LineAnnotation2 grDimension = Object as LineAnnotation2;
								if ( grDimension != null ) {
									if ( gridLines.Contains( grDimension ) ) {
										gridLines.Remove( grDimension );
									} else {
										gridLines.Add( grDimension );
									}
								}
							}

							this.Invalidate();
						}
					} else {
						// In single mode two clicks span a selection box; the second is ignored if
						// it shares an X or Y with the first, since that gives a degenerate box.
						if ( hoverTexts.Count == 0 ) {
							hoverTexts.Add( STemp );
						} else {
							// The check compares the snapped point against the stored raw point.
							if ( WTemp.Equals( hoverTexts[0].Point ) || WTemp.X == hoverTexts[0].Point.X || WTemp.Y == hoverTexts[0].Point.Y ) {
								return;
							}

							changeLog.EraseFrame();
							hoverTexts.Add( STemp );

							System.Drawing.RectangleF Rect = GetRectangleF( hoverTexts[0].Point , hoverTexts[1].Point );
							AnnotationBox CRect = new AnnotationBox( Rect.Location , Rect.Size );

							int Result = CountVisibleItems( CRect );
							this.Invalidate();
							hoverTexts.Clear();

							if ( Result > 0 ) {
								OnObjectSelected();
							}
						}
					}
					break;

				case EditCommand.LTrim: {
					Picked = HitTestNearestElement( STemp , false , false , false );
					if ( Picked == null ) {
						return;
					}

					// RestrainChange is held for the whole two-click sequence and released at the
					// end of the handler.
					hoverTexts.RestrainChange = true;
					hoverLines.RestrainChange = true;

					// First pick only stores the line and pick point; the trim runs on the second
					// pick.
					if ( hoverLines.Count == 0 ) {
						hoverTexts.Add( STemp );
						hoverLines.Add( Picked );
						break;
					}

					hoverTexts.Add( STemp );
					System.Drawing.PointF Pick1 = hoverTexts[0].Point;
					System.Drawing.PointF Pick2 = hoverTexts[1].Point;

					hoverLines.Add( Picked );
					LineAnnotation T1 = hoverLines[0];
					LineAnnotation T2 = hoverLines[1];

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

					if ( float.IsNaN( Cross.X ) == false ) {
						// If the corner lies within T1, the part nearer the pick point is kept and
						// the other part dropped; otherwise T1 is extended, moving whichever end
						// is nearer the corner.
						if ( T1.ContainsPoint( Cross , false ) ) {
							LineAnnotation Head = new LineAnnotation( T1.Start , Cross );
							LineAnnotation Tail = new LineAnnotation( Cross , T1.End );

							if ( DistanceToSegment( Pick1 , Head ) < DistanceToSegment( Pick1 , Tail ) ) {
								T1.End = Cross;
							} else {
								T1.Start = Cross;
							}
						} else {
							if ( Distance( Cross , T1.Start ) < Distance( Cross , T1.End ) ) {
								T1.Start = Cross;
							} else {
								T1.End = Cross;
							}
						}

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

						OnFinishTrimming( T1 , T2 );
					}

					this.Invalidate();
					hoverTexts.Clear();
					hoverLines.Clear();
					break;
				}

				case EditCommand.RTrim: {
					Picked = HitTestNearestElement( STemp , false , false , false );
					if ( Picked == null ) {
						return;
					}

					hoverTexts.RestrainChange = true;
					hoverLines.RestrainChange = true;

					if ( hoverLines.Count == 0 ) {
						hoverTexts.Add( STemp );
						hoverLines.Add( Picked );
						break;
					}

					hoverTexts.Add( STemp );
					System.Drawing.PointF Pick1 = hoverTexts[0].Point;
					System.Drawing.PointF Pick2 = hoverTexts[1].Point;

					hoverLines.Add( Picked );
					LineAnnotation T1 = hoverLines[0];
					LineAnnotation T2 = hoverLines[1];

					System.Drawing.PointF Cross = T1.IntersectionPoint( T2 , true );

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

						// Cut1 and Cut2 are the far ends of the kept parts of each line, so
						// AngleBetween measures the opening of the corner that receives the
						// fillet.
						float HalfAngle = AngleBetween( T1 , T2 , Cut1 , Cut2 ) / 2f;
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

						OffAngle += Theta;
						if ( OffAngle >= 360f ) { OffAngle = OffAngle - 360f; }
						MainAngle += Theta;
						if ( MainAngle >= 360f ) { MainAngle = MainAngle - 360f; }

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
							T1.Start = SP;
						} else {
							T1.End = SP;
						}
						if ( Cut2.Equals( T2.Start ) ) {
							T2.Start = EP;
						} else {
							T2.End = EP;
						}

						ArcShape mAng = new ArcShape( CP , angleArcRadius , OffAngle , MainAngle );
						mAng.Color = T1.Color;
						mAng.Width = T1.Width;
						mAng.Style = T1.Style;
						mAng.Layer = T1.Layer;
						mAng.Start = SP;
						mAng.End = EP;
						Curves.AddShape( mAng );

						// A line whose tangent point landed exactly on its kept end has zero
						// length and is removed from Segments.
						if ( T1.Start.Equals( T1.End ) ) {
							Segments.Remove( T1 );
						}
						if ( T2.Start.Equals( T2.End ) ) {
							Segments.Remove( T2 );
						}

						OnFinishTrimming( T1 , T2 , mAng );
					}

					this.Invalidate();
					hoverTexts.Clear();
					hoverLines.Clear();
					break;
				}

				case EditCommand.Stretch: {
					hoverTexts.RestrainChange = true;

					if ( hoverTexts.Count == 0 ) {
						hoverTexts.Add( STemp );
						break;
					}

					if ( WTemp.Equals( hoverTexts[0].Point ) || WTemp.X == hoverTexts[0].Point.X || WTemp.Y == hoverTexts[0].Point.Y ) {
						return;
					}

					changeLog.EraseFrame();
					hoverTexts.Add( STemp );

					System.Drawing.RectangleF Rect = GetRectangleF( hoverTexts[0].Point , hoverTexts[1].Point );
					AnnotationBox CRect = new AnnotationBox( Rect.Location , Rect.Size );
					int Result = SelectStretchItems( CRect );
					this.Invalidate();
					hoverTexts.Clear();

					if ( Result > 0 ) {
						OnObjectSelected();
					}
					break;
				}

				case EditCommand.MeasuringPtoP: {
					// Point-to-point measuring only accepts clicks that land on a snap point.
					if ( Offset > hitTolerance ) {
						return;
					}
					hoverTexts.RestrainChange = true;
					if ( hoverTexts.Count == 0 ) {
						hoverTexts.Add( WTemp );
					} else {
						gridLayer.EraseLine();
						hoverTexts.Add( WTemp );
						System.Drawing.PointF Point1 = hoverTexts[0].Point;
						System.Drawing.PointF Point2 = hoverTexts[1].Point;
						float Measured = Distance( Point1 , Point2 );

						hoverTexts.Clear();
						OnFinishMeasuring( Measured );
					}
					break;
				}

				case EditCommand.MeasuringLtoL: {
					Picked = HitTestNearestElement( STemp , true , true , true );
					if ( Picked == null ) {
						return;
					}
					hoverLines.RestrainChange = true;
					if ( hoverLines.Count == 0 ) {
						hoverLines.Add( Picked );
					} else {
						hoverLines.Add( Picked );
						LineAnnotation T1 = hoverLines[0];
						LineAnnotation T2 = hoverLines[1];

						float Measured = ProjectedDistance( T1 , T2 );

						hoverLines.Clear();
						OnFinishMeasuring( Measured );
					}
					break;
				}

				case EditCommand.MeasuringAngle: {
					Picked = HitTestNearestElement( STemp , true , true , true );
					if ( Picked == null ) {
						return;
					}

					hoverTexts.RestrainChange = true;
					hoverLines.RestrainChange = true;

					if ( hoverLines.Count == 0 ) {
						hoverTexts.Add( STemp );
						hoverLines.Add( Picked );
						break;
					}

					hoverTexts.Add( STemp );
					System.Drawing.PointF Pick1 = hoverTexts[0].Point;
					System.Drawing.PointF Pick2 = hoverTexts[1].Point;

					hoverLines.Add( Picked );
					LineAnnotation T1 = hoverLines[0];
					LineAnnotation T2 = hoverLines[1];

					System.Drawing.PointF Cross = T1.IntersectionPoint( T2 , true );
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

						Measured = AngleBetween( T1 , T2 , Cut1 , Cut2 );
					}

					hoverTexts.Clear();
					hoverLines.Clear();
					OnFinishMeasuring( Measured );
					break;
				}

				case EditCommand.MeasuringSlope:
					Picked = HitTestNearestElement( STemp , true , true , true );
					if ( Picked != null ) {
						// Slope is the line's angle measured from its left end.
						OnFinishMeasuring( Picked.AngleTo( Picked.Left ) );
					}
					break;

				case EditCommand.MoveGridLine:
				case EditCommand.CopyGridLine:
				case EditCommand.RemoveGridLine: {
					if ( Lines2.Visible == false || Lines2.Enabled == false ) {
						return;
					}
					if ( ( Index = FindNearestUpperLineIndex( STemp ) ) < 0 ) {
						break;
					}

					// Clicking an already selected grid line deselects it.
					int BufIndex = gridClipboard.IndexOf( Lines2[ Index ] );
					if ( BufIndex == -1 ) {
						gridClipboard.Add( Lines2[ Index ] );
					} else {
						gridClipboard.RemoveAt( BufIndex );
					}

					this.Invalidate();
					if ( selectMode == SelectionMode.Single ) {
						OnGridLineSelected( Index );
					}
					break;
				}

				case EditCommand.AssignBaseLine:
					if ( labels.Visible == false || labels.Enabled == false || Lines2.Visible == false || Lines2.Enabled == false ) {
						return;
					}
					if ( ( Index = FindNearestUpperLineIndex( STemp ) ) < 0 ) {
						break;
					}
					baseClipboard.Add( Lines2[ Index ] );
					this.Invalidate();

					OnGridLineSelected( Index );
					break;

				case EditCommand.DrawBaseLine: {
					if ( labels.Visible == false || labels.Enabled == false ) {
						return;
					}
					if ( Offset > hitTolerance ) {
						return;
					}
					if ( hoverTexts.Count == 0 ) {
						hoverTexts.Add( WTemp );
						break;
					}
					// With constraint on, the end point is forced horizontal or vertical,
					// whichever direction the pointer moved further.
					if ( isConstrained ) {
						if ( System.Math.Abs( WTemp.X - hoverTexts[0].Point.X ) > System.Math.Abs( WTemp.Y - hoverTexts[0].Point.Y ) ) {
							WTemp.Y = hoverTexts[0].Point.Y;
						} else {
							WTemp.X = hoverTexts[0].Point.X;
						}
					}

					// A zero-length base line is refused.
					if ( WTemp.Equals( hoverTexts[0].Point ) ) {
						return;
					}

					gridLayer.EraseLine();
					hoverTexts.Add( WTemp );
					System.Drawing.PointF a1 = hoverTexts[0].Point;
					System.Drawing.PointF a2 = hoverTexts[1].Point;
					hoverTexts.Clear();

					labels.Add( a1 , a2 , string.Empty );
					OnBaseLineDrawn( labels.Count - 1 );
					break;
				}

				case EditCommand.SelectBaseLine:
				case EditCommand.MoveBaseLine:
				case EditCommand.CopyBaseLine:
				case EditCommand.RemoveBaseLine: {
					if ( labels.Visible == false || labels.Enabled == false ) {
						return;
					}
					if ( ( Index = FindNearestLowerLineIndex( STemp ) ) < 0 ) {
						break;
					}

					int BufIndex = baseClipboard.IndexOf( labels[ Index ] );
					if ( BufIndex == -1 ) {
						baseClipboard.Add( labels[ Index ] );
					} else {
						baseClipboard.RemoveAt( BufIndex );
					}

					this.Invalidate();
					if ( selectMode == SelectionMode.Single ) {
						OnBaseLineSelected( Index );
					}
					break;
				}

				case EditCommand.DrawPoint: {
					bool CanDraw = Markers.Visible && Markers.Enabled && ( ( Lines2.Visible && Lines2.Enabled ) || ( labels.Visible && labels.Enabled ) );
					if ( CanDraw == false ) {
						return;
					}
					if ( Offset > hitTolerance ) {
						return;
					}
					Markers.Add( WTemp );
					OnPointDrawn( Markers.Count - 1 );
					break;
				}

				case EditCommand.PMovePoint:
					if ( Markers.Visible == false || Markers.Enabled == false ) {
						return;
					}
					// Two-step move: the first click picks the point, the second places it on a
					// snapped position.
					if ( leaderHost.Count == 0 ) {
						if ( ( Index = FindNearestPointIndex( STemp ) ) < 0 ) {
							break;
						}

						hoverTexts.Add( WTemp );
						int BufIndex = leaderHost.IndexOf( Markers[ Index ] );
						if ( BufIndex == -1 ) {
							leaderHost.Add( Markers[ Index ] );
						} else {
							leaderHost.RemoveAt( BufIndex );
						}
						this.Invalidate();
					} else {
						if ( Offset > hitTolerance ) {
							return;
						}
						PointItem Polegend = leaderHost[ 0 ];
						Polegend.Point = WTemp;

						hoverTexts.Clear();
						leaderHost.Clear();

						this.Invalidate();
						OnPointMoved( Markers.IndexOf( Polegend ) );
					}
					break;

				case EditCommand.PCopyPoint:
					if ( Markers.Visible == false || Markers.Enabled == false ) {
						return;
					}
					if ( leaderHost.Count == 0 ) {
						if ( ( Index = FindNearestPointIndex( STemp ) ) < 0 ) {
							break;
						}

						hoverTexts.Add( WTemp );
						int BufIndex = leaderHost.IndexOf( Markers[ Index ] );
						if ( BufIndex == -1 ) {
							leaderHost.Add( Markers[ Index ] );
						} else {
							leaderHost.RemoveAt( BufIndex );
						}
						this.Invalidate();
					} else {
						if ( Offset > hitTolerance ) {
							return;
						}
						// Copy keeps the source point selected, so further clicks place more
						// copies.
						PointItem Polegend = leaderHost[ 0 ].Clone();
						Polegend.Point = WTemp;

						Markers.Add( Polegend );
						this.Invalidate();
						OnPointCopied( Markers.IndexOf( Polegend ) );
					}
					break;

				case EditCommand.SelectPoint:
				case EditCommand.MovePoint:
				case EditCommand.CopyPoint:
				case EditCommand.RemovePoint: {
					if ( Markers.Visible == false || Markers.Enabled == false ) {
						return;
					}
					if ( ( Index = FindNearestPointIndex( STemp ) ) < 0 ) {
						break;
					}

					int BufIndex = leaderHost.IndexOf( Markers[ Index ] );
					if ( BufIndex == -1 ) {
						leaderHost.Add( Markers[ Index ] );
					} else {
						leaderHost.RemoveAt( BufIndex );
					}

					this.Invalidate();
					if ( selectMode == SelectionMode.Single ) {
						OnPointSelected( Index );
					}
					break;
				}

				case EditCommand.MirrorMovePoint:
				case EditCommand.MirrorCopyPoint:
					break;

				case EditCommand.DrawLine: {
					bool CanDraw = Segments.Visible && Segments.Enabled && ( ( Lines2.Visible && Lines2.Enabled ) || ( labels.Visible && labels.Enabled ) );
					if ( CanDraw == false ) {
						return;
					}
					if ( Offset > hitTolerance ) {
						return;
					}
					if ( hoverTexts.Count == 0 ) {
						hoverTexts.Add( WTemp );
						break;
					}
					if ( isConstrained ) {
						if ( System.Math.Abs( WTemp.X - hoverTexts[0].Point.X ) > System.Math.Abs( WTemp.Y - hoverTexts[0].Point.Y ) ) {
							WTemp.Y = hoverTexts[0].Point.Y;
						} else {
							WTemp.X = hoverTexts[0].Point.X;
						}
					}

					if ( WTemp.Equals( hoverTexts[0].Point ) ) {
						return;
					}

					// Lines outside the collection's length limits are refused and the first point
					// stays pending.
					float Length = GetDistance( hoverTexts[0].Point , WTemp );
					if ( Length > Segments.MaxLength || Length < Segments.MinLength ) {
						return;
					}

					gridLayer.EraseLine();
					hoverTexts.Add( WTemp );
					System.Drawing.PointF Point1 = hoverTexts[0].Point;
					System.Drawing.PointF Point2 = hoverTexts[1].Point;
					hoverTexts.Clear();

					Segments.Add( Point1 , Point2 , string.Empty );
					OnLineDrawn( Segments.Count - 1 );
					break;
				}

				case EditCommand.DrawCrossLine: {
					bool CanDraw = Segments.Visible && Segments.Enabled && ( ( Lines2.Visible && Lines2.Enabled ) || ( labels.Visible && labels.Enabled ) );
					if ( CanDraw == false ) {
						return;
					}
					if ( Offset > hitTolerance ) {
						return;
					}
					if ( hoverTexts.Count == 0 ) {
						hoverTexts.Add( WTemp );
						break;
					}

					if ( WTemp.Equals( hoverTexts[0].Point ) || WTemp.X == hoverTexts[0].Point.X || WTemp.Y == hoverTexts[0].Point.Y ) {
						return;
					}

					changeLog.EraseFrame();
					hoverTexts.Add( WTemp );

					System.Drawing.RectangleF Rect = GetRectangleF( hoverTexts[0].Point , WTemp );
					// The two diagonals of the box are offset up by its height.
					System.Drawing.PointF Start1 = new System.Drawing.PointF( Rect.Left , Rect.Top - Rect.Height );
					System.Drawing.PointF End1 = new System.Drawing.PointF( Rect.Right , Rect.Bottom - Rect.Height );
					System.Drawing.PointF Start2 = new System.Drawing.PointF( Rect.Left , Rect.Bottom - Rect.Height );
					System.Drawing.PointF End2 = new System.Drawing.PointF( Rect.Right , Rect.Top - Rect.Height );
					hoverTexts.Clear();

					Segments.Add( Start1 , End1 , string.Empty );
					Segments.Add( Start2 , End2 , string.Empty );
					// Only the index of the second diagonal is reported.
					OnLineDrawn( Segments.Count - 1 );
					break;
				}

				case EditCommand.DrawPolyline: {
					bool CanDraw = Polylines2.Visible && Polylines2.Enabled && ( ( Lines2.Visible && Lines2.Enabled ) || ( labels.Visible && labels.Enabled ) );
					if ( CanDraw == false ) {
						return;
					}
					if ( Offset > hitTolerance ) {
						return;
					}
					if ( hoverTexts.Count == 0 ) {
						hoverTexts.Add( WTemp );
						break;
					}
					if ( isConstrained ) {
						if ( System.Math.Abs( WTemp.X - hoverTexts[hoverTexts.Count - 1].Point.X ) > System.Math.Abs( WTemp.Y - hoverTexts[hoverTexts.Count - 1].Point.Y ) ) {
							WTemp.Y = hoverTexts[hoverTexts.Count - 1].Point.Y;
						} else {
							WTemp.X = hoverTexts[hoverTexts.Count - 1].Point.X;
						}
					}

					// A click on a new position adds a vertex and draws that segment directly on
					// screen; clicking the last vertex again finishes the polyline when it has at
					// least two points.
					if ( WTemp.Equals( hoverTexts[hoverTexts.Count - 1].Point ) == false ) {
						gridLayer.EraseLine();
						hoverTexts.Add( WTemp );
						System.Drawing.Graphics Graphics = this.CreateGraphics();
						System.Drawing.Pen Pen = new System.Drawing.Pen( Polylines2.Color , Polylines2.Width );
						Pen.DashStyle = Polylines2.Style;
						Graphics.DrawLine( Pen , ToDevicePoint( hoverTexts[hoverTexts.Count - 2].Point ) , ToDevicePoint( hoverTexts[hoverTexts.Count - 1].Point ) );
						Graphics.Dispose();
						Pen.Dispose();
					} else if ( hoverTexts.Count > 1 ) {
						gridLayer.EraseLine();

						System.Drawing.PointF[] Points = hoverTexts.ToPointArray();
						Polylines2.Add( Points );
						hoverTexts.Clear();
						OnPolylineDrawn( Polylines2.Count - 1 );
					}
					break;
				}

				case EditCommand.SelectLine:
				case EditCommand.MoveLine:
				case EditCommand.CopyLine:
				case EditCommand.RemoveLine: {
					if ( Segments.Visible == false || Segments.Enabled == false ) {
						return;
					}
					if ( ( Index = HitSegment( STemp ) ) < 0 ) {
						break;
					}
					if ( Segments[ Index ].Visible == false || Segments[ Index ].Enabled == false ) {
						break;
					}

					int BufIndex = baseLines.IndexOf( Segments[ Index ] );
					if ( BufIndex == -1 ) {
						baseLines.Add( Segments[ Index ] );
					} else {
						baseLines.RemoveAt( BufIndex );
					}

					this.Invalidate();
					if ( selectMode == SelectionMode.Single ) {
						OnLineSelected( Index );
					}
					break;
				}

				case EditCommand.PMoveLine:
					if ( Segments.Visible == false || Segments.Enabled == false ) {
						return;
					}
					if ( baseLines.Count == 0 ) {
						if ( ( Index = HitSegment( STemp ) ) < 0 ) {
							break;
						}
						if ( Segments[ Index ].Visible == false || Segments[ Index ].Enabled == false ) {
							break;
						}

						// The line's left end is stored as the reference; the second click sets
						// the new start and the third the new end.
						hoverTexts.Add( Segments[ Index ].Left );
						int BufIndex = baseLines.IndexOf( Segments[ Index ] );
						if ( BufIndex == -1 ) {
							baseLines.Add( Segments[ Index ] );
						} else {
							baseLines.RemoveAt( BufIndex );
						}
						this.Invalidate();
					} else {
						if ( Offset > hitTolerance ) {
							return;
						}
						if ( hoverTexts.Count == 1 ) {
							hoverTexts.Add( WTemp );
						} else if ( hoverTexts.Count == 2 ) {
							LineAnnotation Line = baseLines[ 0 ];
							Line.Start = hoverTexts[1].Point;
							Line.End = WTemp;

							hoverTexts.Clear();
							baseLines.Clear();
							this.Invalidate();

							// Reversed tells listeners that the new start is not the left end.
							bool Reversed = Line.Start != Line.Left;
							OnLineMoved( Segments.IndexOf( Line ) , Reversed );
						}
					}
					break;

				case EditCommand.PCopyLine:
					if ( Segments.Visible == false || Segments.Enabled == false ) {
						return;
					}
					if ( baseLines.Count == 0 ) {
						if ( ( Index = HitSegment( STemp ) ) < 0 ) {
							break;
						}
						if ( Segments[ Index ].Visible == false || Segments[ Index ].Enabled == false ) {
							break;
						}

						hoverTexts.Add( Segments[ Index ].Left );
						int BufIndex = baseLines.IndexOf( Segments[ Index ] );
						if ( BufIndex == -1 ) {
							baseLines.Add( Segments[ Index ] );
						} else {
							baseLines.RemoveAt( BufIndex );
						}
						this.Invalidate();
					} else {
						if ( Offset > hitTolerance ) {
							return;
						}
						if ( hoverTexts.Count == 1 ) {
							hoverTexts.Add( WTemp );
						} else if ( hoverTexts.Count == 2 ) {
							LineAnnotation Line = baseLines[ 0 ].Clone();
							Line.Start = hoverTexts[1].Point;
							Line.End = WTemp;
							Segments.Add( Line );
							// Copy drops only the placed start, so further clicks keep adding
							// copies of the same line.
							hoverTexts.RemoveAt( 1 );
							this.Invalidate();

							bool Reversed = Line.Start != Line.Left;
							OnLineCopied( Segments.IndexOf( Line ) , Reversed );
						}
					}
					break;

				case EditCommand.SelectPolyline:
				case EditCommand.MovePolyline:
				case EditCommand.CopyPolyline:
				case EditCommand.RemovePolyline:
					if ( Polylines2.Visible == false || Polylines2.Enabled == false ) {
						return;
					}
					if ( ( Index = HitLineShape( STemp ) ) < 0 ) {
						break;
					}
					if ( Polylines2[ Index ].Visible == false || Polylines2[ Index ].Enabled == false ) {
						break;
					}
					arrowHeadHost.Add( Polylines2[ Index ] );
					this.Invalidate();
					OnPolylineSelected( Index );
					break;

				case EditCommand.DrawRectangle: {
					bool CanDraw = Polygons2.Visible && Polygons2.Enabled && ( ( Lines2.Visible && Lines2.Enabled ) || ( labels.Visible && labels.Enabled ) );
					if ( CanDraw == false ) {
						return;
					}
					if ( Offset > hitTolerance ) {
						return;
					}
					if ( hoverTexts.Count == 0 ) {
						hoverTexts.Add( WTemp );
						break;
					}

					if ( WTemp.Equals( hoverTexts[0].Point ) || WTemp.X == hoverTexts[0].Point.X || WTemp.Y == hoverTexts[0].Point.Y ) {
						return;
					}

					System.Drawing.RectangleF TempRect = GetRectangleF( hoverTexts[0].Point , WTemp );

					// Size limits are compared orientation-free: the box's longer side is checked
					// against the limit's longer side and the shorter against the shorter.
					if ( TempRect.Width > TempRect.Height ) {
						if ( Polygons2.MaxSize.Width > Polygons2.MaxSize.Height ) {
							if ( TempRect.Width > Polygons2.MaxSize.Width || TempRect.Height > Polygons2.MaxSize.Height ) {
								return;
							}
						} else {
							if ( TempRect.Width > Polygons2.MaxSize.Height || TempRect.Height > Polygons2.MaxSize.Width ) {
								return;
							}
						}

						if ( Polygons2.MinSize.Width > Polygons2.MinSize.Height ) {
							if ( TempRect.Width < Polygons2.MinSize.Width || TempRect.Height < Polygons2.MinSize.Height ) {
								return;
							}
						} else {
							if ( TempRect.Width < Polygons2.MinSize.Height || TempRect.Height < Polygons2.MinSize.Width ) {
								return;
							}
						}
					} else {
						if ( Polygons2.MaxSize.Width > Polygons2.MaxSize.Height ) {
							if ( TempRect.Height > Polygons2.MaxSize.Width || TempRect.Width > Polygons2.MaxSize.Height ) {
								return;
							}
						} else {
							if ( TempRect.Height > Polygons2.MaxSize.Height || TempRect.Width > Polygons2.MaxSize.Width ) {
								return;
							}
						}

						if ( Polygons2.MinSize.Width > Polygons2.MinSize.Height ) {
							if ( TempRect.Height < Polygons2.MinSize.Width || TempRect.Width < Polygons2.MinSize.Height ) {
								return;
							}
						} else {
							if ( TempRect.Height < Polygons2.MinSize.Height || TempRect.Width < Polygons2.MinSize.Width ) {
								return;
							}
						}
					}

					changeLog.EraseFrame();
					hoverTexts.Add( WTemp );

					System.Drawing.RectangleF Rect = GetRectangleF( hoverTexts[0].Point , hoverTexts[1].Point );

					this.Polygons2.Add( Rect );
					hoverTexts.Clear();
					OnRectangleDrawn( Polygons2.Count - 1 );
					break;
				}

				case EditCommand.DrawPolygon: {
					bool CanDraw = Outlines.Visible && Outlines.Enabled && ( ( Lines2.Visible && Lines2.Enabled ) || ( labels.Visible && labels.Enabled ) );
					if ( CanDraw == false ) {
						return;
					}
					if ( Offset > hitTolerance ) {
						return;
					}
					if ( hoverTexts.Count == 0 ) {
						hoverTexts.Add( WTemp );
						break;
					}
					if ( isConstrained ) {
						if ( System.Math.Abs( WTemp.X - hoverTexts[hoverTexts.Count - 1].Point.X ) > System.Math.Abs( WTemp.Y - hoverTexts[hoverTexts.Count - 1].Point.Y ) ) {
							WTemp.Y = hoverTexts[hoverTexts.Count - 1].Point.Y;
						} else {
							WTemp.X = hoverTexts[hoverTexts.Count - 1].Point.X;
						}
					}

					if ( WTemp.Equals( hoverTexts[hoverTexts.Count - 1].Point ) == false ) {
						gridLayer.EraseLine();
						hoverTexts.Add( WTemp );
						System.Drawing.Graphics Graphics = this.CreateGraphics();
						System.Drawing.Pen Pen = new System.Drawing.Pen( Outlines.Color , Outlines.Width );
						Pen.DashStyle = Outlines.Style;
						Graphics.DrawLine( Pen , ToDevicePoint( hoverTexts[hoverTexts.Count - 2].Point ) , ToDevicePoint( hoverTexts[hoverTexts.Count - 1].Point ) );
						Graphics.Dispose();
						Pen.Dispose();

						// Clicking back on the first vertex closes the polygon; the duplicate
						// closing vertex is removed before storing.
						if ( hoverTexts[hoverTexts.Count - 1].Point.Equals( hoverTexts[0].Point ) ) {
							hoverTexts.RemoveAt( hoverTexts.Count - 1 );
							System.Drawing.PointF[] Points = hoverTexts.ToPointArray();
							Outlines.Add( Points );
							hoverTexts.Clear();
							OnPolygonDrawn( Outlines.Count - 1 );
						}
					}
					break;
				}

				case EditCommand.SelectRectangle:
					if ( Polygons2.Visible == false || Polygons2.Enabled == false ) {
						return;
					}
					if ( ( Index = HitRectangleShape( STemp ) ) < 0 ) {
						break;
					}
					if ( Polygons2[ Index ].Visible == false || Polygons2[ Index ].Enabled == false ) {
						break;
					}
					markHost.Add( Polygons2[ Index ] );
					this.Invalidate();
					OnRectangleSelected( Index );
					break;

				case EditCommand.SelectPolygon:
					if ( Outlines.Visible == false || Outlines.Enabled == false ) {
						return;
					}
					if ( ( Index = HitPolygonShape( STemp ) ) < 0 ) {
						break;
					}
					if ( Outlines[ Index ].Visible == false || Outlines[ Index ].Enabled == false ) {
						break;
					}
					polygonClipboard.Add( Outlines[ Index ] );
					this.Invalidate();
					OnPolygonSelected( Index );
					break;

				case EditCommand.SelectArea:
				case EditCommand.MoveArea:
				case EditCommand.CopyArea:
				case EditCommand.RemoveArea:
					// Rectangles are hit-tested before polygons; a rectangle hit ends the search.
					if ( Polygons2.Visible && Polygons2.Enabled ) {
						if ( ( Index = HitRectangleShape( STemp ) ) >= 0 && Polygons2[ Index ].Visible && Polygons2[ Index ].Enabled ) {
							markHost.Add( Polygons2[ Index ] );
							this.Invalidate();
							OnRectangleSelected( Index );
							break;
						}
					}
					if ( Outlines.Visible && Outlines.Enabled ) {
						if ( ( Index = HitPolygonShape( STemp ) ) >= 0 && Outlines[ Index ].Visible && Outlines[ Index ].Enabled ) {
							polygonClipboard.Add( Outlines[ Index ] );
							this.Invalidate();
							OnPolygonSelected( Index );
						}
					}
					break;

				case EditCommand.MoveRectangle:
				case EditCommand.CopyRectangle:
				case EditCommand.RemoveRectangle:
					if ( Polygons2.Visible == false || Polygons2.Enabled == false ) {
						return;
					}
					if ( ( Index = HitRectangleShape( STemp ) ) < 0 ) {
						break;
					}
					if ( Polygons2[ Index ].Visible == false || Polygons2[ Index ].Enabled == false ) {
						break;
					}
					markHost.Add( Polygons2[ Index ] );
					this.Invalidate();
					OnRectangleSelected( Index );
					break;

				case EditCommand.MovePolygon:
				case EditCommand.CopyPolygon:
				case EditCommand.RemovePolygon:
					if ( Outlines.Visible == false || Outlines.Enabled == false ) {
						return;
					}
					if ( ( Index = HitPolygonShape( STemp ) ) < 0 ) {
						break;
					}
					if ( Outlines[ Index ].Visible == false || Outlines[ Index ].Enabled == false ) {
						break;
					}
					polygonClipboard.Add( Outlines[ Index ] );
					this.Invalidate();
					OnPolygonSelected( Index );
					break;

				case EditCommand.DrawString:
					if ( Images.Visible == false || Images.Enabled == false ) {
						return;
					}
					if ( hoverMarkers.Count > 0 ) {
						TextAnnotation Text = hoverMarkers[ 0 ];
						Text.LeftTop = STemp;
						Text.Layer = Images.Layer;
						Images.Add( Text );
						hoverMarkers.Clear();
						OnStringDrawn( Images.Count - 1 );
					}
					break;

				case EditCommand.MoveString:
					if ( Images.Visible == false || Images.Enabled == false ) {
						return;
					}
					if ( hoverMarkers.Count == 0 ) {
						if ( ( Index = HitRotatedShape( STemp ) ) < 0 ) {
							break;
						}
						if ( Images[ Index ].Visible == false || Images[ Index ].Enabled == false ) {
							break;
						}
						this.frameHost.Add( Images[ Index ] );
						this.hoverMarkers.Add( Images[ Index ] );
						this.Invalidate();

						OnStringSelected( Index );
					} else {
						// The stored text is found by Equals in the collection so the moved item
						// is the one held there.
						for ( int i = 0 ; i < Images.Count ; i++ ) {
							if ( Images[ i ].Equals( hoverMarkers[ 0 ] ) ) {
								Images[ i ].LeftTop = STemp;
								break;
							}
						}
						hoverMarkers.Clear();
					}
					break;

				case EditCommand.CopyString:
					if ( Images.Visible == false || Images.Enabled == false ) {
						return;
					}
					if ( hoverMarkers.Count == 0 ) {
						if ( ( Index = HitRotatedShape( STemp ) ) < 0 ) {
							break;
						}
						if ( Images[ Index ].Visible == false || Images[ Index ].Enabled == false ) {
							break;
						}
						this.frameHost.Add( Images[ Index ] );
						this.hoverMarkers.Add( Images[ Index ] );
						this.Invalidate();

						OnStringSelected( Index );
					} else {
						// Copy leaves the source in hoverMarkers, so each click places another
						// clone.
						TextAnnotation Text = hoverMarkers[ 0 ].Clone();
						Text.LeftTop = STemp;
						Images.Add( Text );
					}
					break;

				case EditCommand.SelectString:
				case EditCommand.RemoveString:
					if ( Images.Visible == false || Images.Enabled == false ) {
						return;
					}
					if ( ( Index = HitRotatedShape( STemp ) ) < 0 ) {
						break;
					}
					if ( Images[ Index ].Visible == false || Images[ Index ].Enabled == false ) {
						break;
					}

					this.frameHost.Add( Images[ Index ] );
					this.Invalidate();

					OnStringSelected( Index );
					break;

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
				if ( areaZoomEnabled ) {
					anchorItems.Clear();
					changeLog.EraseFrame();
					areaZoomEnabled = false;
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
						int Count = gridClipboard.Count;
						Count += baseClipboard.Count;
						Count += leaderHost.Count;
						Count += baseLines.Count;
						Count += arrowHeadHost.Count;
						Count += circleClipboard.Count;
						Count += arcClipboard.Count;
						Count += markHost.Count;
						Count += polygonClipboard.Count;
						Count += frameHost.Count;
						Count += gridLines.Count;

						if ( Count > 0 ) {
							OnObjectSelected();
						}
					}
					break;

				case EditCommand.PMovePoint:
				case EditCommand.PCopyPoint:
					hoverTexts.Clear();
					leaderHost.Clear();
					gridLayer.EraseLine();
					this.Invalidate();
					break;

				case EditCommand.PMoveLine:
				case EditCommand.PCopyLine:
					hoverTexts.Clear();
					baseLines.Clear();
					gridLayer.EraseLine();
					this.Invalidate();
					break;

				case EditCommand.MoveString:
				case EditCommand.CopyString:
					hoverMarkers.Clear();
					frameHost.Clear();
					changeLog.EraseFrame();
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
			hoverTexts.RestrainChange = false;
			hoverLines.RestrainChange = false;
		}

	}
}
