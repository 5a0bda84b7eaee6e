/*
 * Finds which drawn element lies under a given position: three methods return the index of the
 * nearest marker, grid line or base line, and a fourth returns the nearest line element across
 * several layers. All four keep the same rules: an element counts only when its layer and the
 * element itself are visible and enabled and its distance is strictly below the shared
 * hitTolerance, and the closest such element wins. The three index searches make a second pass so
 * that a highlighted item can win a tie. The combined search has no such pass and carries one
 * running minimum through every layer it visits.
 */
using System.Drawing;
using System.Windows.Forms;

namespace App.Drawing {
    /// <summary>
    /// Picture box that hit-tests the elements drawn on it.
    /// </summary>
    public partial class DrawingCanvas : PictureBox {
        /// <summary>
        /// Returns the index of the nearest visible and enabled marker within the hit tolerance, or -1.
        /// </summary>
        private int FindNearestPointIndex(PointF point) {
            // The result stays -1 when the layer is hidden or disabled, when it is empty, or when
            // no item is within tolerance.
            int index = -1;
            if(pointLayer.Visible) {
                if(pointLayer.Enabled) {
                    // hasHighlight is set for any visible, enabled, highlighted item, even one
                    // outside the tolerance; it only decides whether the second pass runs, not
                    // which index is returned.
                    bool hasHighlight = false;
                    // Starting at float.MaxValue means the first item within tolerance always
                    // replaces it.
                    float minDistance = float.MaxValue;
                    for(int i = 0; i < pointLayer.Count; i++) {
                        var item = pointLayer[i];
                        if(item.Visible) {
                            if(item.Enabled) {
                                if(item.HighLight) {
                                    hasHighlight = true;
                                }
                                float distance = Distance(point, item.Point);
                                // The test is strict, so an item exactly hitTolerance away is a
                                // miss.
                                if(distance < hitTolerance) {
                                    // Because this is strict, equal distances keep the lower index
                                    // in this pass: items 2 and 4 both at 1.5 leave index 2.
                                    if(distance < minDistance) {
                                        minDistance = distance;
                                        index = i;
                                    }
                                }
                            }
                        }
                    }
                    //a highlighted item at the same distance takes precedence
                    if(hasHighlight) {
                        // Example: item 0 is plain at 2.0, and items 3 and 5 are highlighted at
                        // 2.0. The first pass picks 0, and this pass overwrites it with 3 and then
                        // 5, so the last highlighted item at the minimum wins.
                        for(int i = 0; i < pointLayer.Count; i++) {
                            var item = pointLayer[i];
                            if(item.Visible) {
                                if(item.Enabled) {
                                    if(item.HighLight) {
                                        float distance = Distance(point, item.Point);
                                        // The comparison is exact, so an item matches only when
                                        // its recomputed distance equals the stored minimum. That
                                        // minimum came from a hit within tolerance, so no
                                        // tolerance check is needed here.
                                        if(distance == minDistance) {
                                            index = i;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The index refers to pointLayer, so the caller must read it against that same layer.
            return index;
        }
        /// <summary>
        /// Returns the index of the nearest visible and enabled line within the hit tolerance, or -1.
        /// </summary>
        private int FindNearestGridLineIndex(PointF point) {
            // Follows the same two-pass rules as the marker search, applied to gridLineLayer and
            // measured with DistanceToSegment instead of a point distance.
            int index = -1;
            if(gridLineLayer.Visible) {
                if(gridLineLayer.Enabled) {
                    bool hasHighlight = false;
                    float minDistance = float.MaxValue;
                    for(int i = 0; i < gridLineLayer.Count; i++) {
                        var item = gridLineLayer[i];
                        if(item.Visible) {
                            if(item.Enabled) {
                                if(item.HighLight) {
                                    hasHighlight = true;
                                }
                                // The distance is measured to the line segment, so a point beyond
                                // an end is presumably measured to that end, depending on
                                // DistanceToSegment.
                                float distance = DistanceToSegment(point, item);
                                if(distance < hitTolerance) {
                                    if(distance < minDistance) {
                                        minDistance = distance;
                                        index = i;
                                    }
                                }
                            }
                        }
                    }
                    //a highlighted item at the same distance takes precedence
                    if(hasHighlight) {
                        // The last highlighted line at exactly the minimum distance replaces a
                        // plain line chosen in the first pass.
                        for(int i = 0; i < gridLineLayer.Count; i++) {
                            var item = gridLineLayer[i];
                            if(item.Visible) {
                                if(item.Enabled) {
                                    if(item.HighLight) {
                                        float distance = DistanceToSegment(point, item);
                                        // The value is recomputed with the same call and arguments
                                        // as in the first pass, which is what allows the exact
                                        // comparison to match.
                                        if(distance == minDistance) {
                                            index = i;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The index is into gridLineLayer, or -1 if no line was hit.
            return index;
        }
        /// <summary>
        /// Returns the index of the nearest visible and enabled label line within the hit tolerance, or -1.
        /// </summary>
        private int FindNearestBaseLineIndex(PointF point) {
            // Follows the same two-pass rules as the grid line search, applied to baseLineLayer.
            int index = -1;
            if(baseLineLayer.Visible) {
                if(baseLineLayer.Enabled) {
                    bool hasHighlight = false;
                    float minDistance = float.MaxValue;
                    for(int i = 0; i < baseLineLayer.Count; i++) {
                        var item = baseLineLayer[i];
                        if(item.Visible) {
                            if(item.Enabled) {
                                if(item.HighLight) {
                                    hasHighlight = true;
                                }
                                // Only items strictly inside the tolerance can set minDistance, so
                                // it stays float.MaxValue when nothing is hit.
                                float distance = DistanceToSegment(point, item);
                                if(distance < hitTolerance) {
                                    if(distance < minDistance) {
                                        minDistance = distance;
                                        index = i;
                                    }
                                }
                            }
                        }
                    }
                    //a highlighted item at the same distance takes precedence
                    if(hasHighlight) {
                        for(int i = 0; i < baseLineLayer.Count; i++) {
                            var item = baseLineLayer[i];
                            if(item.Visible) {
                                if(item.Enabled) {
                                    if(item.HighLight) {
                                        float distance = DistanceToSegment(point, item);
                                        // A match here replaces the first pass's choice only for a
                                        // highlighted item at exactly the minimum distance.
                                        if(distance == minDistance) {
                                            index = i;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The index is into baseLineLayer, or -1.
            return index;
        }
        /// <summary>
        /// Returns the nearest line element within the hit tolerance, or null.
        /// </summary>
        /// <param name="point">Position to test.</param>
        /// <param name="includeLabels">Whether base lines are tested.</param>
        /// <param name="includeLines">Whether grid lines are tested.</param>
        /// <param name="includeShapes">Whether polylines, polygons, rectangles and dimensions are tested.</param>
        /// <returns>The nearest element.</returns>
        private LineAnnotation HitTestNearestElement(PointF point, bool includeLabels, bool includeLines, bool includeShapes) {
            // This method has no highlight pass. Across all groups, a tie keeps whichever item was
            // found first, so the order of the groups below sets their priority: lines, then
            // base lines, then grid lines, then polylines, polygons, rectangles and dimensions.
            float minDistance = float.MaxValue;
            // nearest and minDistance are shared by every group below, so a later group replaces
            // the current choice only with an item that is strictly closer.
            LineAnnotation nearest = null;
            // Lines are always tested, whatever the include flags say.
            if(lineLayer.Visible) {
                if(lineLayer.Enabled) {
                    for(int i = 0; i < lineLayer.Count; i++) {
                        var item = lineLayer[i];
                        if(item.Visible) {
                            if(item.Enabled) {
                                // Inside this group, equal distances keep the lower index because
                                // the comparison below is strict.
                                var distance = DistanceToSegment(point, item);
                                if(distance < hitTolerance) {
                                    if(distance < minDistance) {
                                        minDistance = distance;
                                        nearest = item;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // includeLabels only decides whether base lines are tried. The layer's own Visible and
            // Enabled flags still apply when it is true.
            if(includeLabels) {
                if(baseLineLayer.Visible) {
                    if(baseLineLayer.Enabled) {
                        for(int i = 0; i < baseLineLayer.Count; i++) {
                            var item = baseLineLayer[i];
                            if(item.Visible) {
                                if(item.Enabled) {
                                    var distance = DistanceToSegment(point, item);
                                    if(distance < hitTolerance) {
                                        if(distance < minDistance) {
                                            minDistance = distance;
                                            nearest = item;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Example: a line at 3.0 and a grid line at 3.0 return the line, but a grid line at
            // 2.5 replaces it.
            if(includeLines) {
                if(gridLineLayer.Visible) {
                    if(gridLineLayer.Enabled) {
                        for(int i = 0; i < gridLineLayer.Count; i++) {
                            var item = gridLineLayer[i];
                            if(item.Visible) {
                                if(item.Enabled) {
                                    var distance = DistanceToSegment(point, item);
                                    if(distance < hitTolerance) {
                                        if(distance < minDistance) {
                                            minDistance = distance;
                                            nearest = item;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // With includeShapes false, the result can come only from lines, base lines and grid
            // lines, and the shape and dimension layers are never read.
            if(!includeShapes) {
                return nearest;
            }
            if(polylineLayer.Visible) {
                if(polylineLayer.Enabled) {
                    for(int i = 0; i < polylineLayer.Count; i++) {
                        // Only the polyline layer's flags and each line's own flags are
                        // checked. An individual polyline has no visibility check of its own here.
                        for(int j = 0; j < polylineLayer[i].Lines.Length; j++) {
                            // Each polyline contributes its individual segments, and the segment
                            // itself is returned rather than the polyline that owns it.
                            var item = polylineLayer[i].Lines[j];
                            if(item.Visible) {
                                if(item.Enabled) {
                                    var distance = DistanceToSegment(point, item);
                                    if(distance < hitTolerance) {
                                        if(distance < minDistance) {
                                            minDistance = distance;
                                            nearest = item;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if(polygonLayer.Visible) {
                if(polygonLayer.Enabled) {
                    for(int i = 0; i < polygonLayer.Count; i++) {
                        // Polygon sides are tested one by one. As with polylines, only the layer's
                        // flags and each side's own flags are checked, not the polygon's.
                        for(int j = 0; j < polygonLayer[i].Side.Length; j++) {
                            var item = polygonLayer[i].Side[j];
                            if(item.Visible) {
                                if(item.Enabled) {
                                    var distance = DistanceToSegment(point, item);
                                    if(distance < hitTolerance) {
                                        if(distance < minDistance) {
                                            minDistance = distance;
                                            nearest = item;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if(rectangleLayer.Visible) {
                if(rectangleLayer.Enabled) {
                    for(int i = 0; i < rectangleLayer.Count; i++) {
                        // Rectangle sides follow the same rules as polygon sides: the rectangle's
                        // own flags are not checked, only the side's.
                        for(int j = 0; j < rectangleLayer[i].Side.Length; j++) {
                            var item = rectangleLayer[i].Side[j];
                            if(item.Visible) {
                                if(item.Enabled) {
                                    float distance = DistanceToSegment(point, item);
                                    if(distance < hitTolerance) {
                                        if(distance < minDistance) {
                                            minDistance = distance;
                                            nearest = item;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if(dimensions.Visible) {
                if(dimensions.Enabled) {
                    for(int i = 0; i < dimensions.Count; i++) {
                        // Dimensions are filtered by their own Visible and Enabled flags. Their
                        // legs' flags are not checked, unlike the sides of the shapes above.
                        if(dimensions[i].Visible) {
                            if(dimensions[i].Enabled) {
                                var leg1 = dimensions[i].DimLeg1;
                                // Only the two legs of a dimension are hit-tested, and the leg
                                // that was hit is returned rather than the dimension.
                                var distance = DistanceToSegment(point, leg1);
                                if(distance < hitTolerance) {
                                    if(distance < minDistance) {
                                        minDistance = distance;
                                        nearest = leg1;
                                    }
                                }
                                var leg2 = dimensions[i].DimLeg2;
                                // distance is reused for the second leg. It must be strictly
                                // closer than leg1 and any earlier hit, so when both legs are at
                                // the same distance, leg1 is kept.
                                distance = DistanceToSegment(point, leg2);
                                if(distance < hitTolerance) {
                                    if(distance < minDistance) {
                                        minDistance = distance;
                                        nearest = leg2;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The result is null when nothing in the tested groups lies within hitTolerance.
            return nearest;
        }
    }
}
