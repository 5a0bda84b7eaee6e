/*
 * Holds the canvas's state and public surface: drawing layers, selection and scratch collections,
 * style and grid defaults, custom events and the properties built on them. The constructor builds
 * each collection from the style fields, builds the grid, empties the undo stack, and only then
 * attaches the canvas's handlers to each layer's BeforeChange, Changed and LayerStatusChanged
 * events. The grid-size properties keep xMax and homeXMax equal to count times pitch and rebuild
 * the grid each time one of them is set. The Mode and SelectMode setters clear the selection and
 * repaint whenever they are assigned. Dispose releases the base control first and then drops every
 * collection reference, so the canvas must not be used afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace App.Drawing
{
    public partial class DrawingCanvas : PictureBox
    {
        /// <summary>
        /// Private constants. DefaultPitchMm matches the cellWidth, cellHeight and hitTolerance
        /// defaults below, and DefaultMarginPixels differs from the 50 used by the four margin
        /// fields.
        /// </summary>
        private const string PanelName = "DrawingPanel";
        private const string VersionNumber = "2.0";
        private const int DefaultMarginPixels = 24;
        private const float DefaultPitchMm = 455f;

        /// <summary>
        /// Backing delegates for the custom events declared further down. Each one stays null until
        /// a handler subscribes, so any code that raises one of these must allow for null.
        /// </summary>
        private DrawnHandler baseLineDrawnHandler;
        private DrawnHandler pointDrawnHandler;
        private DrawnHandler lineDrawnHandler;
        private DrawnHandler polylineDrawnHandler;
        private DrawnHandler circleDrawnHandler;
        private DrawnHandler arcDrawnHandler;
        private DrawnHandler rectangleDrawnHandler;
        private DrawnHandler polygonDrawnHandler;
        private DrawnHandler stringDrawnHandler;
        private DrawnHandler dimensionDrawnHandler;
        private MovedHandler pointMovedHandler;
        private MovedHandler lineMovedHandler;
        private CopiedHandler pointCopiedHandler;
        private CopiedHandler lineCopiedHandler;
        private SelectedHandler objectSelectedHandler;
        private SelectedHandler gridLineSelectedHandler;
        private SelectedHandler baseLineSelectedHandler;
        private SelectedHandler pointSelectedHandler;
        private SelectedHandler lineSelectedHandler;
        private SelectedHandler polylineSelectedHandler;
        private SelectedHandler circleSelectedHandler;
        private SelectedHandler arcSelectedHandler;
        private SelectedHandler rectangleSelectedHandler;
        private SelectedHandler polygonSelectedHandler;
        private SelectedHandler stringSelectedHandler;
        private SelectedHandler dimensionSelectedHandler;
        private TrimmingEventHandler finishTrimmingHandler;
        private MeasuringEventHandler finishMeasuringHandler;
        private EventHandler undoStackChangedHandler;
        private EventHandler redoStackChangedHandler;

        /// <summary>
        /// Rubber bands draw temporary feedback on this control. The Mode setter erases both of
        /// them whenever the tool changes.
        /// </summary>
        private LineRubberBand lineRubberBand;
        private FrameRubberBand frameRubberBand;
        /// <summary>
        /// Drawing layers. These are the objects whose Visible, Enabled and Count are checked by
        /// the nearest-element searches, and whose change events the constructor subscribes to.
        /// </summary>
        private GridLineSettings gridLineLayer;
        private BaseLineShape baseLineLayer;
        private ItemList pointLayer;
        private ItemList selectedTexts;
        private LineCollection lineLayer;
        private LineCollection selectedLines;
        private Block polylineLayer;
        private CircleCollection circleLayer;
        private ShapeCollection arcLayer;
        private RectangleCollection rectangleLayer;
        private RectangleCollection guideRectangles;
        private PolygonCollection polygonLayer;
        private PolygonCollection selectedCurves;
        private EntityCollection stringLayer;
        private DimensionCollection dimensions;
        /// <summary>
        /// Per-type selection collections. The constructor creates them all with defaultColor and
        /// defaultWidth, so a selection draws in one color whatever its layer's own color is.
        /// </summary>
        private ItemList pointSelection;
        private LineCollection gridLineSelection;
        private LineCollection baseLineSelection;
        private LineCollection lineSelection;
        private Block polylineSelection;
        private CircleCollection circleSelection;
        private ShapeCollection arcSelection;
        private RectangleCollection rectangleSelection;
        private PolygonCollection polygonSelection;
        private EntityCollection stringSelection;
        private DimensionCollection dimensionSelection;
        /// <summary>
        /// Scratch collections that hold collected vertices, picked items, buffered strings and
        /// zoom corners. They are separate from the layers and the selections.
        /// </summary>
        private List<PointF> Vertices;
        private ItemList pickedPoints;
        private LineCollection pickedLines;
        private EntityCollection stringBuffer;
        private ItemList zoomCorners;
        private DataChangedHashtable jobInfo;
        private UndoStack undoStack;
        private RedoStack redoStack;

        /// <summary>
        /// Backing fields for the OsVersion, FrameworkVersion and Resolution properties, which
        /// return these three fields as they are.
        /// </summary>
        private string FileTitle = string.Empty;
        private string FileAuthor = string.Empty;
        private string FileNotes = string.Empty;
        private int MarginLeft = 50;
        private int MarginRight = 50;
        private int MarginTop = 50;
        private int MarginBottom = 50;
        /// <summary>
        /// Read-only from outside through Ratio. Nothing in this file assigns it after this
        /// initializer.
        /// </summary>
        private float ratio = 1.0f;
        /// <summary>
        /// BaseOffsetX and BaseOffsetY are set through OffsetX and OffsetY. Each of those setters
        /// also copies the value into the matching view offset.
        /// </summary>
        private float BaseOffsetX = 0;
        private float BaseOffsetY = 0;
        private float viewOffsetX = 0;
        private float viewOffsetY = 0;
        private bool areaZoomEnabled = false;
        private float ScaleFactor = 1;
        /// <summary>
        /// The tool that is active when the canvas is created. Assigning Mode replaces it and runs
        /// the reset steps in that setter.
        /// </summary>
        private EditCommand currentTool = EditCommand.Neutral;
        private SelectionMode selectMode = SelectionMode.Single;
        private RenderQuality renderQuality = RenderQuality.Default;
        private string fileName = string.Empty;
        private string fileName2 = string.Empty;
        /// <summary>
        /// xGridCount is not linked to columnCount. The XGrid property reads and writes columnCount
        /// only.
        /// </summary>
        private int xGridCount = 100;
        private int defaultMaxUndo = 100;
        private Color defaultColor = Color.Yellow;
        private float defaultWidth = 2;
        /// <summary>
        /// Exposed through AvoidUndo. This file only stores the flag and never reads it.
        /// </summary>
        private bool avoidUndoFlag = false;
        private bool isConstrained = false;
        private bool documentChanged = false;
        private bool suppressChangeEvents = false;
        private bool snapEnabled = true;
        private bool trimming = false;
        private bool modified = false;
        private bool drawingFlag = false;
        private bool pointFlag = false;
        private bool lineFlag = false;
        private bool polyFlag = false;
        private bool textFlag = false;
        private bool checkApplicationName = false;
        private Color gridBackColor = SystemColors.Control;
        private FrameStyle gridFrameStyle = FrameStyle.Dashed;
        /// <summary>
        /// Default grid of 24 by 24 cells at 455 per cell. This gives 24 * 455 = 10920, the initial
        /// xMax and yMax, so the initializers agree with what the XGrid and XPitch setters would
        /// compute.
        /// </summary>
        private int columnCount = 24;
        private int rowCount = 24;
        private float cellWidth = 455;
        private float cellHeight = 455;
        private float xMax = 10920;
        private float yMax = 10920;
        /// <summary>
        /// homeXMax and homeYMax are changed only by the grid count and pitch setters. The XMax and
        /// YMax setters leave them alone, so they keep the last full-grid extent.
        /// </summary>
        private float homeXMax = 10920;
        private float homeYMax = 10920;
        private Color gridLineColor = Color.White;
        private Color gridShadowColor = Color.DarkGray;
        private float gridLineWidth = 1;
        private DashStyle gridDashStyle = DashStyle.Solid;
        /// <summary>
        /// Upper bound for the nearest-element searches. The comparison there is strict, so a
        /// marker or line exactly 455 away is a miss. It matches the default cell pitch, so a click
        /// can reach an item up to almost one grid cell away.
        /// </summary>
        private float hitTolerance = 455;
        private Color pointColor = Color.Black;
        private float pointWidth = 1;
        private DashStyle pointStyle = DashStyle.DashDot;
        private Font labelFont = new Font(StringDecoder.Decode(""), 9);
        private Color labelColor = Color.Black;
        private MarkerShape pointShape = MarkerShape.Circle;
        /// <summary>
        /// Size of a point marker. markerSize below is a separate, smaller value and is not used by
        /// the constructor.
        /// </summary>
        private SizeF pointSize = new SizeF(100, 100);
        private Color circleColor = Color.Blue;
        private float circleWidth = 1;
        private DashStyle circleStyle = DashStyle.Solid;
        private Color lineColor = Color.Blue;
        private float lineWidth = 2;
        private DashStyle lineStyle = DashStyle.Solid;
        private Color polylineColor = Color.Blue;
        private float polylineWidth = 2;
        private DashStyle polylineStyle = DashStyle.Solid;
        private Color circleLineColor = Color.Blue;
        private float circleLineWidth = 2;
        private DashStyle circleLineStyle = DashStyle.Solid;
        private Color shapeColor = Color.Blue;
        private float shapeWidth = 2;
        private DashStyle shapeStyle = DashStyle.Solid;
        private Color rectangleColor = Color.Orange;
        private float rectangleWidth = 2;
        private DashStyle rectangleStyle = DashStyle.Solid;
        private Color polygonColor = Color.Orange;
        private float polygonWidth = 2;
        private DashStyle polygonStyle = DashStyle.Solid;
        private Color selectedColor = Color.Gray;
        private float selectedWidth = 2;
        private DashStyle selectedStyle = DashStyle.Solid;
        private SizeF markerSize = new SizeF(50, 50);
        private float angleArcRadius = 500;
        /// <summary>
        /// Each style field passed below is a Color, float or DashStyle value, all of which are
        /// value types. So each collection receives the values current at this moment, and changing
        /// a field later does not by itself restyle an existing collection.
        /// </summary>
        public DrawingCanvas()
        {
            lineRubberBand = new LineRubberBand(this, gridBackColor);
            frameRubberBand = new FrameRubberBand(this, gridBackColor, gridFrameStyle);
            gridLineLayer = new GridLineSettings(gridLineColor, gridShadowColor, gridLineWidth, gridDashStyle);
            baseLineLayer = new BaseLineShape(pointColor, pointWidth, pointStyle);
            // The point layer takes its stroke from the circle fields, not from pointColor,
            // pointWidth and pointStyle. Those three go to the base-line layer on the line above.
            pointLayer = new ItemList(pointShape, pointSize, circleColor, circleWidth, circleStyle);
            selectedTexts = new ItemList(pointShape, pointSize, selectedColor, selectedWidth, selectedStyle);
            lineLayer = new LineCollection(lineColor, lineWidth, lineStyle);
            polylineLayer = new Block(polylineColor, polylineWidth, polylineStyle);
            selectedLines = new LineCollection(selectedColor, selectedWidth, selectedStyle);
            circleLayer = new CircleCollection(circleLineColor, circleLineWidth, circleLineStyle);
            arcLayer = new ShapeCollection(shapeColor, shapeWidth, shapeStyle);
            rectangleLayer = new RectangleCollection(rectangleColor, rectangleWidth, rectangleStyle);
            guideRectangles = new RectangleCollection(selectedColor, selectedWidth, selectedStyle);
            polygonLayer = new PolygonCollection(polygonColor, polygonWidth, polygonStyle);
            selectedCurves = new PolygonCollection(selectedColor, selectedWidth, selectedStyle);
            stringLayer = new EntityCollection();
            dimensions = new DimensionCollection();
            // pointSelection is built empty and colored afterwards, while the other selections get
            // defaultColor and defaultWidth through their constructors. Each selection reuses its
            // own layer's dash style.
            pointSelection = new ItemList();
            pointSelection.Color = defaultColor;
            pointSelection.Width = defaultWidth;
            gridLineSelection = new LineCollection(defaultColor, defaultWidth, gridDashStyle);
            baseLineSelection = new LineCollection(defaultColor, defaultWidth, pointStyle);
            lineSelection = new LineCollection(defaultColor, defaultWidth, lineStyle);
            polylineSelection = new Block(defaultColor, defaultWidth, polylineStyle);
            circleSelection = new CircleCollection(defaultColor, defaultWidth, circleLineStyle);
            arcSelection = new ShapeCollection(defaultColor, defaultWidth, shapeStyle);
            rectangleSelection = new RectangleCollection(defaultColor, defaultWidth, rectangleStyle);
            polygonSelection = new PolygonCollection(defaultColor, defaultWidth, polygonStyle);
            stringSelection = new EntityCollection();
            dimensionSelection = new DimensionCollection();
            Vertices = new List<PointF>();
            pickedPoints = new ItemList();
            pickedLines = new LineCollection();
            stringBuffer = new EntityCollection();
            zoomCorners = new ItemList();
            // Undo capacity comes from defaultMaxUndo, 100 by default. The redo stack is given no
            // limit here.
            undoStack = new UndoStack(defaultMaxUndo);
            redoStack = new RedoStack();
            jobInfo = new DataChangedHashtable();
            // The grid is built before any event handler is attached below, so changes made while
            // building it cannot reach OnGridLinesChanging or RedrawGridLines.
            BuildGrid();
            // Clearing after BuildGrid means the canvas starts with an empty undo stack, whatever
            // the grid build left on it.
            undoStack.Clear();
            // Each layer's BeforeChange event goes to a per-layer handler that runs before the
            // layer's contents change. The dimension layer is reached through the Dimensions
            // property rather than the dimensions field.
            gridLineLayer.BeforeChange += new System.EventHandler(OnGridLinesChanging);
            baseLineLayer.BeforeChange += new System.EventHandler(OnBaseLinesChanging);
            pointLayer.BeforeChange += new System.EventHandler(OnPointsChanging);
            lineLayer.BeforeChange += new System.EventHandler(OnLinesChanging);
            polylineLayer.BeforeChange += new System.EventHandler(OnPolylinesChanging);
            circleLayer.BeforeChange += new System.EventHandler(OnCirclesChanging);
            arcLayer.BeforeChange += new System.EventHandler(OnArcsChanging);
            rectangleLayer.BeforeChange += new System.EventHandler(OnRectanglesChanging);
            polygonLayer.BeforeChange += new System.EventHandler(OnPolygonsChanging);
            stringLayer.BeforeChange += new System.EventHandler(OnStringsChanging);
            Dimensions.BeforeChange += new System.EventHandler(OnDimensionsChanging);
            // Changed events go to a per-layer redraw handler, one for each of the same eleven
            // layers.
            gridLineLayer.Changed += new System.EventHandler(RedrawGridLines);
            baseLineLayer.Changed += new System.EventHandler(RedrawBaseLines);
            pointLayer.Changed += new System.EventHandler(RedrawPoints);
            lineLayer.Changed += new System.EventHandler(RedrawLines);
            polylineLayer.Changed += new System.EventHandler(RedrawPolylines);
            circleLayer.Changed += new System.EventHandler(RedrawCircles);
            arcLayer.Changed += new System.EventHandler(RedrawArcs);
            rectangleLayer.Changed += new System.EventHandler(RedrawRectangles);
            polygonLayer.Changed += new System.EventHandler(RedrawPolygons);
            stringLayer.Changed += new System.EventHandler(RedrawStrings);
            Dimensions.Changed += new System.EventHandler(RedrawDimensions);
            // A change to the picked points goes to NotifyUndoAvailable, not to a redraw handler.
            pickedPoints.Changed += new System.EventHandler(NotifyUndoAvailable);
            // Undo and redo stack changes go to handlers of their own. Going by their names, these
            // raise UndoStackChanged and RedoStackChanged for callers.
            undoStack.Changed += new System.EventHandler(NotifyUndoChanged);
            redoStack.Changed += new System.EventHandler(NotifyRedoChanged);
            // Changes to a layer's status, unlike changes to its contents, all go to one shared
            // handler that repaints the whole canvas.
            gridLineLayer.LayerStatusChanged += new System.EventHandler(RedrawCanvas);
            baseLineLayer.LayerStatusChanged += new System.EventHandler(RedrawCanvas);
            pointLayer.LayerStatusChanged += new System.EventHandler(RedrawCanvas);
            lineLayer.LayerStatusChanged += new System.EventHandler(RedrawCanvas);
            polylineLayer.LayerStatusChanged += new System.EventHandler(RedrawCanvas);
            circleLayer.LayerStatusChanged += new System.EventHandler(RedrawCanvas);
            arcLayer.LayerStatusChanged += new System.EventHandler(RedrawCanvas);
            rectangleLayer.LayerStatusChanged += new System.EventHandler(RedrawCanvas);
            polygonLayer.LayerStatusChanged += new System.EventHandler(RedrawCanvas);
            stringLayer.LayerStatusChanged += new System.EventHandler(RedrawCanvas);
            Dimensions.LayerStatusChanged += new System.EventHandler(RedrawCanvas);
        }
        /// <summary>
        /// The base control is disposed first, and then every layer, selection, scratch and undo
        /// reference is set to null. Any member that dereferences them after disposal throws
        /// NullReferenceException.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            lineRubberBand = null;
            frameRubberBand = null;
            gridLineLayer = null;
            baseLineLayer = null;
            pointLayer = null;
            lineLayer = null;
            polylineLayer = null;
            circleLayer = null;
            arcLayer = null;
            rectangleLayer = null;
            polygonLayer = null;
            stringLayer = null;
            dimensions = null;
            selectedTexts = null;
            selectedLines = null;
            guideRectangles = null;
            selectedCurves = null;
            gridLineSelection = null;
            baseLineSelection = null;
            pointSelection = null;
            lineSelection = null;
            polylineSelection = null;
            circleSelection = null;
            arcSelection = null;
            rectangleSelection = null;
            polygonSelection = null;
            stringSelection = null;
            dimensionSelection = null;
            Vertices = null;
            pickedPoints = null;
            pickedLines = null;
            stringBuffer = null;
            zoomCorners = null;
            undoStack = null;
            redoStack = null;
        }

        /// <summary>
        /// Custom event accessors. MethodImplOptions.Synchronized on an instance accessor locks the
        /// canvas instance itself, so adding and removing handlers is serialized with other locks
        /// taken on this object.
        /// </summary>
        public event DrawnHandler BaseLineDrawn
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { baseLineDrawnHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { baseLineDrawnHandler -= value; }
        }
        public event DrawnHandler PointDrawn
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { pointDrawnHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { pointDrawnHandler -= value; }
        }
        public event DrawnHandler LineDrawn
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { lineDrawnHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { lineDrawnHandler -= value; }
        }
        public event DrawnHandler PolylineDrawn
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { polylineDrawnHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { polylineDrawnHandler -= value; }
        }
        public event DrawnHandler CircleDrawn
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { circleDrawnHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { circleDrawnHandler -= value; }
        }
        public event DrawnHandler ArcDrawn
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { arcDrawnHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { arcDrawnHandler -= value; }
        }
        public event DrawnHandler RectangleDrawn
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { rectangleDrawnHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { rectangleDrawnHandler -= value; }
        }
        public event DrawnHandler PolygonDrawn
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { polygonDrawnHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { polygonDrawnHandler -= value; }
        }
        public event DrawnHandler StringDrawn
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { stringDrawnHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { stringDrawnHandler -= value; }
        }
        public event DrawnHandler DimensionDrawn
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { dimensionDrawnHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { dimensionDrawnHandler -= value; }
        }
        public event MovedHandler PointMoved
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { pointMovedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { pointMovedHandler -= value; }
        }
        public event MovedHandler LineMoved
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { lineMovedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { lineMovedHandler -= value; }
        }
        public event CopiedHandler PointCopied
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { pointCopiedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { pointCopiedHandler -= value; }
        }
        public event CopiedHandler LineCopied
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { lineCopiedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { lineCopiedHandler -= value; }
        }
        public event SelectedHandler ObjectSelected
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { objectSelectedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { objectSelectedHandler -= value; }
        }
        public event SelectedHandler GridLineSelected
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { gridLineSelectedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { gridLineSelectedHandler -= value; }
        }
        public event SelectedHandler BaseLineSelected
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { baseLineSelectedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { baseLineSelectedHandler -= value; }
        }
        public event SelectedHandler PointSelected
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { pointSelectedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { pointSelectedHandler -= value; }
        }
        public event SelectedHandler LineSelected
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { lineSelectedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { lineSelectedHandler -= value; }
        }
        public event SelectedHandler PolylineSelected
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { polylineSelectedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { polylineSelectedHandler -= value; }
        }
        public event SelectedHandler CircleSelected
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { circleSelectedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { circleSelectedHandler -= value; }
        }
        public event SelectedHandler ArcSelected
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { arcSelectedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { arcSelectedHandler -= value; }
        }
        public event SelectedHandler RectangleSelected
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { rectangleSelectedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { rectangleSelectedHandler -= value; }
        }
        public event SelectedHandler PolygonSelected
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { polygonSelectedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { polygonSelectedHandler -= value; }
        }
        public event SelectedHandler StringSelected
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { stringSelectedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { stringSelectedHandler -= value; }
        }
        public event SelectedHandler DimensionSelected
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { dimensionSelectedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { dimensionSelectedHandler -= value; }
        }
        public event TrimmingEventHandler FinishTrimming
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { finishTrimmingHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { finishTrimmingHandler -= value; }
        }
        public event MeasuringEventHandler FinishMeasuring
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { finishMeasuringHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { finishMeasuringHandler -= value; }
        }
        /// <summary>
        /// Callers subscribe to these to follow the undo and redo history. Only add and remove are
        /// defined here.
        /// </summary>
        public event EventHandler UndoStackChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { undoStackChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { undoStackChangedHandler -= value; }
        }
        public event EventHandler RedoStackChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { redoStackChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { redoStackChangedHandler -= value; }
        }

        /// <summary>
        /// Returns the result of StringDecoder.Decode, called again on every read. Nothing here
        /// caches it.
        /// </summary>
        public string ClassName
        {
            get
            {
                return StringDecoder.Decode("");
            }
        }
        /// <summary>
        /// Also decoded afresh on each get. This value is separate from the VersionNumber constant.
        /// </summary>
        public string Version
        {
            get
            {
                return StringDecoder.Decode("1Ĭȱ");
            }
        }
        /// <summary>
        /// These three getters return FileTitle, FileAuthor and FileNotes exactly as stored. Each
        /// starts as String.Empty.
        /// </summary>
        public string OsVersion
        {
            get
            {
                return FileTitle;
            }
        }
        public string FrameworkVersion
        {
            get
            {
                return FileAuthor;
            }
        }
        public string Resolution
        {
            get
            {
                return FileNotes;
            }
        }
        /// <summary>
        /// The setter resets transient state before it stores the new tool, so Deselect,
        /// ClearHoverItems and the rubber-band erases still see the previous currentTool.
        /// </summary>
        public EditCommand Mode
        {
            get
            {
                return currentTool;
            }
            set
            {
                Deselect();
                ClearHoverItems();
                lineRubberBand.EraseLine();
                frameRubberBand.EraseFrame();
                this.Invalidate();
                // Area zoom is switched off on every tool change, even when the same tool is
                // assigned again.
                areaZoomEnabled = false;
                currentTool = value;
                // The tool is compared as an integer. Values 12 through 20 inclusive, or
                // SelectArea, force single selection. For example, a tool with value 15 passes the
                // range check, while 11 or 21 do not unless it is SelectArea.
                int tool = (int)currentTool;
                if ((tool >= 12 && tool <= 20) || currentTool == EditCommand.SelectArea)
                {
                    // This goes through the SelectMode setter, so Deselect and Invalidate run a
                    // second time in this path.
                    SelectMode = SelectionMode.Single;
                }
            }
        }
        /// <summary>
        /// The new mode is stored before Deselect runs, so Deselect sees the new mode. Assigning
        /// the current value still clears the selection.
        /// </summary>
        public SelectionMode SelectMode
        {
            get
            {
                return selectMode;
            }
            set
            {
                selectMode = value;
                Deselect();
                this.Invalidate();
            }
        }
        /// <summary>
        /// Only stores the value. This setter does not repaint the canvas.
        /// </summary>
        public RenderQuality DrawingMode
        {
            get
            {
                return renderQuality;
            }
            set
            {
                renderQuality = value;
            }
        }
        /// <summary>
        /// Plain flag. The Mode setter also clears it on every tool change.
        /// </summary>
        public bool AreaZoom
        {
            get
            {
                return areaZoomEnabled;
            }
            set
            {
                areaZoomEnabled = value;
            }
        }
        /// <summary>
        /// File names for the undo and redo data, stored as given with no checks.
        /// </summary>
        public string UndoFileName
        {
            get
            {
                return fileName;
            }
            set
            {
                fileName = value;
            }
        }
        public string RedoFileName
        {
            get
            {
                return fileName2;
            }
            set
            {
                fileName2 = value;
            }
        }
        /// <summary>
        /// The designer attributes put the property under a grid category with a description.
        /// RefreshProperties.All makes the property grid re-read every property after this one
        /// changes.
        /// </summary>
        [Category("ｸﾞﾘｯﾄﾞ")]
        [Description("ｸﾞﾘｯﾄﾞの左ﾏｰｼﾞﾝをﾋﾟｸｾﾙ単位で設定します。")]
        [RefreshProperties(RefreshProperties.All)]
        public int LeftMargin
        {
            get
            {
                return MarginLeft;
            }
            set
            {
                MarginLeft = value;
                // Refresh invalidates the control and repaints it at once. The margin change shows
                // immediately, but the grid is not rebuilt.
                this.Refresh();
            }
        }
        [Category("ｸﾞﾘｯﾄﾞ")]
        [Description("ｸﾞﾘｯﾄﾞの右ﾏｰｼﾞﾝをﾋﾟｸｾﾙ単位で設定します。")]
        [RefreshProperties(RefreshProperties.All)]
        public int RightMargin
        {
            get
            {
                return MarginRight;
            }
            set
            {
                MarginRight = value;
                this.Refresh();
            }
        }
        [Category("ｸﾞﾘｯﾄﾞ")]
        [Description("ｸﾞﾘｯﾄﾞの上ﾏｰｼﾞﾝをﾋﾟｸｾﾙ単位で設定します。")]
        [RefreshProperties(RefreshProperties.All)]
        public int TopMargin
        {
            get
            {
                return MarginTop;
            }
            set
            {
                MarginTop = value;
                this.Refresh();
            }
        }
        [Category("ｸﾞﾘｯﾄﾞ")]
        [Description("ｸﾞﾘｯﾄﾞの下ﾏｰｼﾞﾝをﾋﾟｸｾﾙ単位で設定します。")]
        [RefreshProperties(RefreshProperties.All)]
        public int BottomMargin
        {
            get
            {
                return MarginBottom;
            }
            set
            {
                MarginBottom = value;
                this.Refresh();
            }
        }
        /// <summary>
        /// Setting the base offset also resets the view offset to the same value, so any panning
        /// held in viewOffsetX is lost.
        /// </summary>
        public float OffsetX
        {
            get
            {
                return BaseOffsetX;
            }
            set
            {
                BaseOffsetX = value;
                viewOffsetX = BaseOffsetX;
            }
        }
        public float OffsetY
        {
            get
            {
                return BaseOffsetY;
            }
            set
            {
                BaseOffsetY = value;
                viewOffsetY = BaseOffsetY;
            }
        }
        /// <summary>
        /// Changing the cell count recomputes the extent and rebuilds the grid. For example, 30
        /// columns at the default 455 pitch gives xMax = homeXMax = 13650.
        /// </summary>
        [Category("ｸﾞﾘｯﾄﾞ")]
        [Description("X方向のｸﾞﾘｯﾄﾞ数を設定します。")]
        [RefreshProperties(RefreshProperties.All)]
        public int XGrid
        {
            get
            {
                return columnCount;
            }
            set
            {
                columnCount = value;
                // Both xMax and homeXMax take the product, so any extent previously set through
                // XMax is overwritten.
                xMax = columnCount * cellWidth;
                homeXMax = xMax;
                BuildGrid();
                this.Refresh();
            }
        }

        /// <summary>
        /// Same steps as XGrid on the vertical axis, using rowCount and cellHeight.
        /// </summary>
        [Category("ｸﾞﾘｯﾄﾞ")]
        [Description("Y方向のｸﾞﾘｯﾄﾞ数を設定します。")]
        [RefreshProperties(RefreshProperties.All)]
        public int YGrid
        {
            get
            {
                return rowCount;
            }
            set
            {
                rowCount = value;
                yMax = rowCount * cellHeight;
                homeYMax = yMax;
                BuildGrid();
                this.Refresh();
            }
        }

        /// <summary>
        /// The pitch setters follow the same steps as the count setters. For example, a pitch of
        /// 910 with 24 columns gives xMax = 21840.
        /// </summary>
        [Category("ｸﾞﾘｯﾄﾞ")]
        [Description("X方向のｸﾞﾘｯﾄﾞﾋﾟｯﾁをmm単位で設定します。")]
        [RefreshProperties(RefreshProperties.All)]
        public float XPitch
        {
            get
            {
                return cellWidth;
            }
            set
            {
                // BuildGrid runs after xMax and homeXMax are updated, so it works with the new
                // extent.
                cellWidth = value;
                xMax = columnCount * cellWidth;
                homeXMax = xMax;
                BuildGrid();
                this.Refresh();
            }
        }

        [Category("ｸﾞﾘｯﾄﾞ")]
        [Description("Y方向のｸﾞﾘｯﾄﾞﾋﾟｯﾁをmm単位で設定します。")]
        [RefreshProperties(RefreshProperties.All)]
        public float YPitch
        {
            get
            {
                return cellHeight;
            }
            set
            {
                cellHeight = value;
                yMax = rowCount * cellHeight;
                homeYMax = yMax;
                BuildGrid();
                this.Refresh();
            }
        }
        /// <summary>
        /// Unlike XGrid and XPitch, these setters only store the value. They do not rebuild the
        /// grid, repaint, or change homeXMax or homeYMax.
        /// </summary>
        public float XMax
        {
            get
            {
                return xMax;
            }
            set
            {
                xMax = value;
            }
        }
        public float YMax
        {
            get
            {
                return yMax;
            }
            set
            {
                yMax = value;
            }
        }
        /// <summary>
        /// Getter only. The ratio can't be set through this property.
        /// </summary>
        public float Ratio
        {
            get
            {
                return ratio;
            }
        }
        /// <summary>
        /// The grid style setters only store the field. They do not rebuild or repaint, and
        /// gridLineLayer keeps the style values it was given in the constructor.
        /// </summary>
        [Category("ｸﾞﾘｯﾄﾞ")]
        [Description("ｸﾞﾘｯﾄﾞの線色を設定します。")]
        [RefreshProperties(RefreshProperties.All)]
        public Color GridLineColor
        {
            get
            {
                return gridLineColor;
            }
            set
            {
                gridLineColor = value;
            }
        }
        [Category("ｸﾞﾘｯﾄﾞ")]
        [Description("ｸﾞﾘｯﾄﾞの影色を設定します。")]
        [RefreshProperties(RefreshProperties.All)]
        public Color GridShadowColor
        {
            get
            {
                return gridShadowColor;
            }
            set
            {
                gridShadowColor = value;
            }
        }
        [Category("ｸﾞﾘｯﾄﾞ")]
        [Description("ｸﾞﾘｯﾄﾞの線幅を設定します。")]
        [RefreshProperties(RefreshProperties.All)]
        public float GridLineWidth
        {
            get
            {
                return gridLineWidth;
            }
            set
            {
                gridLineWidth = value;
            }
        }
        [Category("ｸﾞﾘｯﾄﾞ")]
        [Description("ｸﾞﾘｯﾄﾞの線種を設定します。")]
        [RefreshProperties(RefreshProperties.All)]
        public DashStyle GridLineStyle
        {
            get
            {
                return gridDashStyle;
            }
            set
            {
                gridDashStyle = value;
            }
        }
        /// <summary>
        /// Reads and writes the grid layer's own Visible flag directly, with no backing field here.
        /// When it is false, FindNearestGridLineIndex returns -1.
        /// </summary>
        [Category("ｸﾞﾘｯﾄﾞ")]
        [Description("ｸﾞﾘｯﾄﾞの表示･非表示を設定します。")]
        [RefreshProperties(RefreshProperties.All)]
        public bool GridLineVisible
        {
            get
            {
                return gridLineLayer.Visible;
            }
            set
            {
                gridLineLayer.Visible = value;
            }
        }
        /// <summary>
        /// Browsable(false) hides the property from the property grid, and
        /// DesignerSerializationVisibility.Hidden keeps the designer from writing it into generated
        /// code, so it can only be set at run time.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool AvoidUndo
        {
            get
            {
                return avoidUndoFlag;
            }
            set
            {
                avoidUndoFlag = value;
            }
        }
    }
}
