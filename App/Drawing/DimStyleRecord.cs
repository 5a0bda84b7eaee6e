/*
 * Gathers the values of one dimension record as DxfValue pairs, each made of a group code decoded
 * through StringDecoder and a data string. The fields are built first, the constructor then gives
 * the Z components a decoded default, and the properties hand out the stored objects so callers
 * fill in data through them. Only Style and RotateAngle can be swapped for a new DxfValue; every
 * other field keeps the instance created here.
 */
namespace App.Drawing {
    /// <summary>
    /// DXFの角度寸法オブジェクトの共通要素を保持するクラス
    /// </summary>
    public class DimStyleRecord : TableRecord {
        #region フィールド変数

        /// <summary>
        /// These three marker values are built from the same encoded code and data arguments and
        /// differ only in the property that exposes them.
        /// </summary>
        private DxfValue acDbDimension = new DxfValue(StringDecoder.Decode("2Ĳȱ"), StringDecoder.Decode(""));
        private DxfValue acDbAlignedDimension = new DxfValue(StringDecoder.Decode("2Ĳȱ"), StringDecoder.Decode(""));
        private DxfValue acDbRotatedDimension = new DxfValue(StringDecoder.Decode("2Ĳȱ"), StringDecoder.Decode(""));
        /// <summary>
        /// Apart from the marker and Style entries, each value starts with empty data, so a caller
        /// must set Data before the record carries anything for that code.
        /// </summary>
        private DxfValue name = new DxfValue(StringDecoder.Decode("3"), string.Empty);
        private DxfValue flag = new DxfValue(StringDecoder.Decode("5ı"), string.Empty);
        private DxfValue attach = new DxfValue(StringDecoder.Decode("5İ"), string.Empty);
        private DxfValue measured = new DxfValue(StringDecoder.Decode("6ĳ"), string.Empty);
        private DxfValue style = new DxfValue(StringDecoder.Decode("2"), StringDecoder.Decode(""));
        /// <summary>
        /// Each point is held as three separate values, one per axis, for point, end, direction and
        /// extent alike, so a coordinate is set by writing X, Y and Z one by one.
        /// </summary>
        private DxfValue pointX = new DxfValue(StringDecoder.Decode("3ı"), string.Empty);
        private DxfValue pointY = new DxfValue(StringDecoder.Decode("0ı"), string.Empty);
        private DxfValue pointZ = new DxfValue(StringDecoder.Decode("1ı"), string.Empty);
        private DxfValue endX = new DxfValue(StringDecoder.Decode("3İ"), string.Empty);
        private DxfValue endY = new DxfValue(StringDecoder.Decode("0İ"), string.Empty);
        private DxfValue endZ = new DxfValue(StringDecoder.Decode("1İ"), string.Empty);
        private DxfValue directionX = new DxfValue(StringDecoder.Decode("3Ĳ"), string.Empty);
        private DxfValue directionY = new DxfValue(StringDecoder.Decode("0Ĳ"), string.Empty);
        private DxfValue directionZ = new DxfValue(StringDecoder.Decode("1Ĳ"), string.Empty);
        private DxfValue extentX = new DxfValue(StringDecoder.Decode("3ĵ"), string.Empty);
        private DxfValue extentY = new DxfValue(StringDecoder.Decode("0ĵ"), string.Empty);
        private DxfValue extentZ = new DxfValue(StringDecoder.Decode("1ĵ"), string.Empty);
        private DxfValue rotateAngle = new DxfValue(StringDecoder.Decode("7ı"), string.Empty);

        #endregion フィールド変数

        #region 初期化処理

        /// <summary>
        /// Only the Z components get data here while X and Y stay empty, so a caller that sets just
        /// X and Y still has a Z value carrying the constructor's default.
        /// </summary>
        public DimStyleRecord() {
            // All four Z fields receive data decoded from the same encoded string, so they begin
            // equal.
            this.pointZ.Data = StringDecoder.Decode("3Ĭȱ");
            this.endZ.Data = StringDecoder.Decode("3Ĭȱ");
            this.directionZ.Data = StringDecoder.Decode("3Ĭȱ");
            this.extentZ.Data = StringDecoder.Decode("3Ĭȱ");
        }

        #endregion 初期化処理

        #region プロパティー

        //2次元角度寸法、AcDbDimension のみりなら AcDb3PointAngularDimension の一方（もしくは両方）
        public DxfValue AcDbDimension {
            get { return acDbDimension; }
        }

        //3次元もしくは AcDbDimension 以外のDXFコードが存在したら AcDb3PointAngularDimension（もしくはその一方）
        public DxfValue AcDbAlignedDimension {
            get { return acDbAlignedDimension; }
        }

        //回転角度寸法で存在する
        public DxfValue AcDbRotatedDimension {
            get { return acDbRotatedDimension; }
        }

        /// <summary>
        /// 2:ブロック名
        /// </summary>
        public DxfValue Name {
            get { return name; }
        }

        /// <summary>
        /// 5:ハンドル
        /// </summary>
        public DxfValue Flag {
            get { return flag; }
        }

        /// <summary>
        /// 330:周辺/外枠データの親
        /// </summary>
        public DxfValue Attach {
            get { return attach; }
        }

        /// <summary>
        /// 1001
        /// </summary>
        public DxfValue Measured {
            get { return measured; }
        }

        /// <summary>
        /// Unlike most properties here, Style has a setter, so assigning replaces the whole
        /// DxfValue, group code included, rather than just its Data.
        /// </summary>
        public DxfValue Style {
            get { return style; }
            set { style = value; }
        }

        public DxfValue PointX {
            get { return pointX; }
        }

        public DxfValue PointY {
            get { return pointY; }
        }

        public DxfValue PointZ {
            get { return pointZ; }
        }

        public DxfValue EndX {
            get { return endX; }
        }

        public DxfValue EndY {
            get { return endY; }
        }

        public DxfValue EndZ {
            get { return endZ; }
        }

        public DxfValue DirectionX {
            get { return directionX; }
        }

        public DxfValue DirectionY {
            get { return directionY; }
        }

        public DxfValue DirectionZ {
            get { return directionZ; }
        }

        public DxfValue ExtentX {
            get { return extentX; }
        }

        public DxfValue ExtentY {
            get { return extentY; }
        }

        public DxfValue ExtentZ {
            get { return extentZ; }
        }

        /// <summary>
        /// 50:寸法線回転角度
        /// </summary>
        public DxfValue RotateAngle {
            // The setter swaps the stored DxfValue, so the new value's group code takes the place
            // of the one set in the field initializer.
            get { return rotateAngle; }
            set { rotateAngle = value; }
        }

        #endregion プロパティー
    }
}
