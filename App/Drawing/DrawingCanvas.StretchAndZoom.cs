/*
 * Loads a saved layout's preferences from XML, and moves, zooms, pans and draws the canvas's
 * shapes. LoadLayout reads the file into a DataSet, checks the product name if asked, copies the
 * title, author and notes fields, and returns the key/value rows as a fresh table. TranslateShapes
 * shifts every point that exactly matches an entry of Vertices across each visible, enabled layer.
 * ZoomAt and Pan change the extents and view offset and then repaint. DrawAll sets the quality and
 * paints the layers in a fixed order.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace App.Drawing
{
	/// <summary>
	/// ユーザー定義コントロールに対応する PictureBox のクラスです。
	/// </summary>
	public partial class DrawingCanvas : PictureBox
	{
		#region ○ メソッド

		// ************************************************************
		/// <summary>
		/// ファイルパスからプリファレンスを取得します。
		/// </summary>
		/// <param name="fileName">ファイルパスを指定します。</param>
		/// <returns>プリファレンスが返されます。</returns>
		// ************************************************************
		public DataChangedHashtable LoadLayout(string fileName)
		{
			DataSet dataSet = new DataSet("Preferences");
			// These are declared outside the try so the finally block can still close them when
			// reading fails before the explicit Close calls.
			FileStream fileStream = null;
			XmlTextReader xml = null;

			try
			{
				DataChangedHashtable preferences = new DataChangedHashtable();
				fileStream = new FileStream(fileName, FileMode.Open);
				xml = new XmlTextReader(fileStream);
				// With no resolver, the reader does not fetch external entities or DTDs named in
				// the file.
				xml.XmlResolver = null;
				// The schema is optional: when it is present, columns get their declared types,
				// and otherwise ReadXml infers them from the data.
				string fileName2 = Application.StartupPath + "\\Preferences.xsd";
				if (File.Exists(fileName2))
					dataSet.ReadXmlSchema(fileName2);
				dataSet.ReadXml(xml);
				// The reader and stream are closed as soon as the data is read; the finally block
				// closes the reader again only if its ReadState is not already Closed.
				xml.Close();
				fileStream.Close();

				// プリファレンス
				if (dataSet.Tables.Contains("プリファレンス"))
				{

					// プロダクト
					if (checkApplicationName)
					{
						// Only the first row is read, so an empty table throws here, and that
						// error is wrapped by the catch like any other.
						if (dataSet.Tables["プリファレンス"].Rows[0]["プロダクト"].ToString() !=
											Application.ProductName)
							throw new ApplicationException("ファイルの種類が間違っています");
					}

					// 識別子
					if (dataSet.Tables["プリファレンス"].Columns.Contains("識別子"))
						FileTitle = dataSet.Tables["プリファレンス"].Rows[0]["識別子"].ToString();

					// フォルダ名
					if (dataSet.Tables["プリファレンス"].Columns.Contains("フォルダ名"))
						FileAuthor = dataSet.Tables["プリファレンス"].Rows[0]["フォルダ名"].ToString();

					// ファイル名
					if (dataSet.Tables["プリファレンス"].Columns.Contains("ファイル名"))
						FileNotes = dataSet.Tables["プリファレンス"].Rows[0]["ファイル名"].ToString();
				}
				else
					throw new ArgumentException(
							"プリファレンスのテーブルが存在しません");

				// プリファレンスリスト
				if (dataSet.Tables.Contains("プリファレンスリスト"))
				{
					// Each row adds its キー value as a key and its 値 value as the value, in row
					// order.
					DataTable dataTable = dataSet.Tables["プリファレンスリスト"];
					for (int i = 0; i < dataTable.Rows.Count; ++i)
						preferences.Add(dataTable.Rows[i]["キー"], dataTable.Rows[i]["値"]);
					dataTable.Dispose();
				}
				return preferences;
			}
			catch (Exception ex)
			{
				// Every failure, including a wrong product, a missing table or a missing file, is
				// rethrown as an ApplicationException with the original kept as the inner
				// exception and ClassName appended to the message.
				string message = ex.Message + "\r\n入力パラメータ：\r\n" + ClassName + "\r\n";
				throw new ApplicationException(message, ex);
			}
			finally
			{
				if (dataSet != null)
					dataSet.Dispose();
				if (xml != null)
					if (xml.ReadState != ReadState.Closed)
						xml.Close();
				if (fileStream != null)
					fileStream.Close();
			}
		}

		// ************************************************************
		/// <summary>
		/// 位置を移動させます。
		/// </summary>
		/// <param name="dX">X軸の移動量を指定します。</param>
		/// <param name="dY">Y軸の移動量を指定します。</param>
		// ************************************************************
		public void TranslateShapes(float dX, float dY)
		{
			// A zero move returns at once, so the vertices are not sorted and no shape is touched.
			if (dX == 0 && dY == 0) return;
			// Sort reorders the Vertices list in place, so callers see it ordered by distance
			// along the move.
			if (Vertices.Count != 0)
			{
				// The vertices furthest along the move go first, so a moved point never lands on a
				// vertex still to come and is moved twice.
				Vertices.Sort((a, b) => (b.X * dX + b.Y * dY).CompareTo(a.X * dX + a.Y * dY));
				// For example, with dX = 1 and dY = 0, vertices (0,0) and (5,0) score 0 and 5, so
				// (5,0) moves first to (6,0), and (0,0) then moves to (1,0) without meeting a
				// point that has already moved.
				for (int i = 0; i < Vertices.Count; ++i)
				{
					// Points are matched by exact float equality, so a shape point that differs
					// even slightly from the vertex is left where it is.
					PointF point = Vertices[i];

					// Both the layer and the item must be Visible and Enabled; hidden or disabled
					// shapes keep their positions.
					if (gridLineLayer.Visible && gridLineLayer.Enabled)
					{
						for (int j = 0; j < gridLineLayer.Count; ++j)
						{
							LineAnnotation annotation = gridLineLayer[j];
							if (annotation.Visible && annotation.Enabled)
							{

								// 始点
								if (annotation.Start.Equals(point))
									annotation.Start = new PointF(annotation.Start.X + dX,
											annotation.Start.Y + dY);

								// 終点
								if (annotation.End.Equals(point))
									annotation.End = new PointF(annotation.End.X + dX,
											annotation.End.Y + dY);
							}
						}
					}

					if (baseLineLayer.Visible && baseLineLayer.Enabled)
					{
						for (int j = 0; j < baseLineLayer.Count; ++j)
						{
							LineAnnotation label = baseLineLayer[j];
							if (label.Visible)
							{
								if (label.Enabled && label.Enabled)
								{

									// 始点
									if (label.Start.Equals(point))
										label.Start = new PointF(
												label.Start.X + dX,
												label.Start.Y + dY);

									// 終点
									if (label.End.Equals(point))
										label.End = new PointF(
												label.End.X + dX,
												label.End.Y + dY);
								}
							}
						}
					}

					if (pointLayer.Visible && pointLayer.Enabled)
					{
						for (int j = 0; j < pointLayer.Count; ++j)
						{
							PointItem marker = pointLayer[j];
							if (marker.Visible)
							{
								if (marker.Enabled && marker.Enabled)
								{
									if (marker.Point.Equals(point))
										marker.Point = new PointF(
												marker.X + dX, marker.Y + dY);
								}
							}
						}
					}

					// 直線
					if (lineLayer.Visible && lineLayer.Enabled)
					{
						for (int j = 0; j < lineLayer.Count; ++j)
						{
							LineAnnotation line = lineLayer[j];
							if (line.Visible)
							{
								if (line.Enabled && line.Enabled)
								{

									// 始点
									if (line.Start.Equals(point))
										line.Start = new PointF(
												line.Start.X + dX,
												line.Start.Y + dY);

									// 終点
									if (line.End.Equals(point))
										line.End = new PointF(
												line.End.X + dX, line.End.Y + dY);
								}
							}
						}
					}

					if (polylineLayer.Visible && polylineLayer.Enabled)
					{
						for (int j = 0; j < polylineLayer.Count; ++j)
						{
							Polyline polyline = polylineLayer[j];
							if (polyline.Visible)
							{
								if (polyline.Enabled && polyline.Enabled)
								{
									// Points is the shape's own array, shared by the undo snapshots; a copy goes in
									// first, so the change is raised and the snapshot keeps the old vertices.
									if (Array.IndexOf(polyline.Points, point) >= 0)
										polyline.Points = (PointF[])polyline.Points.Clone();
									// Every element equal to the vertex is moved, so a polyline
									// that repeats that point moves all copies together.
									for (int k = 0; k < polyline.Points.Length; ++k)
									{
										if (polyline.Points[k].Equals(point))
											polyline.Points[k] = new PointF(
													polyline.Points[k].X + dX,
													polyline.Points[k].Y + dY);
									}
								}
							}
						}
					}

					// 円
					if (circleLayer.Visible && circleLayer.Enabled)
					{
						for (int j = 0; j < circleLayer.Count; ++j)
						{
							Circle circle = circleLayer[j];
							if (circle.Visible)
							{
								if (circle.Enabled && circle.Enabled)
								{
									// Only the center is stored here, so moving it carries the
									// whole circle and leaves its radius unchanged.
									if (circle.Center.Equals(point))
										circle.Center = new PointF(
												circle.Center.X + dX, circle.Center.Y + dY);
								}
							}
						}
					}

					if (arcLayer.Visible && arcLayer.Enabled)
					{
						for (int j = 0; j < arcLayer.Count; ++j)
						{
							ArcShape arc = arcLayer[j];
							if (arc.Visible)
							{
								if (arc.Enabled && arc.Enabled)
								{
									// Start and end move together with the center, so the arc
									// shifts rigidly rather than being reshaped.
									if (arc.Center.Equals(point))
									{
										arc.Center = new PointF(
											arc.Center.X + dX, arc.Center.Y + dY);
										arc.Start = new PointF(
											arc.StartX + dX, arc.StartY + dY);
										arc.End = new PointF(
											arc.EndX + dX, arc.EndY + dY);
									}
								}
							}
						}
					}

					if (rectangleLayer.Visible && rectangleLayer.Enabled)
					{
						for (int j = 0; j < rectangleLayer.Count; ++j)
						{
							AnnotationBox box = rectangleLayer[j];
							if (box.Visible)
							{
								if (box.Enabled && box.Enabled)
								{
									// The corners are 0 left-top, 1 left-bottom, 2 right-bottom
									// and 3 right-top, as the edge formulas below read them.
									PointF[] corners = box.Points;
									for (int k = 0; k < corners.Length; ++k)
									{
										if (corners[k].Equals(point))
											corners[k] = new PointF(
													corners[k].X + dX,
													corners[k].Y + dY);
									}
									// Points is a copy, so the moved corners are put back as the box's edges.
									if (Array.IndexOf(box.Points, point) >= 0)
									{
										// For example, corners (0,10), (0,0), (5,0), (5,10) with
										// (5,10) moved by (2,0) give left 0, top 10, width
										// max(5,7) - 0 = 7 and height 10 - 0 = 10.
										float left = Math.Min(corners[0].X, corners[1].X);
										float top = Math.Max(corners[0].Y, corners[3].Y);
										box.Rectangle = new RectangleF(left, top,
												Math.Max(corners[2].X, corners[3].X) - left,
												top - Math.Min(corners[1].Y, corners[2].Y));
									}
								}
							}
						}
					}

					if (polygonLayer.Visible && polygonLayer.Enabled)
					{
						for (int j = 0; j < polygonLayer.Count; ++j)
						{
							Polygon polygon = polygonLayer[j];
							if (polygon.Visible)
							{
								if (polygon.Enabled && polygon.Enabled)
								{
									if (Array.IndexOf(polygon.Points, point) >= 0)
										polygon.Points = (PointF[])polygon.Points.Clone();
									for (int k = 0; k < polygon.Points.Length; ++k)
									{
										if (polygon.Points[k].Equals(point))
											polygon.Points[k] = new PointF(
													polygon.Points[k].X + dX,
													polygon.Points[k].Y + dY);
									}
								}
							}
						}
					}

					if (stringLayer.Visible && stringLayer.Enabled)
					{
						for (int j = 0; j < stringLayer.Count; ++j)
						{
							TextAnnotation text = stringLayer[j];
							if (text.Visible && text.Enabled)
							{
								if (text.LeftTop.Equals(point))
									text.LeftTop = new PointF(
											text.LeftTop.X + dX, text.LeftTop.Y + dY);
							}
						}
					}

					if (Dimensions.Visible && Dimensions.Enabled)
					{
						for (int j = 0; j < Dimensions.Count; ++j)
						{
							LineAnnotation2 dimension = Dimensions[j];
							if (dimension.Visible && dimension.Enabled)
							{
								// The flag ensures the label text is rebuilt only when at least
								// one end moved.
								bool flag = false;

								// 始点
								if (dimension.Start.Equals(point))
								{
									dimension.Start = new PointF(
											dimension.Start.X + dX,
											dimension.Start.Y + dY);
									flag = true;
								}

								// 終点
								if (dimension.End.Equals(point))
								{
									dimension.End = new PointF(
											dimension.End.X + dX,
											dimension.End.Y + dY);
									flag = true;
								}
								// The text shows the new Start to End distance, formatted with the
								// dimension's own Format string.
								if (flag)
									dimension.Text = Distance(
											dimension.Start, dimension.End).ToString(
											dimension.Format);
							}
						}
					}
				}
			}
		}

		// ************************************************************
		/// <summary>
		/// 描ける領域の左上隅のイメージ位置を移動させます。
		/// </summary>
		/// <param name="pt">点を指定します。</param>
		/// <param name="scaleChange">スケール変更値を指定します。</param>
		// ************************************************************
		public void ZoomAt(Point pt, float scaleChange)
		{
			// A zero change would divide by zero below, so it is ignored.
			if (scaleChange != 0)
			{
				// A change of exactly 1 resets the view to its home extents and base offsets
				// instead of leaving the zoom as it is.
				if (scaleChange == 1)
				{
					xMax = homeXMax;
					yMax = homeYMax;
					viewOffsetX = BaseOffsetX;
					viewOffsetY = BaseOffsetY;
					ScaleFactor = 1;
				}
				else
				{
					// The model point under pt is captured before the extents change, because the
					// conversion depends on the current view.
					PointF image = ToModelPoint(pt);
					// A value above 1 shrinks the visible extent and so zooms in; for example,
					// xMax 100 with scaleChange 2 becomes 50.
					xMax /= scaleChange;
					yMax /= scaleChange;
					// xMax is held between 0.1 and 10000000 model units.
					if (xMax < 0.1f)
						xMax = 0.1f;
					if (xMax > 10000000)
						xMax = 10000000;
					// Half the drawable size, without margins, is converted with the new extents
					// and subtracted, so the zoom point is placed at the center of the drawing
					// area.
					viewOffsetX = image.X - ToModelLength(Width - MarginLeft - MarginRight) / 2f;
					viewOffsetY = image.Y - ToModelLength(Height - MarginTop - MarginBottom) / 2f;
					// The scale is measured against the home extent: homeXMax 100 and xMax 50 give
					// 2, and a second zoom by 2 gives 4.
					ScaleFactor = homeXMax / xMax;
				}
				Refresh();
			}
		}

		// ************************************************************
		/// <summary>
		/// 描ける領域の左上隅の位置を移動させます。
		/// </summary>
		/// <param name="dX">X軸の移動量を指定します。</param>
		/// <param name="dY">Y軸の移動量を指定します。</param>
		// ************************************************************
		public void Pan(float dX, float dY)
		{
			// The offsets move by the given amounts in the same units as viewOffsetX and
			// viewOffsetY, with no limit, and the control then repaints.
			viewOffsetX += dX;
			viewOffsetY += dY;
			Refresh();
		}

		// ************************************************************
		/// <summary>
		/// 描画を行います。
		/// </summary>
		/// <param name="graphics">描くためのグラフィックオブジェクトを指定します。</param>
		// ************************************************************
		public void DrawAll(Graphics graphics)
		{
			// Any quality other than Default turns on antialiasing for both shapes and text.
			if (renderQuality == RenderQuality.Default)
			{
				graphics.SmoothingMode = SmoothingMode.Default;
				graphics.TextRenderingHint = TextRenderingHint.SystemDefault;
			}
			else
			{
				graphics.SmoothingMode = SmoothingMode.AntiAlias;
				graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
			}

			// Each layer paints over the ones before it, so grid lines lie at the bottom and
			// strings are drawn last, on top.
			DrawGridLines(graphics);
			DrawLines(graphics);
			DrawPolygons(graphics);
			DrawBaseLines(graphics);
			DrawCircles(graphics);
			DrawArcs(graphics);
			DrawPolylines(graphics);
			DrawRectangles(graphics);
			DrawPoints(graphics);
			DrawDimensions(graphics);
			DrawStrings(graphics);
		}
		#endregion
	}
}
