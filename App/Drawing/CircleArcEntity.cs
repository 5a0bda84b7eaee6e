/*
 * Describes a circular arc as a set of text-valued DxfValue fields for DXF output: the center
 * X/Y/Z, the radius, the start and end angles and two marker values. The handle, layer, line type
 * and color fields are inherited from TableRecord. Numbers are written with the invariant culture
 * so the decimal separator is always '.'. Constructors and the angle setters shift each angle by
 * at most one 360° step. Center converts the stored X/Y text back to a PointF and throws
 * PropertyValueException when either is not numeric.
 */
using Microsoft.VisualBasic;
using System;
using System.Drawing;
using System.Globalization;

namespace App.Drawing
{
  /// <summary>
  /// The Arc class defines a circular arc.
  /// </summary>
  public class CircleArcEntity : TableRecord
  {
    /// <summary>
    /// Passed as the source of the PropertyValueException thrown by the Center getter.
    /// </summary>
    private string _Name = "AcDbCircle";
    private DxfValue _AcDbCircle = new DxfValue(StringDecoder.Decode("2Ĳȱ"), "");   // The AcDbCircle marker.
    private DxfValue _AcDbArc = new DxfValue(StringDecoder.Decode("2Ĳȱ"), "");  // The AcDbArc marker.

    private DxfValue _X = new DxfValue(StringDecoder.Decode("3ı"), string.Empty);    // The X coordinate.
    private DxfValue _Y = new DxfValue(StringDecoder.Decode("0ı"), string.Empty);    // The Y coordinate.
    private DxfValue _Z = new DxfValue(StringDecoder.Decode("1ı"), string.Empty);    // The Z coordinate.
    private DxfValue _Radius = new DxfValue(StringDecoder.Decode("6ı"), string.Empty);    // The Radius.
    private DxfValue _StartAngle = new DxfValue(StringDecoder.Decode("7ı"), string.Empty);    // The start angle.
    private DxfValue _EndAngle = new DxfValue(StringDecoder.Decode("7İ"), string.Empty);    // The end angle.

    /// <summary>
    /// A Constructor that takes no arguments.
    /// </summary>
    public CircleArcEntity()
      : base()
    {
    }

    /// <summary>
    /// A Constructor that takes arguments.
    /// </summary>
    public CircleArcEntity(int _handle, string _layer, string _linetype, int _color, PointF _center, float _radius, float _startAngle, float _endAngle)
      : this()
    {
      // The handle is written as uppercase hexadecimal: 26 becomes "1A" and 255 becomes "FF".
      Handle.Data = Convert.ToString(_handle, 16).ToUpper();
      Layer.Data = _layer;
      LineType.Data = _linetype;
      Color.Data = _color.ToString();
      // Invariant culture keeps '.' as the decimal separator whatever the machine's locale, so 1.5
      // is never written as "1,5".
      _X.Data = _center.X.ToString(CultureInfo.InvariantCulture);
      _Y.Data = _center.Y.ToString(CultureInfo.InvariantCulture);
      // Z is reset to the same fixed decoded string here, in the other constructors and in the
      // Center setter, so a given Z is never used.
      _Z.Data = StringDecoder.Decode("3Ĭȱ");
      _Radius.Data = _radius.ToString(CultureInfo.InvariantCulture);

      // Adjust _startAngle if necessary to prevent errors.
      if (_startAngle < 0.0f)
        _startAngle += 360.0f;
      else if (_startAngle >= 360.0f)
        _startAngle -= 360.0f;

      // Adjust _endAngle if necessary to prevent errors.
      if (_endAngle < 0.0f)
        _endAngle += 360.0f;
      else if (_endAngle >= 360.0f)
        _endAngle -= 360.0f;

      // One adjustment step only: −30 becomes 330 and 370 becomes 10, but −400 only reaches −40
      // and 800 only 440.
      _StartAngle.Data = _startAngle.ToString(CultureInfo.InvariantCulture);
      _EndAngle.Data = _endAngle.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Same as the previous constructor except that Color keeps whatever the base class gives it.
    /// </summary>
    public CircleArcEntity(int _handle, string _layer, string _linetype, PointF _center, float _radius, float _startAngle, float _endAngle)
      : this()
    {
      Handle.Data = Convert.ToString(_handle, 16).ToUpper();
      Layer.Data = _layer;
      LineType.Data = _linetype;
      _X.Data = _center.X.ToString(CultureInfo.InvariantCulture);
      _Y.Data = _center.Y.ToString(CultureInfo.InvariantCulture);
      _Z.Data = StringDecoder.Decode("3Ĭȱ");
      _Radius.Data = _radius.ToString(CultureInfo.InvariantCulture);

      // Adjust _startAngle if necessary to prevent errors.
      if (_startAngle < 0.0f)
        _startAngle += 360.0f;
      else if (_startAngle >= 360.0f)
        _startAngle -= 360.0f;

      // Adjust _endAngle if necessary to prevent errors.
      if (_endAngle < 0.0f)
        _endAngle += 360.0f;
      else if (_endAngle >= 360.0f)
        _endAngle -= 360.0f;

      _StartAngle.Data = _startAngle.ToString(CultureInfo.InvariantCulture);
      _EndAngle.Data = _endAngle.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Leaves both LineType and Color at their base-class values.
    /// </summary>
    public CircleArcEntity(int _handle, string _layer, PointF _center, float _radius, float _startAngle, float _endAngle)
      : this()
    {
      Handle.Data = Convert.ToString(_handle, 16).ToUpper();
      Layer.Data = _layer;
      _X.Data = _center.X.ToString(CultureInfo.InvariantCulture);
      _Y.Data = _center.Y.ToString(CultureInfo.InvariantCulture);
      _Z.Data = StringDecoder.Decode("3Ĭȱ");
      _Radius.Data = _radius.ToString(CultureInfo.InvariantCulture);

      // Adjust _startAngle if necessary to prevent errors.
      if (_startAngle < 0.0f)
        _startAngle += 360.0f;
      else if (_startAngle >= 360.0f)
        _startAngle -= 360.0f;

      // Adjust _endAngle if necessary to prevent errors.
      if (_endAngle < 0.0f)
        _endAngle += 360.0f;
      else if (_endAngle >= 360.0f)
        _endAngle -= 360.0f;

      _StartAngle.Data = _startAngle.ToString(CultureInfo.InvariantCulture);
      _EndAngle.Data = _endAngle.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Read-only; the marker objects are fixed when the instance is created.
    /// </summary>
    public DxfValue AcDbCircle
    {
      get { return _AcDbCircle; }
    }

    public DxfValue AcDbArc
    {
      get { return _AcDbArc; }
    }

    /// <summary>
    /// The setter replaces the DxfValue object itself rather than its Data, and no angle-style
    /// normalization or numeric check is applied.
    /// </summary>
    public DxfValue X
    {
      get { return _X; }
      set { _X = value; }
    }

    public DxfValue Y
    {
      get { return _Y; }
      set { _Y = value; }
    }

    public DxfValue Z
    {
      get { return _Z; }
      set { _Z = value; }
    }

    /// <summary>
    /// Center is a PointF type value.
    /// </summary>
    public PointF Center
    {
      get
      {
        // Both texts must pass the Visual Basic IsNumeric test before conversion; a missing or
        // non-numeric X or Y leads to the exception below rather than a default point.
        if (Information.IsNumeric(_X.Data) && Information.IsNumeric(_Y.Data))
        {
          float x = Convert.ToSingle(_X.Data, CultureInfo.InvariantCulture);
          float y = Convert.ToSingle(_Y.Data, CultureInfo.InvariantCulture);
          PointF v = new PointF(x, y);
          return v;
        }
        else
        {
          string message = StringDecoder.Decode("庭欐蠥墝㑊琤咽㝤㡛㤃");
          throw new PropertyValueException(message, this._Name);
        }
      }

      set
      {
        // Writes both coordinates in invariant culture and also resets Z to the fixed value.
        _X.Data = value.X.ToString(CultureInfo.InvariantCulture);
        _Y.Data = value.Y.ToString(CultureInfo.InvariantCulture);
        _Z.Data = StringDecoder.Decode("3Ĭȱ");
      }
    }

    public DxfValue Radius
    {
      get { return _Radius; }
      set { _Radius = value; }
    }

    public DxfValue StartAngle
    {
      get { return _StartAngle; }

      set
      {
        // Data must be numeric text, or Convert.ToSingle throws FormatException before anything is
        // stored.
        float angle = Convert.ToSingle(value.Data, CultureInfo.InvariantCulture);

        if (angle < 0.0f)
          angle += 360.0f;
        else if (angle >= 360.0f)
          angle -= 360.0f;

        // The normalized text is written back into the caller's DxfValue, and that same object is
        // then kept, so the caller sees the change.
        value.Data = angle.ToString(CultureInfo.InvariantCulture);
        _StartAngle = value;
      }
    }

    public DxfValue EndAngle
    {
      get { return _EndAngle; }

      set
      {
        float angle = Convert.ToSingle(value.Data, CultureInfo.InvariantCulture);

        if (angle < 0.0f)
          angle += 360.0f;
        else if (angle >= 360.0f)
          angle -= 360.0f;

        value.Data = angle.ToString(CultureInfo.InvariantCulture);
        _EndAngle = value;
      }
    }
  }
}
