/*
 * Holds a marker, a name and a type flag as DxfValue pairs whose codes come from StringDecoder;
 * only the name is exposed, and its setter replaces the whole DxfValue rather than its data.
 */
namespace App.Drawing {
    /// <summary>
    /// DXFのブロック定義オブジェクトの共通要素を保持するクラス
    /// </summary>
    public class StyleRecord : DxfObject {
        #region フィールド変数

        private DxfValue acDbMarker = new DxfValue(StringDecoder.Decode("2Ĳȱ"), StringDecoder.Decode(""));
        private DxfValue name = new DxfValue(StringDecoder.Decode("3"), string.Empty);
        private DxfValue typeFlag = new DxfValue(StringDecoder.Decode("0Ķȱ"), StringDecoder.Decode("1"));

        #endregion フィールド変数

        #region 初期化処理

        public StyleRecord() {
            //初期化処理なし
        }

        #endregion 初期化処理

        #region プロパティー

        /// <summary>
        /// 2:ブロック名
        /// </summary>
        public DxfValue Name {
            get { return this.name; }
            set { this.name = value; }
        }

        #endregion プロパティー
    }
}
