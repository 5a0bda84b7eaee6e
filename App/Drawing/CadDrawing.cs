/*
 * Stores a CAD drawing as five DataTables (lines, circles, arcs, texts, dimensions), which
 * CreateTables builds in the constructor and the Add overloads fill one row at a time. Per-table
 * counters fill the first Int32 column. The Rotate and Mirror methods rewrite coordinates, angles
 * and label placements in the rows in place. The MirrorInto methods run those rewrites on a
 * scratch copy of another drawing and append the results to it. ExportDrawing loads an input file
 * through DxfReader, adds every row as an entity and writes the output file. PopulateModel turns
 * line, circle and arc rows into shapes on a DrawingCanvas, and both wrap any failure in an
 * ApplicationException.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;

namespace App.Drawing
{
    public class CadDrawing: IDisposable
    {
        /// <summary>
        /// Returned by ClassName and joined into the wrapped exception messages of ExportDrawing
        /// and PopulateModel; nothing in this class assigns it after initialization.
        /// </summary>
        private string className = "";

        /// <summary>
        /// The constructor creates all five tables through CreateTables and no method replaces
        /// them, so the Add, Rotate, Mirror and export methods use them without null checks. The
        /// table getters return these same live tables, so a caller editing LineTable changes this
        /// drawing directly.
        /// </summary>
        private DataTable lineTable = null;
        private DataTable circleTable = null;
        private DataTable arcTable = null;
        private DataTable textTable = null;
        private DataTable dimensionTable = null;

        /// <summary>
        /// Read only by ExportDrawing, where it decides whether text and dimension heights are
        /// divided by 1.2 (AutoCad) and whether text gets a narrower width factor (DynaCad).
        /// </summary>
        private CadFormat cadSystem = CadFormat.AutoCad;
        /// <summary>
        /// Copied onto the DxfReader's Scale in ExportDrawing; no method here multiplies stored
        /// coordinates by it.
        /// </summary>
        private float scale = 50;

        private string textStyle = StringDecoder.Decode( "7źȵ" );
        private float textHeight = 4;
        private string dimensionStyle = "";
        private float dimensionTextHeight = 4;
        /// <summary>
        /// Handed to the reader in ExportDrawing. The reader's copy then becomes the offset for
        /// dimension rows whose Offset column was left DBNull by the AddDimension overload that
        /// takes no offset.
        /// </summary>
        private float dimensionOffset = 0;
        private float dimensionExtLength = 8;
        private bool dimensionUseText = false;

        /// <summary>
        /// Per-table counters used by the Add overloads that number rows themselves; the
        /// post-increment gives the first row 0, the next 1, and so on. The overloads taking an
        /// explicit id and ImportFrom never advance them, and ClearAll never resets them, so ids
        /// within a table can repeat or skip.
        /// </summary>
        private int lineId = 0;
        private int circleId = 0;
        private int arcId = 0;
        private int textId = 0;
        private int dimensionId = 0;

        /// <summary>
        /// PopulateModel uses defaultColor for any row whose Color is DBNull and assigns lineWidth
        /// as the Width of every line, circle and arc it builds.
        /// </summary>
        private Color defaultColor = Color.Black;
        private float lineWidth = 1;

        /// <summary>
        /// Building the tables here is what lets every other member assume the five tables and
        /// their columns exist.
        /// </summary>
        public CadDrawing()
        {
            CreateTables();
        }

        /// <summary>
        /// Disposes each of the five tables; the MirrorInto methods rely on this to release their
        /// scratch drawings.
        /// </summary>
        public void Dispose()
        {
            if( lineTable != null ) lineTable.Dispose();
            if( circleTable != null ) circleTable.Dispose();
            if( arcTable != null ) arcTable.Dispose();
            if( textTable != null ) textTable.Dispose();
            if( dimensionTable != null ) dimensionTable.Dispose();
        }

        public string ClassName { get { return className; } }

        public CadFormat CadSystem { get { return cadSystem; } set { cadSystem = value; } }

        public float Scale { get { return scale; } set { scale = value; } }

        public string TextStyle { get { return textStyle; } set { textStyle = value; } }

        public float TextHeight { get { return textHeight; } set { textHeight = value; } }

        public string DimensionStyle { get { return dimensionStyle; } set { dimensionStyle = value; } }

        public float DimensionTextHeight { get { return dimensionTextHeight; } set { dimensionTextHeight = value; } }

        public float DimensionOffset { get { return dimensionOffset; } set { dimensionOffset = value; } }

        public float DimensionExtLength { get { return dimensionExtLength; } set { dimensionExtLength = value; } }

        public bool DimensionUseText { get { return dimensionUseText; } set { dimensionUseText = value; } }

        /// <summary>
        /// Returns the live table, not a copy, so ImportFrom and the MirrorInto methods can read
        /// another drawing's rows and append to its tables through these getters.
        /// </summary>
        public DataTable LineTable { get { return lineTable; } }

        public DataTable CircleTable { get { return circleTable; } }

        public DataTable ArcTable { get { return arcTable; } }

        public DataTable TextTable { get { return textTable; } }

        public DataTable DimensionTable { get { return dimensionTable; } }

        /// <summary>
        /// Removes rows only: the column schemas stay, and the id counters keep counting. After
        /// three auto-numbered lines (ids 0, 1, 2) and a ClearAll, the next auto-numbered line
        /// still gets id 3.
        /// </summary>
        public void ClearAll()
        {
            lineTable.Clear();
            circleTable.Clear();
            arcTable.Clear();
            textTable.Clear();
            dimensionTable.Clear();
        }

        /// <summary>
        /// Appends copies of every row of each of the source's five tables to the matching table
        /// here. DataTable.ImportRow copies values by column name into this table's schema, which
        /// matches because both drawings are built by CreateTables. Ids are copied unchanged, and
        /// this drawing's counters are not advanced.
        /// </summary>
        public void ImportFrom( CadDrawing source )
        {
            int n;
            n = 0;
            // Rows.Count is read again on each pass, and each row is imported by index in order,
            // so row order is kept.
            while( n < source.LineTable.Rows.Count ) { lineTable.ImportRow( source.LineTable.Rows[n] ); n++; }
            n = 0;
            while( n < source.CircleTable.Rows.Count ) { circleTable.ImportRow( source.CircleTable.Rows[n] ); n++; }
            n = 0;
            while( n < source.ArcTable.Rows.Count ) { arcTable.ImportRow( source.ArcTable.Rows[n] ); n++; }
            n = 0;
            while( n < source.TextTable.Rows.Count ) { textTable.ImportRow( source.TextTable.Rows[n] ); n++; }
            n = 0;
            while( n < source.DimensionTable.Rows.Count ) { dimensionTable.ImportRow( source.DimensionTable.Rows[n] ); n++; }
        }

        /// <summary>
        /// Auto-numbered line with an explicit Color. ExportDrawing and PopulateModel check Color
        /// for DBNull to choose between an explicit colour and a default, so the three overloads
        /// differ in outcome, not just in signature.
        /// </summary>
        public void AddLine( string layer, string style, int color, PointF start, PointF end )
        {
            DataRow row = lineTable.NewRow();
            // Post-increment: the row gets the current counter value and the counter moves on, so
            // ids follow insertion order within this drawing.
            row[StringDecoder.Decode( "BŜɋͅ" )] = lineId++;
            row["Layer"] = layer;
            row["Style"] = style;
            row["Color"] = color;
            row[StringDecoder.Decode( "BŜɚ̰" )] = start.X;
            row[StringDecoder.Decode( "BŜɛ̰" )] = start.Y;
            row[StringDecoder.Decode( "BŜɚ̳" )] = end.X;
            row[StringDecoder.Decode( "BŜɛ̳" )] = end.Y;
            lineTable.Rows.Add( row );
        }
        /// <summary>
        /// Takes the id from the caller and leaves the counter alone. Color is not set and stays
        /// DBNull, so export uses the reader's colourless AddLine and PopulateModel uses
        /// defaultColor.
        /// </summary>
        public void AddLine( int id, string layer, string style, PointF start, PointF end )
        {
            DataRow row = lineTable.NewRow();
            row[StringDecoder.Decode( "BŜɋͅ" )] = id;
            row["Layer"] = layer;
            row["Style"] = style;
            row[StringDecoder.Decode( "BŜɚ̰" )] = start.X;
            row[StringDecoder.Decode( "BŜɛ̰" )] = start.Y;
            row[StringDecoder.Decode( "BŜɚ̳" )] = end.X;
            row[StringDecoder.Decode( "BŜɛ̳" )] = end.Y;
            lineTable.Rows.Add( row );
        }
        /// <summary>
        /// Same as the coloured overload except that Color stays DBNull, which later selects the
        /// default-colour paths.
        /// </summary>
        public void AddLine( string layer, string style, PointF start, PointF end )
        {
            DataRow row = lineTable.NewRow();
            row[StringDecoder.Decode( "BŜɋͅ" )] = lineId++;
            row["Layer"] = layer;
            row["Style"] = style;
            row[StringDecoder.Decode( "BŜɚ̰" )] = start.X;
            row[StringDecoder.Decode( "BŜɛ̰" )] = start.Y;
            row[StringDecoder.Decode( "BŜɚ̳" )] = end.X;
            row[StringDecoder.Decode( "BŜɛ̳" )] = end.Y;
            lineTable.Rows.Add( row );
        }

        /// <summary>
        /// Circle rows hold the center coordinates and radius; the coloured, explicit-id and
        /// colourless overloads follow the same rules as AddLine.
        /// </summary>
        public void AddCircle( string layer, string style, int color, PointF center, float radius )
        {
            DataRow row = circleTable.NewRow();
            row[StringDecoder.Decode( "BŜɋͅ" )] = circleId++;
            row["Layer"] = layer;
            row["Style"] = style;
            row["Color"] = color;
            row[StringDecoder.Decode( "Eŝə" )] = center.X;
            row[StringDecoder.Decode( "Eŝɘ" )] = center.Y;
            row["Radius"] = radius;
            circleTable.Rows.Add( row );
        }
        /// <summary>
        /// The caller's id goes into the first column without touching circleId, and Color stays
        /// DBNull.
        /// </summary>
        public void AddCircle( int id, string layer, string style, PointF center, float radius )
        {
            DataRow row = circleTable.NewRow();
            row[StringDecoder.Decode( "BŜɋͅ" )] = id;
            row["Layer"] = layer;
            row["Style"] = style;
            row[StringDecoder.Decode( "Eŝə" )] = center.X;
            row[StringDecoder.Decode( "Eŝɘ" )] = center.Y;
            row["Radius"] = radius;
            circleTable.Rows.Add( row );
        }
        public void AddCircle( string layer, string style, PointF center, float radius )
        {
            DataRow row = circleTable.NewRow();
            row[StringDecoder.Decode( "BŜɋͅ" )] = circleId++;
            row["Layer"] = layer;
            row["Style"] = style;
            row[StringDecoder.Decode( "Eŝə" )] = center.X;
            row[StringDecoder.Decode( "Eŝɘ" )] = center.Y;
            row["Radius"] = radius;
            circleTable.Rows.Add( row );
        }

        /// <summary>
        /// Arc rows add Angle1 and Angle2 to the circle layout, stored as given. RotateArcs and
        /// MirrorArcs treat them as degrees and bring their results back into 0 to 360.
        /// </summary>
        public void AddArc( string layer, string style, int color, PointF center, float radius, float angle1, float angle2 )
        {
            DataRow row = arcTable.NewRow();
            row[StringDecoder.Decode( "BŜɋͅ" )] = arcId++;
            row["Layer"] = layer;
            row["Style"] = style;
            row["Color"] = color;
            row[StringDecoder.Decode( "Eŝə" )] = center.X;
            row[StringDecoder.Decode( "Eŝɘ" )] = center.Y;
            row["Radius"] = radius;
            row["Angle1"] = angle1;
            row["Angle2"] = angle2;
            arcTable.Rows.Add( row );
        }
        /// <summary>
        /// The explicit-id arc overload; circleId-style rules apply: arcId is untouched and Color
        /// stays DBNull.
        /// </summary>
        public void AddArc( int id, string layer, string style, PointF center, float radius, float angle1, float angle2 )
        {
            DataRow row = arcTable.NewRow();
            row[StringDecoder.Decode( "BŜɋͅ" )] = id;
            row["Layer"] = layer;
            row["Style"] = style;
            row[StringDecoder.Decode( "Eŝə" )] = center.X;
            row[StringDecoder.Decode( "Eŝɘ" )] = center.Y;
            row["Radius"] = radius;
            row["Angle1"] = angle1;
            row["Angle2"] = angle2;
            arcTable.Rows.Add( row );
        }
        public void AddArc( string layer, string style, PointF center, float radius, float angle1, float angle2 )
        {
            DataRow row = arcTable.NewRow();
            row[StringDecoder.Decode( "BŜɋͅ" )] = arcId++;
            row["Layer"] = layer;
            row["Style"] = style;
            row[StringDecoder.Decode( "Eŝə" )] = center.X;
            row[StringDecoder.Decode( "Eŝɘ" )] = center.Y;
            row["Radius"] = radius;
            row["Angle1"] = angle1;
            row["Angle2"] = angle2;
            arcTable.Rows.Add( row );
        }

        /// <summary>
        /// The text row reuses the shared column names for other data: the text goes into Style,
        /// the height into Color, the style name into Text and the angle into Height. ExportDrawing
        /// reads these same columns back in the same roles, so any change to this mapping must be
        /// made in both places.
        /// </summary>
        public void AddText( string layer, string text, float textHeight, PointF position, string textStyle, float angle )
        {
            // The check comes before the counter is used, so a skipped text consumes no id.
            if( text == "" ) return;
            DataRow row = textTable.NewRow();
            row[StringDecoder.Decode( "BŜɋͅ" )] = textId++;
            row["Layer"] = layer;
            row["Style"] = text;
            row["Color"] = textHeight;
            row[StringDecoder.Decode( "Eŝə" )] = position.X;
            row[StringDecoder.Decode( "Eŝɘ" )] = position.Y;
            row["Text"] = textStyle;
            row["Height"] = angle;
            textTable.Rows.Add( row );
        }

        /// <summary>
        /// Dimension rows store placement and position as enum names, not numbers. ExportDrawing
        /// turns them back with Enum.Parse, and MirrorDimensions compares them as strings, so an
        /// enum member rename breaks rows already stored.
        /// </summary>
        public void AddDimension( string layer, LabelSide placement, float color, float offset, PointF start, PointF end, string text, string textStyle, float height, LabelPlacement position )
        {
            DataRow row = dimensionTable.NewRow();
            row[StringDecoder.Decode( "BŜɋͅ" )] = dimensionId++;
            row["Layer"] = layer;
            row["Style"] = placement.ToString();
            row["Color"] = color;
            // An explicit per-row offset; ExportDrawing uses it in place of the reader's
            // DimensionOffset whenever it is numeric.
            row["Offset"] = offset;
            row[StringDecoder.Decode( "BŜɚ̰" )] = start.X;
            row[StringDecoder.Decode( "BŜɛ̰" )] = start.Y;
            row[StringDecoder.Decode( "BŜɚ̳" )] = end.X;
            row[StringDecoder.Decode( "BŜɛ̳" )] = end.Y;
            row["Text"] = text;
            row["TextStyle"] = textStyle;
            row["TextHeight"] = height;
            row["TextPosition"] = position.ToString();
            dimensionTable.Rows.Add( row );
        }
        /// <summary>
        /// Leaves Offset as DBNull, which IsNumeric rejects in ExportDrawing, so such rows take the
        /// reader's DimensionOffset copied from this drawing's DimensionOffset.
        /// </summary>
        public void AddDimension( string layer, LabelSide placement, float color, PointF start, PointF end, string text, string textStyle, float height, LabelPlacement position )
        {
            DataRow row = dimensionTable.NewRow();
            row[StringDecoder.Decode( "BŜɋͅ" )] = dimensionId++;
            row["Layer"] = layer;
            row["Style"] = placement.ToString();
            row["Color"] = color;
            row[StringDecoder.Decode( "BŜɚ̰" )] = start.X;
            row[StringDecoder.Decode( "BŜɛ̰" )] = start.Y;
            row[StringDecoder.Decode( "BŜɚ̳" )] = end.X;
            row[StringDecoder.Decode( "BŜɛ̳" )] = end.Y;
            row["Text"] = text;
            row["TextStyle"] = textStyle;
            row["TextHeight"] = height;
            row["TextPosition"] = position.ToString();
            dimensionTable.Rows.Add( row );
        }

        /// <summary>
        /// Rotates both end points of every line about origin by angle degrees, counter-clockwise
        /// when Y grows upward. Example: origin (0,0), angle 90, start (1,0) gives sin 1 and cos 0,
        /// so the new start is (1*0 - 0*1, 0*0 + 1*1) = (0,1).
        /// </summary>
        public void RotateLines( PointF origin, float angle )
        {
            // Degrees to radians: 90 gives π/2 and 180 gives π.
            double rad = Math.PI * angle / 180;
            int n;
            n = 0;
            while( n < lineTable.Rows.Count )
            {
                DataRow row = lineTable.Rows[ n ];
                float c1 = Convert.ToSingle( row[StringDecoder.Decode( "BŜɚ̰" )] );
                float r1 = Convert.ToSingle( row[StringDecoder.Decode( "BŜɛ̰" )] );
                float c2 = Convert.ToSingle( row[StringDecoder.Decode( "BŜɚ̳" )] );
                float r2 = Convert.ToSingle( row[StringDecoder.Decode( "BŜɛ̳" )] );
                // Shift so origin becomes (0,0); the rotation formulas below turn about the
                // coordinate origin only.
                c1 -= origin.X;
                r1 -= origin.Y;
                c2 -= origin.X;
                r2 -= origin.Y;
                float sin = (float)Math.Sin( rad );
                float cos = (float)Math.Cos( rad );
                // The standard 2D rotation, new x = x cos − y sin and new y = y cos + x sin,
                // applied to each end point.
                float c1i = c1 * cos - r1 * sin;
                float r1i = r1 * cos + c1 * sin;
                float c2i = c2 * cos - r2 * sin;
                float r2i = r2 * cos + c2 * sin;
                // Shift back so the point is rotated about origin rather than about (0,0).
                c1i += origin.X;
                r1i += origin.Y;
                c2i += origin.X;
                r2i += origin.Y;
                row[StringDecoder.Decode( "BŜɚ̰" )] = c1i;
                row[StringDecoder.Decode( "BŜɛ̰" )] = r1i;
                row[StringDecoder.Decode( "BŜɚ̳" )] = c2i;
                row[StringDecoder.Decode( "BŜɛ̳" )] = r2i;
                n++;
            }
        }

        /// <summary>
        /// Only the center is rotated; the radius column is unchanged because rotation keeps a
        /// circle's size.
        /// </summary>
        public void RotateCircles( PointF origin, float angle )
        {
            double rad = Math.PI * angle / 180;
            int n;
            n = 0;
            while( n < circleTable.Rows.Count )
            {
                DataRow row = circleTable.Rows[ n ];
                float c1 = Convert.ToSingle( row[StringDecoder.Decode( "Eŝə" )] );
                float r1 = Convert.ToSingle( row[StringDecoder.Decode( "Eŝɘ" )] );
                c1 -= origin.X;
                r1 -= origin.Y;
                float sin = (float)Math.Sin( rad );
                float cos = (float)Math.Cos( rad );
                float c1i = c1 * cos - r1 * sin;
                float r1i = r1 * cos + c1 * sin;
                c1i += origin.X;
                r1i += origin.Y;
                row[StringDecoder.Decode( "Eŝə" )] = c1i;
                row[StringDecoder.Decode( "Eŝɘ" )] = r1i;
                n++;
            }
        }

        /// <summary>
        /// Rotates each arc's center as RotateCircles does, then adds the same angle to both stored
        /// angles so the arc keeps its direction relative to the center.
        /// </summary>
        public void RotateArcs( PointF origin, float angle )
        {
            double rad = Math.PI * angle / 180;
            int n;
            n = 0;
            while( n < arcTable.Rows.Count )
            {
                DataRow row = arcTable.Rows[ n ];
                float c1 = Convert.ToSingle( row[StringDecoder.Decode( "Eŝə" )] );
                float r1 = Convert.ToSingle( row[StringDecoder.Decode( "Eŝɘ" )] );
                c1 -= origin.X;
                r1 -= origin.Y;
                float sin = (float)Math.Sin( rad );
                float cos = (float)Math.Cos( rad );
                float c1i = c1 * cos - r1 * sin;
                float r1i = r1 * cos + c1 * sin;
                c1i += origin.X;
                r1i += origin.Y;
                row[StringDecoder.Decode( "Eŝə" )] = c1i;
                row[StringDecoder.Decode( "Eŝɘ" )] = r1i;
                float t1 = Convert.ToSingle( row["Angle1"] );
                float t2 = Convert.ToSingle( row["Angle2"] );
                // The wrap is applied once: 350 + 30 = 380 becomes 20 and 10 − 30 = −20 becomes
                // 340. Results land in 0 to 360 only when the sum lies between −360 and 720; for
                // example −370 becomes −10.
                t1 += angle;
                if( t1 < 0 )
                    t1 += 360;
                else if( t1 >= 360 )
                    t1 -= 360;
                t2 += angle;
                if( t2 < 0 )
                    t2 += 360;
                else if( t2 >= 360 )
                    t2 -= 360;
                row["Angle1"] = t1;
                row["Angle2"] = t2;
                n++;
            }
        }

        /// <summary>
        /// Rotates each text's insertion point about origin with the same translate, rotate and
        /// translate-back steps as RotateLines.
        /// </summary>
        public void RotateTexts( PointF origin, float angle )
        {
            double rad = Math.PI * angle / 180;
            int n;
            n = 0;
            while( n < textTable.Rows.Count )
            {
                DataRow row = textTable.Rows[ n ];
                float c1 = Convert.ToSingle( row[StringDecoder.Decode( "Eŝə" )] );
                float r1 = Convert.ToSingle( row[StringDecoder.Decode( "Eŝɘ" )] );
                c1 -= origin.X;
                r1 -= origin.Y;
                float sin = (float)Math.Sin( rad );
                float cos = (float)Math.Cos( rad );
                float c1i = c1 * cos - r1 * sin;
                float r1i = r1 * cos + c1 * sin;
                c1i += origin.X;
                r1i += origin.Y;
                row[StringDecoder.Decode( "Eŝə" )] = c1i;
                row[StringDecoder.Decode( "Eŝɘ" )] = r1i;
                row["Height"] = angle;
                n++;
            }
        }

        /// <summary>
        /// Reflects line end points across axis when it is horizontal (new y = 2·axisY − y) or
        /// vertical (new x = 2·axisX − x). The axis position comes from axis.Start, and rows are
        /// left unchanged for an axis that is neither.
        /// </summary>
        public void MirrorLines( LineAnnotation axis )
        {
            int n;
            n = 0;
            while( n < lineTable.Rows.Count )
            {
                DataRow row = lineTable.Rows[ n ];
                float c1 = Convert.ToSingle( row[StringDecoder.Decode( "BŜɚ̰" )] );
                float r1 = Convert.ToSingle( row[StringDecoder.Decode( "BŜɛ̰" )] );
                float c2 = Convert.ToSingle( row[StringDecoder.Decode( "BŜɚ̳" )] );
                float r2 = Convert.ToSingle( row[StringDecoder.Decode( "BŜɛ̳" )] );
                if( axis.IsHorizontal )
                {
                    // Example: axis at y = 10, a point at y = 3 becomes 10 − (3 − 10) = 17, the
                    // same distance on the other side.
                    r1 = axis.Start.Y - ( r1 - axis.Start.Y );
                    r2 = axis.Start.Y - ( r2 - axis.Start.Y );
                    row[StringDecoder.Decode( "BŜɛ̰" )] = r1;
                    row[StringDecoder.Decode( "BŜɛ̳" )] = r2;
                }
                else if( axis.IsVertical )
                {
                    c1 = axis.Start.X - ( c1 - axis.Start.X );
                    c2 = axis.Start.X - ( c2 - axis.Start.X );
                    row[StringDecoder.Decode( "BŜɚ̰" )] = c1;
                    row[StringDecoder.Decode( "BŜɚ̳" )] = c2;
                }
                n++;
            }
        }

        /// <summary>
        /// Reflects only the center; the radius is unchanged by a reflection. An axis that is
        /// neither horizontal nor vertical leaves the rows untouched.
        /// </summary>
        public void MirrorCircles( LineAnnotation axis )
        {
            int n;
            n = 0;
            while( n < circleTable.Rows.Count )
            {
                DataRow row = circleTable.Rows[ n ];
                float c1 = Convert.ToSingle( row[StringDecoder.Decode( "Eŝə" )] );
                float r1 = Convert.ToSingle( row[StringDecoder.Decode( "Eŝɘ" )] );
                if( axis.IsHorizontal )
                {
                    r1 = axis.Start.Y - ( r1 - axis.Start.Y );
                    row[StringDecoder.Decode( "Eŝɘ" )] = r1;
                }
                else if( axis.IsVertical )
                {
                    c1 = axis.Start.X - ( c1 - axis.Start.X );
                    row[StringDecoder.Decode( "Eŝə" )] = c1;
                }
                n++;
            }
        }

        /// <summary>
        /// Reflects the center like MirrorCircles and also maps both angles. A reflection reverses
        /// the direction of travel, so the mapped start and end are swapped to keep the arc
        /// covering the same mirrored span.
        /// </summary>
        public void MirrorArcs( LineAnnotation axis )
        {
            int n;
            n = 0;
            while( n < arcTable.Rows.Count )
            {
                DataRow row = arcTable.Rows[ n ];
                float c1 = Convert.ToSingle( row[StringDecoder.Decode( "Eŝə" )] );
                float r1 = Convert.ToSingle( row[StringDecoder.Decode( "Eŝɘ" )] );
                if( axis.IsHorizontal )
                {
                    r1 = axis.Start.Y - ( r1 - axis.Start.Y );
                    row[StringDecoder.Decode( "Eŝɘ" )] = r1;
                    // Across a horizontal axis an angle a becomes −a, moved into 0 to 360.
                    // Example: Angle1 30, Angle2 90 gives 330 and 270, stored swapped as Angle1
                    // 270 and Angle2 330.
                    float sp = Convert.ToSingle( row["Angle1"] );
                    float ep = Convert.ToSingle( row["Angle2"] );
                    sp = -sp;
                    if( sp < 0 )
                        sp += 360;
                    ep = -ep;
                    if( ep < 0 )
                        ep += 360;
                    // Swap: the old end's image becomes the new start, so the counter-clockwise
                    // sweep from Angle1 to Angle2 stays the mirrored arc instead of its
                    // complement.
                    row["Angle1"] = ep;
                    row["Angle2"] = sp;
                }
                else if( axis.IsVertical )
                {
                    c1 = axis.Start.X - ( c1 - axis.Start.X );
                    row[StringDecoder.Decode( "Eŝə" )] = c1;
                    // Across a vertical axis an angle a becomes 180 − a. Example: 30 and 90 give
                    // 150 and 90, stored as Angle1 90 and Angle2 150; 270 gives −90, which becomes
                    // 270.
                    float sp = Convert.ToSingle( row["Angle1"] );
                    float ep = Convert.ToSingle( row["Angle2"] );
                    sp = 180 - sp;
                    if( sp < 0 )
                        sp += 360;
                    ep = 180 - ep;
                    if( ep < 0 )
                        ep += 360;
                    row["Angle1"] = ep;
                    row["Angle2"] = sp;
                }
                n++;
            }
        }

        /// <summary>
        /// Reflects dimension end points like MirrorLines and also flips the stored label sides and
        /// text positions, so the labels stay on the mirrored side. An axis that is neither
        /// horizontal nor vertical leaves the row unchanged.
        /// </summary>
        public void MirrorDimensions( LineAnnotation axis )
        {
            int n;
            n = 0;
            while( n < dimensionTable.Rows.Count )
            {
                DataRow row = dimensionTable.Rows[ n ];
                // Style and pos are captured before any write. The later checks therefore test the
                // original side, even after the Style column has been flipped above.
                string style = row["Style"].ToString();
                string pos = row["TextPosition"].ToString();
                float c1 = Convert.ToSingle( row[StringDecoder.Decode( "BŜɚ̰" )] );
                float r1 = Convert.ToSingle( row[StringDecoder.Decode( "BŜɛ̰" )] );
                float c2 = Convert.ToSingle( row[StringDecoder.Decode( "BŜɚ̳" )] );
                float r2 = Convert.ToSingle( row[StringDecoder.Decode( "BŜɛ̳" )] );
                if( axis.IsHorizontal )
                {
                    r1 = axis.Start.Y - ( r1 - axis.Start.Y );
                    r2 = axis.Start.Y - ( r2 - axis.Start.Y );
                    row[StringDecoder.Decode( "BŜɛ̰" )] = r1;
                    row[StringDecoder.Decode( "BŜɛ̳" )] = r2;
                    // Across a horizontal axis, Below and Above trade places; Left and Right sides
                    // keep their side names.
                    if( style == LabelSide.Below.ToString() )
                    {
                        row["Style"] = LabelSide.Above.ToString();
                    }
                    else if( style == LabelSide.Above.ToString() )
                    {
                        row["Style"] = LabelSide.Below.ToString();
                    }
                    // For Left or Right sided dimensions, the text position flips between Left and
                    // Right and between BelowLeft and BelowRight. Any other position name is kept
                    // as it is.
                    if( style == LabelSide.Left.ToString() || style == LabelSide.Right.ToString() )
                    {
                        if( pos == LabelPlacement.Left.ToString() )
                        {
                            row["TextPosition"] = LabelPlacement.Right.ToString();
                        }
                        else if( pos == LabelPlacement.Right.ToString() )
                        {
                            row["TextPosition"] = LabelPlacement.Left.ToString();
                        }
                        else if( pos == LabelPlacement.BelowLeft.ToString() )
                        {
                            row["TextPosition"] = LabelPlacement.BelowRight.ToString();
                        }
                        else if( pos == LabelPlacement.BelowRight.ToString() )
                        {
                            row["TextPosition"] = LabelPlacement.BelowLeft.ToString();
                        }
                    }
                }
                else if( axis.IsVertical )
                {
                    c1 = axis.Start.X - ( c1 - axis.Start.X );
                    c2 = axis.Start.X - ( c2 - axis.Start.X );
                    row[StringDecoder.Decode( "BŜɚ̰" )] = c1;
                    row[StringDecoder.Decode( "BŜɚ̳" )] = c2;
                    // Across a vertical axis, Left and Right sides trade places, mirroring the
                    // horizontal case.
                    if( style == LabelSide.Left.ToString() )
                    {
                        row["Style"] = LabelSide.Right.ToString();
                    }
                    else if( style == LabelSide.Right.ToString() )
                    {
                        row["Style"] = LabelSide.Left.ToString();
                    }
                    // For Above or Below sided dimensions, the text position swaps sides with the
                    // same four pairings as in the horizontal case.
                    if( style == LabelSide.Above.ToString() || style == LabelSide.Below.ToString() )
                    {
                        if( pos == LabelPlacement.Left.ToString() )
                        {
                            row["TextPosition"] = LabelPlacement.Right.ToString();
                        }
                        else if( pos == LabelPlacement.Right.ToString() )
                        {
                            row["TextPosition"] = LabelPlacement.Left.ToString();
                        }
                        else if( pos == LabelPlacement.BelowLeft.ToString() )
                        {
                            row["TextPosition"] = LabelPlacement.BelowRight.ToString();
                        }
                        else if( pos == LabelPlacement.BelowRight.ToString() )
                        {
                            row["TextPosition"] = LabelPlacement.BelowLeft.ToString();
                        }
                    }
                }
                n++;
            }
        }

        /// <summary>
        /// Appends a mirrored copy of target's lines to target itself: a scratch drawing imports
        /// target, mirrors its lines and appends them back. With 5 lines in target, it ends with
        /// 10, the first 5 unchanged. This drawing's own tables are not read.
        /// </summary>
        public void MirrorLinesInto( CadDrawing target, LineAnnotation axis )
        {
            CadDrawing temp = new CadDrawing();
            // The scratch copy keeps target's rows safe from the in-place mirror. ImportFrom
            // copies all five of target's tables, though only one of them is mirrored and
            // appended.
            temp.ImportFrom( target );
            temp.MirrorLines( axis );
            // ImportRow appends copies of the scratch rows, so they stay in target after the
            // scratch drawing is disposed. The copied ids match the originals.
            foreach( DataRow row in temp.LineTable.Rows ) target.LineTable.ImportRow( row );
            temp.Dispose();
        }

        /// <summary>
        /// Same pattern as MirrorLinesInto, for circles: target ends with its original circles plus
        /// their mirrored copies.
        /// </summary>
        public void MirrorCirclesInto( CadDrawing target, LineAnnotation axis )
        {
            CadDrawing temp = new CadDrawing();
            temp.ImportFrom( target );
            temp.MirrorCircles( axis );
            foreach( DataRow row in temp.CircleTable.Rows ) target.CircleTable.ImportRow( row );
            temp.Dispose();
        }

        /// <summary>
        /// Same pattern for arcs; the appended copies carry the mirrored centers and swapped angles
        /// from MirrorArcs.
        /// </summary>
        public void MirrorArcsInto( CadDrawing target, LineAnnotation axis )
        {
            CadDrawing temp = new CadDrawing();
            temp.ImportFrom( target );
            temp.MirrorArcs( axis );
            foreach( DataRow row in temp.ArcTable.Rows ) target.ArcTable.ImportRow( row );
            temp.Dispose();
        }

        /// <summary>
        /// Same pattern for dimensions; the appended copies carry the flipped side and position
        /// names from MirrorDimensions.
        /// </summary>
        public void MirrorDimensionsInto( CadDrawing target, LineAnnotation axis )
        {
            CadDrawing temp = new CadDrawing();
            temp.ImportFrom( target );
            temp.MirrorDimensions( axis );
            foreach( DataRow row in temp.DimensionTable.Rows ) target.DimensionTable.ImportRow( row );
            temp.Dispose();
        }

        /// <summary>
        /// Builds a DxfReader with this drawing's scale and dimension settings and reads file into
        /// it. It then adds every row of the five tables as entities and returns the result of
        /// writing outputFile. Any exception, including the missing-file one below, comes out
        /// wrapped in an ApplicationException whose inner exception is the original.
        /// </summary>
        public int ExportDrawing( string file, string outputFile )
        {
            try {
                // Checks up front so a missing input fails with a FileNotFoundException that
                // carries the path, before any reader work is done.
                if( System.IO.File.Exists( file ) == false )
                {
                    throw new System.IO.FileNotFoundException( "ファイルが見つかりません", file );
                }
                // The settings are copied onto the reader before InitSections and ReadFile, and
                // the rows are added only after the file has been read.
                DxfReader temp = new DxfReader();
                temp.Scale = scale;
                temp.DimensionStyle = dimensionStyle;
                temp.DimensionOffset = dimensionOffset;
                temp.DimensionExtLength = dimensionExtLength;
                temp.DimensionUseText = dimensionUseText;
                temp.InitSections();
                temp.ReadFile( file );
                int n;
                n = 0;
                while( n < lineTable.Rows.Count )
                {
                    DataRow row = lineTable.Rows[ n ];
                    string layer = row["Layer"].ToString();
                    string style = row["Style"].ToString();
                    // int.MinValue marks a DBNull colour. A row that really stores int.MinValue is
                    // treated as having no colour too and goes through the colourless overload.
                    int color = int.MinValue;
                    if( row["Color"] != System.DBNull.Value )
                        color = Convert.ToInt32( row["Color"] );
                    float c1 = Convert.ToSingle( row[StringDecoder.Decode( "BŜɚ̰" )] );
                    float r1 = Convert.ToSingle( row[StringDecoder.Decode( "BŜɛ̰" )] );
                    float c2 = Convert.ToSingle( row[StringDecoder.Decode( "BŜɚ̳" )] );
                    float r2 = Convert.ToSingle( row[StringDecoder.Decode( "BŜɛ̳" )] );
                    PointF p1 = new PointF( c1, r1 );
                    PointF p2 = new PointF( c2, r2 );
                    // Passing no colour lets the reader's own AddLine pick its default for rows
                    // built by the colourless or explicit-id Add overloads.
                    if( color != int.MinValue )
                        temp.Entities.Lines.AddLine( layer, style, color, p1, p2 );
                    else
                        temp.Entities.Lines.AddLine( layer, style, p1, p2 );
                    n++;
                }
                n = 0;
                while( n < circleTable.Rows.Count )
                {
                    DataRow row = circleTable.Rows[ n ];
                    string layer = row["Layer"].ToString();
                    string style = row["Style"].ToString();
                    int color = int.MinValue;
                    if( row["Color"] != System.DBNull.Value )
                        color = Convert.ToInt32( row["Color"] );
                    float c1 = Convert.ToSingle( row[StringDecoder.Decode( "Eŝə" )] );
                    float r1 = Convert.ToSingle( row[StringDecoder.Decode( "Eŝɘ" )] );
                    float radius = Convert.ToSingle( row["Radius"] );
                    PointF p1 = new PointF( c1, r1 );
                    if( color != int.MinValue )
                        temp.Entities.Circles.AddCircle( layer, style, color, p1, radius );
                    else
                        temp.Entities.Circles.AddCircle( layer, style, p1, radius );
                    n++;
                }
                n = 0;
                while( n < arcTable.Rows.Count )
                {
                    DataRow row = arcTable.Rows[ n ];
                    string layer = row["Layer"].ToString();
                    string style = row["Style"].ToString();
                    int color = int.MinValue;
                    if( row["Color"] != System.DBNull.Value )
                        color = Convert.ToInt32( row["Color"] );
                    float c1 = Convert.ToSingle( row[StringDecoder.Decode( "Eŝə" )] );
                    float r1 = Convert.ToSingle( row[StringDecoder.Decode( "Eŝɘ" )] );
                    float radius = Convert.ToSingle( row["Radius"] );
                    float t1 = Convert.ToSingle( row["Angle1"] );
                    float t2 = Convert.ToSingle( row["Angle2"] );
                    PointF p1 = new PointF( c1, r1 );
                    if( color != int.MinValue )
                        temp.Entities.Arcs.AddArc( layer, style, color, p1, radius, t1, t2 );
                    else
                        temp.Entities.Arcs.AddArc( layer, style, p1, radius, t1, t2 );
                    n++;
                }
                n = 0;
                while( n < textTable.Rows.Count )
                {
                    DataRow row = textTable.Rows[ n ];
                    string layer = row["Layer"].ToString();
                    string text = row["Style"].ToString();
                    // Reads the height from the Color column, where AddText puts it.
                    float textHeight = Convert.ToSingle( row["Color"] );
                    // For AutoCad output the stored height is divided by 1.2; a height of 6 is
                    // written as 5.
                    if( cadSystem == CadFormat.AutoCad ) textHeight = textHeight / 1.2f;
                    float widthFactor = 1.0f;
                    // DynaCad output keeps the height and narrows the width factor to 0.8333333
                    // instead; other systems keep height and width factor 1.
                    if( cadSystem == CadFormat.DynaCad ) widthFactor = 0.8333333f;
                    float c1 = Convert.ToSingle( row[StringDecoder.Decode( "Eŝə" )] );
                    float r1 = Convert.ToSingle( row[StringDecoder.Decode( "Eŝɘ" )] );
                    PointF p1 = new PointF( c1, r1 );
                    string textStyle = row["Text"].ToString();
                    // The Height column holds the text angle written by AddText; RotateTexts also
                    // writes this column.
                    float angle = Convert.ToSingle( row["Height"] );
                    temp.Entities.Texts.Add( layer, text, textHeight, widthFactor, p1, textStyle, angle );
                    n++;
                }
                n = 0;
                while( n < dimensionTable.Rows.Count )
                {
                    DataRow row = dimensionTable.Rows[ n ];
                    string layer = row["Layer"].ToString();
                    // Turns the stored enum name back into a LabelSide. A name that is not a
                    // member makes Enum.Parse throw, which aborts the whole export through the
                    // catch below.
                    LabelSide placement = (LabelSide)Enum.Parse( typeof( LabelSide ), row["Style"].ToString() );
                    // Starts from the reader's offset and takes the row's Offset only if it is
                    // numeric. DBNull from the offset-less overload fails IsNumeric, so the
                    // reader's value is kept.
                    float offset = temp.DimensionOffset;
                    if( Microsoft.VisualBasic.Information.IsNumeric( row["Offset"] ) == true )
                        offset = Convert.ToSingle( row["Offset"] );
                    // Both AddDimension overloads always set Color, so on rows they created this
                    // conversion has a value to read.
                    float color = Convert.ToSingle( row["Color"] );
                    float c1 = Convert.ToSingle( row[StringDecoder.Decode( "BŜɚ̰" )] );
                    float r1 = Convert.ToSingle( row[StringDecoder.Decode( "BŜɛ̰" )] );
                    float c2 = Convert.ToSingle( row[StringDecoder.Decode( "BŜɚ̳" )] );
                    float r2 = Convert.ToSingle( row[StringDecoder.Decode( "BŜɛ̳" )] );
                    PointF p1 = new PointF( c1, r1 );
                    PointF p2 = new PointF( c2, r2 );
                    string text = row["Text"].ToString();
                    string style = row["TextStyle"].ToString();
                    float height = Convert.ToSingle( row["TextHeight"] );
                    // Dimension text gets the same AutoCad height adjustment as plain text: 4
                    // becomes about 3.33.
                    if( cadSystem == CadFormat.AutoCad )
                        height = height / 1.2f;

                    LabelPlacement position = (LabelPlacement)Enum.Parse( typeof( LabelPlacement ), row["TextPosition"].ToString() );
                    // Dimensions go into the reader's Blocks rather than its Entities, unlike
                    // every other row type.
                    temp.Blocks.Dimensions.Add( placement, offset, color, layer, p1, p2, text, style, height, position );
                    n++;
                }
                // Returns whatever WriteFile reports; this method adds no status of its own.
                return temp.WriteFile( outputFile );
            } catch( Exception e )
            {
                // Keeps the original exception as the inner exception and extends its message with
                // the class name.
                string msg = e.Message + StringDecoder.Decode( ")" ) + ClassName + " class's function.";
                throw new ApplicationException( msg, e );
            }
        }

        /// <summary>
        /// Converts line, circle and arc rows into shape objects and adds them to canvas; texts and
        /// dimensions are not read here. Lines on the TempLayer layer go to the canvas's BaseLines
        /// and all other lines go to Lines. Every shape gets this drawing's lineWidth.
        /// </summary>
        public void PopulateModel( DrawingCanvas canvas )
        {
            try {
                BaseLineShape baseLines = new BaseLineShape();
                LineCollection lines = new LineCollection();
                int n;
                n = 0;
                while( n < lineTable.Rows.Count )
                {
                    DataRow row = lineTable.Rows[ n ];
                    // −1 marks a DBNull id, and shapes with it get no Tag. A row that really
                    // stores −1 also ends up without a Tag.
                    int id = -1;
                    if( row[StringDecoder.Decode( "BŜɋͅ" )] != System.DBNull.Value )
                        id = Convert.ToInt32( row[StringDecoder.Decode( "BŜɋͅ" )] );
                    string layer = row["Layer"].ToString();
                    string style = row["Style"].ToString();
                    Color color = defaultColor;
                    // Color.FromArgb(int) takes the top byte as alpha, so a stored 0x00FF0000
                    // becomes red with alpha 0 and draws fully transparent. A DBNull colour keeps
                    // defaultColor.
                    if( row["Color"] != System.DBNull.Value )
                        color = Color.FromArgb( Convert.ToInt32( row["Color"] ) );
                    float c1 = Convert.ToSingle( row[StringDecoder.Decode( "BŜɚ̰" )] );
                    float r1 = Convert.ToSingle( row[StringDecoder.Decode( "BŜɛ̰" )] );
                    float c2 = Convert.ToSingle( row[StringDecoder.Decode( "BŜɚ̳" )] );
                    float r2 = Convert.ToSingle( row[StringDecoder.Decode( "BŜɛ̳" )] );
                    PointF p1 = new PointF( c1, r1 );
                    PointF p2 = new PointF( c2, r2 );
                    LineAnnotation line = new LineAnnotation( p1, p2 );
                    line.Layer = layer;
                    line.Style = ToDashStyle( style );
                    line.Color = color;
                    line.Width = lineWidth;
                    if( id != -1 ) line.Tag = id.ToString();
                    // The layer name is compared exactly and is case-sensitive; only this name
                    // routes a line to BaseLines.
                    if( layer == "TempLayer" )
                        baseLines.Add( line );
                    else
                        lines.Add( line );
                    n++;
                }
                CircleCollection circles = new CircleCollection();
                n = 0;
                while( n < circleTable.Rows.Count )
                {
                    DataRow row = circleTable.Rows[ n ];
                    int id = -1;
                    if( row[StringDecoder.Decode( "BŜɋͅ" )] != System.DBNull.Value )
                        id = Convert.ToInt32( row[StringDecoder.Decode( "BŜɋͅ" )] );
                    string layer = row["Layer"].ToString();
                    string style = row["Style"].ToString();
                    Color color = defaultColor;
                    if( row["Color"] != System.DBNull.Value )
                        color = Color.FromArgb( Convert.ToInt32( row["Color"] ) );
                    float c1 = Convert.ToSingle( row[StringDecoder.Decode( "Eŝə" )] );
                    float r1 = Convert.ToSingle( row[StringDecoder.Decode( "Eŝɘ" )] );
                    float radius = Convert.ToSingle( row["Radius"] );
                    PointF p1 = new PointF( c1, r1 );
                    // Circles take the same id, colour, style and width rules as lines but all go
                    // into one collection, whatever their layer.
                    Circle circle = new Circle( p1, radius );
                    circle.Layer = layer;
                    circle.Style = ToDashStyle( style );
                    circle.Color = color;
                    circle.Width = lineWidth;
                    if( id != -1 ) circle.Tag = id.ToString();
                    circles.Add( circle );
                    n++;
                }
                ShapeCollection arcs = new ShapeCollection();
                n = 0;
                while( n < arcTable.Rows.Count )
                {
                    DataRow row = arcTable.Rows[ n ];
                    int id = -1;
                    if( row[StringDecoder.Decode( "BŜɋͅ" )] != System.DBNull.Value )
                        id = Convert.ToInt32( row[StringDecoder.Decode( "BŜɋͅ" )] );
                    string layer = row["Layer"].ToString();
                    string style = row["Style"].ToString();
                    Color color = defaultColor;
                    if( row["Color"] != System.DBNull.Value )
                        color = Color.FromArgb( Convert.ToInt32( row["Color"] ) );
                    float c1 = Convert.ToSingle( row[StringDecoder.Decode( "Eŝə" )] );
                    float r1 = Convert.ToSingle( row[StringDecoder.Decode( "Eŝɘ" )] );
                    float radius = Convert.ToSingle( row["Radius"] );
                    float t1 = Convert.ToSingle( row["Angle1"] );
                    float t2 = Convert.ToSingle( row["Angle2"] );
                    PointF p1 = new PointF( c1, r1 );
                    // The stored angles are passed through unchanged; arcs are collected with
                    // AddShape into a ShapeCollection rather than a typed collection.
                    ArcShape arc = new ArcShape( p1, radius, t1, t2 );
                    arc.Layer = layer;
                    arc.Style = ToDashStyle( style );
                    arc.Color = color;
                    arc.Width = lineWidth;
                    if( id != -1 ) arc.Tag = id.ToString();
                    arcs.AddShape( arc );
                    n++;
                }
                // The canvas is changed only after every row has been converted, so a conversion
                // error in any table leaves the canvas as it was before the call.
                canvas.BaseLines.AddRange( baseLines );
                canvas.Lines.AddRange( lines );
                canvas.Circles.AddRange( circles );
                canvas.Arcs.AddRange( arcs );
            } catch( Exception e )
            {
                string msg = e.Message + StringDecoder.Decode( ")" ) + ClassName + " class's function.";
                throw new ApplicationException( msg, e );
            }
        }

        /// <summary>
        /// Shifts point by a fixed offset chosen by dest and multiplies by sheetScale: result =
        /// ((point.X − x2)·sheetScale, (point.Y − y2)·sheetScale). Any dest that matches neither
        /// name, including null, uses the default pair 200 and 138.5.
        /// </summary>
        public static PointF ComputeSheetOrigin( string dest, float sheetScale, PointF point )
        {
            float x2 = 200;
            float y2 = 138.5f;
            // Exact, case-sensitive comparisons against two fixed names; each selects its own
            // offset pair.
            if( dest == StringDecoder.Decode( "Cİ" ) )
            {
                x2 = 400;
                y2 = 277;
            }
            else if( dest == StringDecoder.Decode( "Cĳ" ) )
            {
                x2 = 283;
                y2 = 196;
            }
            // Example with the default pair: point (250, 150) and sheetScale 2 give ((250 −
            // 200)·2, (150 − 138.5)·2) = (100, 23).
            PointF tp = new PointF( ( point.X - x2 ) * sheetScale, ( point.Y - y2 ) * sheetScale );
            return tp;
        }

        /// <summary>
        /// Maps a stored line-type name to a GDI+ DashStyle for PopulateModel. The name is
        /// upper-cased before comparison, and any name that matches none of the fixed names becomes
        /// Solid. A row's Style reaches here through ToString, so DBNull arrives as a string rather
        /// than null.
        /// </summary>
        private DashStyle ToDashStyle( string lineType )
        {
            DashStyle dash;
            string upper = lineType.ToUpper();
            if( upper == "" )
                dash = DashStyle.Dash;
            else if( upper == "" )
                dash = DashStyle.Dot;
            else if( upper == "" )
                dash = DashStyle.DashDot;
            else if( upper == "" )
                dash = DashStyle.DashDotDot;
            else
                dash = DashStyle.Solid;
            return dash;
        }

        /// <summary>
        /// Defines the schema shared by every drawing. Each table starts with an Int32 id column
        /// followed by Layer and Style. The Add, Rotate, Mirror and export methods address columns
        /// by these exact names, so a rename must be made everywhere. New columns allow DBNull by
        /// default, which is how omitted colours and offsets stay DBNull.
        /// </summary>
        private void CreateTables()
        {
            lineTable = new DataTable( "Lines" );
            DataColumn column;
            column = new DataColumn( StringDecoder.Decode( "BŜɋͅ" ), typeof( System.Int32 ) );
            lineTable.Columns.Add( column );
            column = new DataColumn( "Layer", typeof( System.String ) );
            lineTable.Columns.Add( column );
            column = new DataColumn( "Style", typeof( System.String ) );
            lineTable.Columns.Add( column );
            // The geometry tables store colour as Int32, because PopulateModel passes it to
            // Color.FromArgb and ExportDrawing reads it with Convert.ToInt32.
            column = new DataColumn( "Color", typeof( System.Int32 ) );
            lineTable.Columns.Add( column );
            column = new DataColumn( StringDecoder.Decode( "BŜɚ̰" ), typeof( System.Single ) );
            lineTable.Columns.Add( column );
            column = new DataColumn( StringDecoder.Decode( "BŜɛ̰" ), typeof( System.Single ) );
            lineTable.Columns.Add( column );
            column = new DataColumn( StringDecoder.Decode( "BŜɚ̳" ), typeof( System.Single ) );
            lineTable.Columns.Add( column );
            column = new DataColumn( StringDecoder.Decode( "BŜɛ̳" ), typeof( System.Single ) );
            lineTable.Columns.Add( column );

            circleTable = new DataTable( "Circles" );
            column = new DataColumn( StringDecoder.Decode( "BŜɋͅ" ), typeof( System.Int32 ) );
            circleTable.Columns.Add( column );
            column = new DataColumn( "Layer", typeof( System.String ) );
            circleTable.Columns.Add( column );
            column = new DataColumn( "Style", typeof( System.String ) );
            circleTable.Columns.Add( column );
            column = new DataColumn( "Color", typeof( System.Int32 ) );
            circleTable.Columns.Add( column );
            column = new DataColumn( StringDecoder.Decode( "Eŝə" ), typeof( System.Single ) );
            circleTable.Columns.Add( column );
            column = new DataColumn( StringDecoder.Decode( "Eŝɘ" ), typeof( System.Single ) );
            circleTable.Columns.Add( column );
            column = new DataColumn( "Radius", typeof( System.Single ) );
            circleTable.Columns.Add( column );

            arcTable = new DataTable( "Arcs" );
            column = new DataColumn( StringDecoder.Decode( "BŜɋͅ" ), typeof( System.Int32 ) );
            arcTable.Columns.Add( column );
            column = new DataColumn( "Layer", typeof( System.String ) );
            arcTable.Columns.Add( column );
            column = new DataColumn( "Style", typeof( System.String ) );
            arcTable.Columns.Add( column );
            column = new DataColumn( "Color", typeof( System.Int32 ) );
            arcTable.Columns.Add( column );
            column = new DataColumn( StringDecoder.Decode( "Eŝə" ), typeof( System.Single ) );
            arcTable.Columns.Add( column );
            column = new DataColumn( StringDecoder.Decode( "Eŝɘ" ), typeof( System.Single ) );
            arcTable.Columns.Add( column );
            column = new DataColumn( "Radius", typeof( System.Single ) );
            arcTable.Columns.Add( column );
            column = new DataColumn( "Angle1", typeof( System.Single ) );
            arcTable.Columns.Add( column );
            column = new DataColumn( "Angle2", typeof( System.Single ) );
            arcTable.Columns.Add( column );

            textTable = new DataTable( "Texts" );
            column = new DataColumn( StringDecoder.Decode( "BŜɋͅ" ), typeof( System.Int32 ) );
            textTable.Columns.Add( column );
            column = new DataColumn( "Layer", typeof( System.String ) );
            textTable.Columns.Add( column );
            column = new DataColumn( "Style", typeof( System.String ) );
            textTable.Columns.Add( column );
            // In the text table Color is Single because it holds the text height, and Height holds
            // the angle, matching the roles AddText assigns.
            column = new DataColumn( "Color", typeof( System.Single ) );
            textTable.Columns.Add( column );
            column = new DataColumn( StringDecoder.Decode( "Eŝə" ), typeof( System.Single ) );
            textTable.Columns.Add( column );
            column = new DataColumn( StringDecoder.Decode( "Eŝɘ" ), typeof( System.Single ) );
            textTable.Columns.Add( column );
            column = new DataColumn( "Text", typeof( System.String ) );
            textTable.Columns.Add( column );
            column = new DataColumn( "Height", typeof( System.Single ) );
            textTable.Columns.Add( column );

            dimensionTable = new DataTable( "Dimensions" );
            column = new DataColumn( StringDecoder.Decode( "BŜɋͅ" ), typeof( System.Int32 ) );
            dimensionTable.Columns.Add( column );
            column = new DataColumn( "Layer", typeof( System.String ) );
            dimensionTable.Columns.Add( column );
            column = new DataColumn( "Style", typeof( System.String ) );
            dimensionTable.Columns.Add( column );
            // Dimension colour is Single to match AddDimension's float colour parameter and the
            // float ExportDrawing passes to the reader.
            column = new DataColumn( "Color", typeof( System.Single ) );
            dimensionTable.Columns.Add( column );
            // Single and nullable; the offset-less AddDimension leaves it DBNull, and
            // ExportDrawing falls back to the reader's offset.
            column = new DataColumn( "Offset", typeof( System.Single ) );
            dimensionTable.Columns.Add( column );
            column = new DataColumn( StringDecoder.Decode( "BŜɚ̰" ), typeof( System.Single ) );
            dimensionTable.Columns.Add( column );
            column = new DataColumn( StringDecoder.Decode( "BŜɛ̰" ), typeof( System.Single ) );
            dimensionTable.Columns.Add( column );
            column = new DataColumn( StringDecoder.Decode( "BŜɚ̳" ), typeof( System.Single ) );
            dimensionTable.Columns.Add( column );
            column = new DataColumn( StringDecoder.Decode( "BŜɛ̳" ), typeof( System.Single ) );
            dimensionTable.Columns.Add( column );
            column = new DataColumn( "Text", typeof( System.String ) );
            dimensionTable.Columns.Add( column );
            column = new DataColumn( "TextStyle", typeof( System.String ) );
            dimensionTable.Columns.Add( column );
            column = new DataColumn( "TextHeight", typeof( System.Single ) );
            dimensionTable.Columns.Add( column );
            // Stored as the LabelPlacement name so MirrorDimensions can swap names as strings and
            // ExportDrawing can parse them back with Enum.Parse.
            column = new DataColumn( "TextPosition", typeof( System.String ) );
            dimensionTable.Columns.Add( column );
        }
    }
}
