using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using App.Drawing;

namespace App.Dialogs
{
    // IDispose
    public class SolarQuote : IDisposable
    {
        // メンバ変数
        private string m_Title = "Pvd";

        // 環境設定ファイルパス
        private string m_CompanySettingFile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\Sankyo\Pvd\Setting\Pvd.xml";

        // ユーザー情報テーブル
        public DataTable SolarPanelData = null;
        /// <summary>
        /// The constructor replaces all six of these null initialisers with column-defined tables.
        /// The matching *Table properties return these same references, so callers reach one shared
        /// set of tables whether they use the public fields or the properties.
        /// </summary>
        public DataTable RailData = null;
        public DataTable PowerConditionerData = null;
        public DataTable ConnectionBoxData = null;
        public DataTable MonitorData = null;
        public DataTable OtherProductsData = null;

        // 環境設定
        private string m_MyCompany = string.Empty;
        /// <summary>
        /// These per-instance settings are filled by LoadCompanySettings from the first row of the
        /// Company table and written back by SaveCompanySettings. A column that is missing or
        /// DBNull in the file leaves the default shown here unchanged.
        /// </summary>
        private string m_MyBranch = string.Empty;
        private string m_MyCompanyAddress = string.Empty;
        private string m_MyCompanyPhone = string.Empty;
        private string m_MyCompanyUrl = string.Empty;
        private string m_MyName = string.Empty;
        /// <summary>
        /// This is the base folder for SettingFile, ProductsFile and CustomerFile. LoadProductsFile
        /// and SaveProductsFile both throw when it does not exist as a directory.
        /// </summary>
        private string m_CommonFolder = string.Empty;
        private string m_JobFolder = string.Empty;
        /// <summary>
        /// Unlike JobFolder, this value is not among the columns that SaveCompanySettings writes or
        /// LoadCompanySettings reads, so it lasts only as long as the instance.
        /// </summary>
        private string m_CurrentJobFolder = string.Empty;
        /// <summary>
        /// The settings file stores this as the enum member name, and LoadCompanySettings reads it
        /// back with Enum.Parse.
        /// </summary>
        private CadFormat m_Cad = CadFormat.Jww;
        /// <summary>
        /// The rate is persisted as text through decimal.ToString and read back with
        /// Convert.ToDecimal.
        /// </summary>
        private decimal m_ConsumptionTaxRate = 5;           // 消費税率=5%

        // 電力会社情報
        private DateTime m_OrderDate = DateTime.Today;
        /// <summary>
        /// None of the job fields from here down is saved or loaded by this class. Of them, only
        /// the roof and layout values are read by DrawRoofLayout and GetSpanBasedRate.
        /// </summary>
        private string m_OrderNumber = string.Empty;        // 注文番号
        private string m_Company = string.Empty;            // 依頼会社
        private string m_Branch = string.Empty;             // 所属
        private string m_Staff = string.Empty;              // 担当者
        private string m_JobTitle = string.Empty;           // 担当者役職
        private string m_CustomerName = string.Empty;       // 客先名
        private string m_CustomerPhone = string.Empty;      // 客先電話
        private string m_CustomerAddress = string.Empty;    // 客先住所
        private DateTime m_DeliveryDate = DateTime.Today;   // 納期
        private string m_Memo = string.Empty;               // 備考
        private string m_RoofType = string.Empty;           // 屋根材
        private string m_RoofPitch = string.Empty;          // 勾配
        private string m_RoofShape = string.Empty;          // 屋根形状
        /// <summary>
        /// This value is the rotation amount passed to DrawingCanvas.Rotate for the north arrow.
        /// Because the default is 90 rather than 0, a new instance draws a rotated arrow unless
        /// Orientation is set to 0.
        /// </summary>
        private int m_Orientation = 90;                     // 棟向き
        private bool m_UseDesignValue = false;              // 張付設計施工値を使用する
        /// <summary>
        /// The spans, the overhangs, the eave openings and UseDesignValue are not passed to
        /// PanelLayout by DrawRoofLayout. Here they are only stored and returned through their
        /// properties.
        /// </summary>
        private float m_LongSpan = 0f;                      // 長スパン(mm)
        private float m_ShortSpan = 0f;                     // 短スパン(mm)
        private float m_ExtLeft = 0.0f;                     // はみ出し左(mm)
        private float m_ExtRight = 0.0f;                    // はみ出し右(mm)
        private float m_LowerEave = 0.0f;                   // 下口開口(mm)
        private float m_UpperEave = 0.0f;                   // 上口開口(mm)
        /// <summary>
        /// DrawRoofLayout copies A, B and C to PanelLayout together with RoofShape.
        /// </summary>
        private float m_ALength = 0f;                       // A寸法(mm)
        private float m_BLength = 0f;                       // B寸法(mm)
        private float m_CLength = 0f;                       // C寸法(mm)
        /// <summary>
        /// DrawRoofLayout copies the four edge clearances to PanelLayout unchanged.
        /// </summary>
        private float m_LeftClearance = 0f;                 // 左クリアランス(mm)
        private float m_RightClearance = 0f;                // 右クリアランス(mm)
        private float m_LowerClearance = 0f;                // 下クリアランス(mm)
        private float m_UpperClearance = 0f;                // 上クリアランス(mm)
        private bool m_Zigzag = false;                      // ジグザグバランス設計施工
        /// <summary>
        /// This value goes unchanged to PanelLayout.LayoutStart; this class places no rule on its
        /// text.
        /// </summary>
        private string m_LayoutStart = string.Empty;
        /// <summary>
        /// DrawRoofLayout does not read these two fields. It takes the maker and the panel name as
        /// parameters instead.
        /// </summary>
        private string m_PanelMaker = string.Empty;
        private string m_Panel = string.Empty;
        /// <summary>
        /// The horizontal and vertical clearances are also copied to PanelLayout by DrawRoofLayout.
        /// </summary>
        private float m_HClearance = 0f;                    // 水平クリアランス(mm)
        private float m_VClearance = 0f;                    // 垂直クリアランス(mm)
        /// <summary>
        /// Only Width and Height are used, to size the canvas grid in DrawRoofLayout. This class
        /// sets the size independently of RoofPoints; it never derives one from the other.
        /// </summary>
        private SizeF m_RoofSize = SizeF.Empty;             // 屋根サイズ(mm)
        /// <summary>
        /// A null or empty array makes GetSpanBasedRate return 100. The same array reference is
        /// given both to the outline Polygon and to PanelLayout.
        /// </summary>
        private PointF[] m_RoofPoints = null;               // 屋根ポイントリスト(mm)

        // ソフトウェア情報
        private static string m_SetupDate = string.Empty;                   // セットアップ日
        private static string m_SetupPath = string.Empty;                   // セットアップ先ドライブ
        private static string m_Edition = string.Empty;                     // エディション
        private static string m_SerialCode = string.Empty;                  // シリアルコード
        private static string m_LicenseKey = string.Empty;                  // ライセンスキー
        /// <summary>
        /// Only the ExpirationDate setter changes this value. None of the setup or license
        /// load/save methods touches it.
        /// </summary>
        private static DateTime m_ExpirationDate = new DateTime(2000, 1, 1);// 有効期限(LicenseKeyより)
        /// <summary>
        /// LoadLicenseInfo and SaveLicenseInfo persist this value alone, in the Key column of the
        /// license file's License table.
        /// </summary>
        private static string m_OfflineCode = string.Empty;                 // オフラインコード
        /// <summary>
        /// This and the next value are exposed read-only through static properties, and nothing in
        /// this class assigns them again.
        /// </summary>
        private static string m_Url = "http://www.belnevio-k-inc.co.jp/";
        private static string m_MailAddress = "support-pvd@belnevio-k-inc.co.jp";

        /// <summary>
        /// Both files sit in the same per-user ApplicationData settings folder as the company
        /// settings file. LoadSetupInfo creates that folder on first run, and SaveLicenseInfo also
        /// creates it when it is missing.
        /// </summary>
        private static string m_UserInfoFile = Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ) + @"\Sankyo\Pvd\Setting\PvdUser.xml";
        private static string m_LicenseInfoFile = Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ) + @"\Sankyo\Pvd\Setting\PvdLicense.xml";


        #region コンストラクタ
        // コンストラクタ
        public SolarQuote()
        {
            // ユーザー情報テーブルインスタンス作成
            this.SetSolarPanelTableColumns();
            // Like the call above, each Set*TableColumns call assigns a brand-new DataTable to its
            // field, so calling one again later would discard that table's rows. The column names
            // these calls define are the ones every seed and lookup method relies on.
            this.SetRailTableColumns();
            this.SetPowerConditionerTableColumns();
            this.SetConnectionBoxTableColumns();
            this.SetMonitorTableColumns();
            this.SetOtherProductsTableColumns();
        }
        #endregion

        #region IDisposable メンバ
        // デストラクタ
        public void Dispose()
        {
            // Each product table that is not null is disposed, but the fields are not cleared, so
            // they still refer to the disposed tables afterwards. The static setup and license
            // state is not affected.
            if ( this.SolarPanelData != null )
                this.SolarPanelData.Dispose();

            if ( this.RailData != null )
                this.RailData.Dispose();

            if ( this.PowerConditionerData != null )
                this.PowerConditionerData.Dispose();

            if ( this.ConnectionBoxData != null )
                this.ConnectionBoxData.Dispose();

            if ( this.MonitorData != null )
                this.MonitorData.Dispose();

            if ( this.OtherProductsData != null )
                this.OtherProductsData.Dispose();
        }
        #endregion

        #region プロパティ

        #region 共通
        // 商品コード
        public static string ProductsCode
        {
            get
            {
                // ResolveProductsCode compares against this exact literal, so changing it would
                // turn that method's result from "Standard" into "Unknown".
                return @"1";
            }
        }

        // 図面画像のシフト数
        public static int Shift
        {
            get
            {
                return 12;
            }
        }

        // セットアップ日取得
        public static string SetupDate
        {
            get
            {
                // LoadSetupInfo and SaveSetupInfo read and write this value in the SetupDate
                // column of the user info file's Setup table.
                return m_SetupDate;
            }
            set
            {
                m_SetupDate = value;
            }
        }

        // セットアップ先ドライブ取得
        public static string SetupPath
        {
            get
            {
                // This value is persisted in the SetupPath column of the Setup table.
                return m_SetupPath;
            }
            set
            {
                m_SetupPath = value;
            }
        }

        // エディション取得
        public static string Edition
        {
            get
            {
                // This value is persisted in the Edition column of the Setup table.
                return m_Edition;
            }
            set
            {
                m_Edition = value;
            }
        }

        // シリアルコード取得
        public static string SerialCode
        {
            get
            {
                // This value is persisted in the SerialCode column of the Setup table.
                return m_SerialCode;
            }
            set
            {
                m_SerialCode = value;
            }
        }

        // ライセンスキー取得
        public static string LicenseKey
        {
            get
            {
                // This value is persisted in the LicenseKey column of the Setup table, which is a
                // different file from the one that holds OfflineCode.
                return m_LicenseKey;
            }
            set
            {
                m_LicenseKey = value;
            }
        }

        // 有効期限取得
        public static DateTime ExpirationDate
        {
            get
            {
                return m_ExpirationDate;
            }
            set
            {
                m_ExpirationDate = value;
            }
        }

        // オフラインコード取得
        public static string OfflineCode
        {
            get
            {
                // Set this value before calling SaveLicenseInfo, which writes it out as the only
                // value in the license file.
                return m_OfflineCode;
            }
            set
            {
                m_OfflineCode = value;
            }
        }

        // URL取得
        public static string Url
        {
            get
            {
                return m_Url;
            }
        }

        // サポートメールアドレス取得
        public static string MailAddress
        {
            get
            {
                return m_MailAddress;
            }
        }
        #endregion

        #region ユーザー情報テーブル
        // ソーラーパネルテーブル
        public DataTable SolarPanelTable
        {
            get
            {
                // The getter returns the live table reference, not a copy, so rows changed through
                // it are exactly what SaveProductsFile later copies out.
                return this.SolarPanelData;
            }
        }

        // 架台テーブル
        public DataTable RailTable
        {
            get
            {
                return this.RailData;
            }
        }

        // パワーコンディショナーテーブル
        public DataTable PowerConditionerTable
        {
            get
            {
                return this.PowerConditionerData;
            }
        }

        // 接続箱テーブル
        public DataTable ConnectionBoxTable
        {
            get
            {
                return this.ConnectionBoxData;
            }
        }

        // モニターテーブル
        public DataTable MonitorTable
        {
            get
            {
                return this.MonitorData;
            }
        }

        // その他商品テーブル
        public DataTable OtherProductsTable
        {
            get
            {
                // The Maker column of this table also supplies the extra category names that
                // GetOtherProductNames lists.
                return this.OtherProductsData;
            }
        }
        #endregion

        #region 環境設定

        // 会社名
        public string MyCompany
        {
            get
            {
                // LoadCompanySettings and SaveCompanySettings read and write this value in the
                // Name column of the Company table.
                return m_MyCompany;
            }
            set
            {
                m_MyCompany = value;
            }
        }

        // 支社/支店名
        public string MyBranch
        {
            get
            {
                // This value is persisted in the BranchName column.
                return m_MyBranch;
            }
            set
            {
                m_MyBranch = value;
            }
        }

        // 会社住所
        public string MyCompanyAddress
        {
            get
            {
                // This value is persisted in the Address column.
                return m_MyCompanyAddress;
            }
            set
            {
                m_MyCompanyAddress = value;
            }
        }

        // 会社連絡先
        public string MyCompanyPhone
        {
            get
            {
                // This value is persisted in the Tel column.
                return m_MyCompanyPhone;
            }
            set
            {
                m_MyCompanyPhone = value;
            }
        }

        // 会社URL
        public string MyCompanyUrl
        {
            get
            {
                // This value is persisted in the Url column of the company settings.
                return m_MyCompanyUrl;
            }
            set
            {
                m_MyCompanyUrl = value;
            }
        }

        // 氏名
        public string MyName
        {
            get
            {
                // This value is persisted in the UserName column.
                return m_MyName;
            }
            set
            {
                m_MyName = value;
            }
        }

        // 図面情報等出力先共通フォルダ
        public string CommonFolder
        {
            get
            {
                // Changing this value also moves SettingFile, ProductsFile and CustomerFile,
                // because those paths are rebuilt from it on every read.
                return m_CommonFolder;
            }
            set
            {
                m_CommonFolder = value;
            }
        }

        // 案件情報出力先フォルダ
        public string JobFolder
        {
            get
            {
                // This value is persisted in the JobFolder column.
                return m_JobFolder;
            }
            set
            {
                m_JobFolder = value;
            }
        }

        // 現在の案件情報出力先フォルダ
        public string CurrentJobFolder
        {
            get
            {
                // This value is held in memory only and is not written by SaveCompanySettings.
                return m_CurrentJobFolder;
            }
            set
            {
                m_CurrentJobFolder = value;
            }
        }

        // CAD
        public CadFormat Cad
        {
            get
            {
                // Stored as text through m_Cad.ToString(); LoadCompanySettings parses it back with
                // Enum.Parse.
                return m_Cad;
            }
            set
            {
                m_Cad = value;
            }
        }

        // 消費税
        public decimal ConsumptionTaxRate
        {
            get
            {
                // Written as decimal text and read back with Convert.ToDecimal.
                return m_ConsumptionTaxRate;
            }
            set
            {
                m_ConsumptionTaxRate = value;
            }
        }

        // 図枠フォルダ
        public string DrawingFrameFolder
        {
            get
            {
                // The folder is built from the executable's folder rather than CommonFolder, and
                // it ends with a backslash so a file name can be appended directly.
                return Application.StartupPath + @"\DrawingFrame\";
            }
        }

        // 環境設定ファイル
        public string SettingFile
        {
            get
            {
                // The path is recomputed from CommonFolder on every read. It is a different file
                // from the per-user settings file that LoadCompanySettings and SaveCompanySettings
                // use.
                return m_CommonFolder + @"\Setting.xml";
            }
        }

        // 商品情報ファイル
        public string ProductsFile
        {
            get
            {
                // LoadProductsFile and SaveProductsFile both use this path, so they always point
                // at the current CommonFolder.
                return m_CommonFolder + @"\Products.xml";
            }
        }

        // 得意先情報ファイル
        public string CustomerFile
        {
            get
            {
                // Like ProductsFile, this path is derived from CommonFolder on every access.
                return m_CommonFolder + @"\Customer.xml";
            }
        }
        #endregion

        #region 電力会社情報

        // 受注日
        public DateTime OrderDate
        {
            get
            {
                return m_OrderDate;
            }
            set
            {
                m_OrderDate = value;
            }
        }

        // 注文番号
        public string OrderNumber
        {
            get
            {
                return m_OrderNumber;
            }
            set
            {
                m_OrderNumber = value;
            }
        }

        // 依頼会社名
        public string Company
        {
            get
            {
                return m_Company;
            }
            set
            {
                m_Company = value;
            }
        }

        // 支社/支店名
        public string Branch
        {
            get
            {
                return m_Branch;
            }
            set
            {
                m_Branch = value;
            }
        }

        // 担当者
        public string Staff
        {
            get
            {
                return m_Staff;
            }
            set
            {
                m_Staff = value;
            }
        }

        // 担当者役職
        public string JobTitle
        {
            get
            {
                return m_JobTitle;
            }
            set
            {
                m_JobTitle = value;
            }
        }

        // 客先名
        public string CustomerName
        {
            get
            {
                return m_CustomerName;
            }
            set
            {
                m_CustomerName = value;
            }
        }

        // 客先電話
        public string CustomerPhone
        {
            get
            {
                return m_CustomerPhone;
            }
            set
            {
                m_CustomerPhone = value;
            }
        }

        // 客先住所
        public string CustomerAddress
        {
            get
            {
                return m_CustomerAddress;
            }
            set
            {
                m_CustomerAddress = value;
            }
        }

        // 納期
        public DateTime DeliveryDate
        {
            get
            {
                return m_DeliveryDate;
            }
            set
            {
                m_DeliveryDate = value;
            }
        }

        // 備考
        public string Memo
        {
            get
            {
                return m_Memo;
            }
            set
            {
                m_Memo = value;
            }
        }

        // 屋根材
        public string RoofType
        {
            get
            {
                // DrawRoofLayout passes this value as the second constructor argument of the roof
                // outline Polygon.
                return m_RoofType;
            }
            set
            {
                m_RoofType = value;
            }
        }

        // 屋根勾配
        public string RoofPitch
        {
            get
            {
                return m_RoofPitch;
            }
            set
            {
                m_RoofPitch = value;
            }
        }

        // 屋根形状
        public string RoofShape
        {
            get
            {
                // DrawRoofLayout copies this value to PanelLayout.RoofShape before drawing.
                return m_RoofShape;
            }
            set
            {
                m_RoofShape = value;
            }
        }


        // 棟向き
        public int Orientation
        {
            get
            {
                // DrawRoofLayout skips rotating the north arrow only when this value is 0.
                return m_Orientation;
            }
            set
            {
                m_Orientation = value;
            }                 
        }

        // 張付設計施工値を使用する
        public bool UseDesignValue
        {
            get
            {
                return m_UseDesignValue;
            }
            set
            {
                m_UseDesignValue = value;
            }
        }

        // 長スパン
        public float LongSpan
        {
            get
            {
                return m_LongSpan;
            }
            set
            {
                m_LongSpan = value;
            }
        }

        // 短スパン
        public float ShortSpan
        {
            get
            {
                return m_ShortSpan;
            }
            set
            {
                m_ShortSpan = value;
            }
        }

        // 左はみ出し
        public float ExtLeft
        {
            get
            {
                return m_ExtLeft;
            }
            set
            {
                m_ExtLeft = value;
            }
        }

        // 右はみ出し
        public float ExtRight
        {
            get
            {
                return m_ExtRight;
            }
            set
            {
                m_ExtRight = value;
            }
        }

        // 下口はみ出し
        public float LowerEave
        {
            get
            {
                return m_LowerEave;
            }
            set
            {
                m_LowerEave = value;
            }
        }

        // 上口はみ出し
        public float UpperEave
        {
            get
            {
                return m_UpperEave;
            }
            set
            {
                m_UpperEave = value;
            }
        }

        // A寸法
        public float ALength
        {
            get
            {
                return m_ALength;
            }
            set
            {
                m_ALength = value;
            }
        }

        // B寸法
        public float BLength
        {
            get
            {
                return m_BLength;
            }
            set
            {
                m_BLength = value;
            }
        }

        // C寸法
        public float CLength
        {
            get
            {
                return m_CLength;
            }
            set
            {
                m_CLength = value;
            }
        }

        // 左クリアランス
        public float LeftClearance
        {
            get
            {
                return m_LeftClearance;
            }
            set
            {
                m_LeftClearance = value;
            }
        }

        // 右クリアランス
        public float RightClearance
        {
            get
            {
                return m_RightClearance;
            }
            set
            {
                m_RightClearance = value;
            }
        }

        // 下クリアランス
        public float LowerClearance
        {
            get
            {
                return m_LowerClearance;
            }
            set
            {
                m_LowerClearance = value;
            }
        }

        // 上クリアランス
        public float UpperClearance
        {
            get
            {
                return m_UpperClearance;
            }
            set
            {
                m_UpperClearance = value;
            }
        }

        // パネル片持設計施工
        public bool Zigzag
        {
            get
            {
                return m_Zigzag;
            }
            set
            {
                m_Zigzag = value;
            }
        }

        // レイアウト開始
        public string LayoutStart
        {
            get
            {
                return m_LayoutStart;
            }
            set
            {
                m_LayoutStart = value;
            }
        }

        // パネルメーカー
        public string PanelMaker
        {
            get
            {
                // This value is not read by DrawRoofLayout, which takes the maker as a parameter.
                return m_PanelMaker;
            }
            set
            {
                m_PanelMaker = value;
            }
        }

        // パネル品番
        public string Panel
        {
            get
            {
                return m_Panel;
            }
            set
            {
                m_Panel = value;
            }
        }

        // 水平クリアランス
        public float HClearance
        {
            get
            {
                return m_HClearance;
            }
            set
            {
                m_HClearance = value;
            }
        }

        // 垂直クリアランス
        public float VClearance
        {
            get
            {
                return m_VClearance;
            }
            set
            {
                m_VClearance = value;
            }
        }

        // 屋根サイズ
        public SizeF RoofSize
        {
            get
            {
                return m_RoofSize;
            }
            set
            {
                m_RoofSize = value;
            }
        }

        // 屋根ポイントリスト
        public PointF[] RoofPoints
        {
            get
            {
                // The getter returns the stored array itself, so changes made by the caller affect
                // later drawing and span calculations.
                return m_RoofPoints;
            }
            set
            {
                m_RoofPoints = value;
            }
        }

        #endregion

        #endregion
        #region  メソッド

        #region 資料作成
        // 商品コードを変換する
        public static string ResolveProductsCode()
        {
            // ProductsCode returns the constant "1", so as the code stands this method returns
            // "Standard" every time.
            if ( ProductsCode == @"1" )
                return "Standard";
            else
                return "Unknown";
        }

        // ボードファイルを作成する
        public void DrawRoofLayout( DrawingCanvas canvas, string panelMaker, string panelName, bool printSubject, bool bNorthArrow )
        {
            // Rebuilds the whole canvas drawing from this instance's roof fields. It clears every
            // shape list, sizes the grid, optionally adds the north arrow, adds the roof outline,
            // and then lets PanelLayout add its shapes. Any failure is rethrown as an
            // ApplicationException that carries the original message and m_Title.
            try
            {
                // 矩形情報をクリア
                for ( int i = canvas.Rectangles.Count - 1; i >= 0; i-- )
                {
                    // Removing from the last index down keeps every remaining index valid while
                    // the list shrinks. The same pattern clears the other four lists, so a redraw
                    // never stacks new shapes on top of the previous drawing.
                    canvas.Rectangles.RemoveAt( i );
                }

                // ポリゴン情報をクリア
                for ( int i = canvas.Polygons.Count - 1; i >= 0; i-- )
                {
                    canvas.Polygons.RemoveAt( i );
                }

                // 文字情報をクリア
                for ( int i = canvas.Strings.Count - 1; i >= 0; i-- )
                {
                    canvas.Strings.RemoveAt( i );
                }

                // 寸法情報をクリア
                for ( int i = canvas.Dimensions.Count - 1; i >= 0; i-- )
                {
                    canvas.Dimensions.RemoveAt( i );
                }

                // 円情報をクリア
                for ( int i = canvas.Circles.Count - 1; i >= 0; i-- )
                {
                    canvas.Circles.RemoveAt( i );
                }

                // Each grid count is the whole number of pitches that fit the roof size, plus a
                // margin of 2 columns and 3 rows. For example, a 9000 mm wide roof with an XPitch
                // of 900 gives 10 + 2 = 12 columns. The cast truncates, so a 9500 mm width (10.55
                // pitches) also gives 12.
                canvas.XGrid = (int)(m_RoofSize.Width / canvas.XPitch) + 2;
                canvas.YGrid = (int)(m_RoofSize.Height / canvas.YPitch) + 3;

                // 棟向き記号をセット
                if ( bNorthArrow )
                {
                    // The four arrow points are fixed pixel offsets from the canvas's right edge,
                    // converted with ToModelPoint so they are stored in the same coordinates as
                    // the roof shapes. Point 1 is the circle centre, point 2 the triangle tip, and
                    // points 3 and 4 its base, so before rotation the tip points toward larger X.
                    PointF _NorthArrow1 = canvas.ToModelPoint( new Point( canvas.Width - 71, 50 ) );
                    PointF _NorthArrow2 = canvas.ToModelPoint( new Point( canvas.Width - 50, 50 ) );
                    PointF _NorthArrow3 = canvas.ToModelPoint( new Point( canvas.Width - 90, 40 ) );
                    PointF _NorthArrow4 = canvas.ToModelPoint( new Point( canvas.Width - 90, 60 ) );
                    // The radius is 1.05 times the model-space X distance between the centre and
                    // the tip, which is 21 pixels before conversion, so the circle reaches
                    // slightly beyond the tip.
                    float _NorthArrowR = 1.05f * (_NorthArrow2.X - _NorthArrow1.X);

                    // 北を回転する
                    if ( m_Orientation != 0 )
                    {
                        // Only points 2 to 4 are rotated, and they turn about point 1. The circle
                        // centre therefore stays put while the triangle swings around it, and the
                        // distance from the tip to the centre is kept.
                        _NorthArrow2 = DrawingCanvas.Rotate( _NorthArrow2, _NorthArrow1, m_Orientation );
                        _NorthArrow3 = DrawingCanvas.Rotate( _NorthArrow3, _NorthArrow1, m_Orientation );
                        _NorthArrow4 = DrawingCanvas.Rotate( _NorthArrow4, _NorthArrow1, m_Orientation );
                    }

                    // 北の三角形を描く
                    PointF[] pstPts = new PointF[3] { _NorthArrow2, _NorthArrow3, _NorthArrow4 };
                    // Both arrow shapes are tagged with the name of RoofPart.Orientation, while
                    // the outline below is tagged with RoofPart.Outline.
                    Polygon pstPolygonWork = new Polygon( pstPts, "", System.Drawing.Color.Black, 1f, System.Drawing.Drawing2D.DashStyle.Solid, RoofPart.Orientation.ToString() );
                    canvas.Polygons.Add( pstPolygonWork );

                    // Nをサークルにする
                    Circle _NorthCircle = new Circle( _NorthArrow1, _NorthArrowR, "", System.Drawing.Color.Black, 1f, System.Drawing.Drawing2D.DashStyle.Solid, RoofPart.Orientation.ToString() );
                    canvas.Circles.Add( _NorthCircle );
                }

                // 形状テーブルをセット
                Polygon pstDesignWork = new Polygon( m_RoofPoints, m_RoofType, System.Drawing.Color.Brown, 2f, System.Drawing.Drawing2D.DashStyle.Solid, RoofPart.Outline.ToString() );
                // The outline is added before PanelLayout runs and shares the same point array
                // that is copied to it just below.
                canvas.Polygons.Add( pstDesignWork );

                // 配置図を作成する
                PanelLayout d_Ep = new PanelLayout( this, panelMaker, panelName );
                // Every layout value is copied to PanelLayout before DrawLayout is called, and
                // PanelLayout also receives this instance along with the maker and panel name
                // parameters.
                d_Ep.RoofShape = m_RoofShape;
                d_Ep.ALength = m_ALength;
                d_Ep.BLength = m_BLength;
                d_Ep.CLength = m_CLength;
                d_Ep.RoofPoints = m_RoofPoints;
                d_Ep.LeftClearance = m_LeftClearance;
                d_Ep.RightClearance = m_RightClearance;
                d_Ep.LowerClearance = m_LowerClearance;
                d_Ep.UpperClearance = m_UpperClearance;
                d_Ep.Zigzag = m_Zigzag;
                d_Ep.LayoutStart = m_LayoutStart;
                d_Ep.HClearance = m_HClearance;
                d_Ep.VClearance = m_VClearance;
                // printSubject is forwarded unchanged; this method does not use it for anything
                // else.
                d_Ep.DrawLayout( canvas, printSubject );
            }
            catch ( Exception ex )
            {
                // The rethrow keeps only the original message, not the exception itself, and
                // appends the title and a fixed tag on separate lines.
                throw new ApplicationException( ex.Message + "\n(" + m_Title + ")\n" + @"ap\EditBoard\" );
            }
        }

        // 部材スパンを取得する
        public float GetSpanBasedRate()
        {
            // Returns a step value chosen from the bounding box of RoofPoints. Read band by band,
            // the result is the larger of two lookups. Width maps <3000→10, <4500→15, <6000→20,
            // <7500→25, <9000→30, <15000→50, <18000→60, <30000→100, <45000→150, else 200. Height
            // maps <1800→10, <2700→15, <3600→20, <4500→25, <5400→30, <9000→50, <10800→60,
            // <18000→100, <27000→150, else 200.
            try
            {
                // An outline that is null or empty yields 100 instead of an exception.
                if ( m_RoofPoints == null || m_RoofPoints.Length == 0 )
                    return 100;

                // Starting from the extreme float values makes the first point set all four
                // bounds. A single point gives zero width and height, and therefore 10.
                float _MinX = float.MaxValue;
                float _MaxX = float.MinValue;
                float _MinY = float.MaxValue;
                float _MaxY = float.MinValue;

                for ( int i = 0; i < m_RoofPoints.Length; i++ )
                {
                    if ( m_RoofPoints[i].X < _MinX )
                        _MinX = m_RoofPoints[i].X;

                    if ( m_RoofPoints[i].X > _MaxX )
                        _MaxX = m_RoofPoints[i].X;

                    if ( m_RoofPoints[i].Y < _MinY )
                        _MinY = m_RoofPoints[i].Y;

                    if ( m_RoofPoints[i].Y > _MaxY )
                        _MaxY = m_RoofPoints[i].Y;
                }

                // Width is the X extent and height the Y extent, so the same outline gives the
                // same result wherever it sits in the plane.
                float _Width = _MaxX - _MinX;
                float _Height = _MaxY - _MinY;

                // Example: width 5000 and height 4000 fall in the 4500–6000 band and then in
                // 3600–4500, giving 25. Width 10000 and height 2000 land in the 9000–15000 band,
                // whose first test catches every height below 9000, giving 50.
                if ( _Width < 3000 )
                {
                    // The narrowest band keeps all ten height steps because its own floor, 10, is
                    // the lowest value.
                    if ( _Height < 1800 )
                        return 10f;
                    else if ( _Height >= 1800 && _Height < 2700 )
                        return 15f;
                    else if ( _Height >= 2700 && _Height < 3600 )
                        return 20f;
                    else if ( _Height >= 3600 && _Height < 4500 )
                        return 25f;
                    else if ( _Height >= 4500 && _Height < 5400 )
                        return 30f;
                    else if ( _Height >= 5400 && _Height < 9000 )
                        return 50f;
                    else if ( _Height >= 9000 && _Height < 10800 )
                        return 60f;
                    else if ( _Height >= 10800 && _Height < 18000 )
                        return 100f;
                    else if ( _Height >= 18000 && _Height < 27000 )
                        return 150f;
                    else
                        return 200f;
                }
                else if ( _Width >= 3000 && _Width < 4500 )
                {
                    // In this band the floor is 15, so every height below 2700, which would map to
                    // 15 or less, returns 15.
                    if ( _Height < 2700 )
                        return 15f;
                    else if ( _Height >= 2700 && _Height < 3600 )
                        return 20f;
                    else if ( _Height >= 3600 && _Height < 4500 )
                        return 25f;
                    else if ( _Height >= 4500 && _Height < 5400 )
                        return 30f;
                    else if ( _Height >= 5400 && _Height < 9000 )
                        return 50f;
                    else if ( _Height >= 9000 && _Height < 10800 )
                        return 60f;
                    else if ( _Height >= 10800 && _Height < 18000 )
                        return 100f;
                    else if ( _Height >= 18000 && _Height < 27000 )
                        return 150f;
                    else
                        return 200f;
                }
                else if ( _Width >= 4500 && _Width < 6000 )
                {
                    // In this band the floor is 20, so every height below 3600 returns 20.
                    if ( _Height < 3600 )
                        return 20f;
                    else if ( _Height >= 3600 && _Height < 4500 )
                        return 25f;
                    else if ( _Height >= 4500 && _Height < 5400 )
                        return 30f;
                    else if ( _Height >= 5400 && _Height < 9000 )
                        return 50f;
                    else if ( _Height >= 9000 && _Height < 10800 )
                        return 60f;
                    else if ( _Height >= 10800 && _Height < 18000 )
                        return 100f;
                    else if ( _Height >= 18000 && _Height < 27000 )
                        return 150f;
                    else
                        return 200f;
                }
                else if ( _Width >= 6000 && _Width < 7500 )
                {
                    // In this band the floor is 25, so every height below 4500 returns 25.
                    if ( _Height < 4500 )
                        return 25f;
                    else if ( _Height >= 4500 && _Height < 5400 )
                        return 30f;
                    else if ( _Height >= 5400 && _Height < 9000 )
                        return 50f;
                    else if ( _Height >= 9000 && _Height < 10800 )
                        return 60f;
                    else if ( _Height >= 10800 && _Height < 18000 )
                        return 100f;
                    else if ( _Height >= 18000 && _Height < 27000 )
                        return 150f;
                    else
                        return 200f;
                }
                else if ( _Width >= 7500 && _Width < 9000 )
                {
                    // In this band the floor is 30, so every height below 5400 returns 30.
                    if ( _Height < 5400 )
                        return 30f;
                    else if ( _Height >= 5400 && _Height < 9000 )
                        return 50f;
                    else if ( _Height >= 9000 && _Height < 10800 )
                        return 60f;
                    else if ( _Height >= 10800 && _Height < 18000 )
                        return 100f;
                    else if ( _Height >= 18000 && _Height < 27000 )
                        return 150f;
                    else
                        return 200f;
                }
                else if ( _Width >= 9000 && _Width < 15000 )
                {
                    // In this band the floor is 50, so every height below 9000 returns 50.
                    if ( _Height < 9000 )
                        return 50f;
                    else if ( _Height >= 9000 && _Height < 10800 )
                        return 60f;
                    else if ( _Height >= 10800 && _Height < 18000 )
                        return 100f;
                    else if ( _Height >= 18000 && _Height < 27000 )
                        return 150f;
                    else
                        return 200f;
                }
                else if ( _Width >= 15000 && _Width < 18000 )
                {
                    // In this band the floor is 60, so every height below 10800 returns 60.
                    if ( _Height < 10800 )
                        return 60f;
                    else if ( _Height >= 10800 && _Height < 18000 )
                        return 100f;
                    else if ( _Height >= 18000 && _Height < 27000 )
                        return 150f;
                    else
                        return 200f;
                }
                else if ( _Width >= 18000 && _Width < 30000 )
                {
                    // In this band the floor is 100, so every height below 18000 returns 100.
                    if ( _Height < 18000 )
                        return 100f;
                    else if ( _Height >= 18000 && _Height < 27000 )
                        return 150f;
                    else
                        return 200f;
                }
                else if ( _Width >= 30000 && _Width < 45000 )
                {
                    // In this band the floor is 150, so only a height of 27000 or more raises the
                    // result to 200.
                    if ( _Height < 27000 )
                        return 150f;
                    else
                        return 200f;
                }
                else
                {
                    // Widths of 45000 or more reach this branch and get the top value whatever the
                    // height.
                    return 200f;
                }
            }
            catch ( Exception ex )
            {
                // The wrap keeps only the message and m_Title, so callers see ApplicationException
                // rather than the original exception type.
                throw new ApplicationException( ex.Message + "\n(" + m_Title + ")\n" + "" );
            }
        }

        // 商品区分リストを取得する
        public string[] GetOtherProductNames()
        {
            try
            {
                // The list starts with six fixed category names in this order. These are the same
                // strings the table-choosing chains below test, so this order becomes their order
                // in the result.
                List< string > _TileList = new List< string >();
                // The first entry comes from StringDecoder.Decode. The three lookup methods decode
                // the same literal, and the two copies must stay identical for this category to
                // select SolarPanelData.
                _TileList.Add( StringDecoder.Decode( "夭靻卌ﲎﮜ慠輦" ) );
                _TileList.Add( "棧瓦" );
                _TileList.Add( "鋼板瓦" );
                _TileList.Add( "アスファルトシングル" );
                _TileList.Add( "コンクリート瓦" );
                _TileList.Add( "コンポジット瓦" );

                // Each distinct Maker value from the other-products table is appended in row order
                // after the fixed names. A value that equals a fixed name or an earlier row is
                // skipped, and an empty Maker becomes an empty entry. With the seed data, this
                // adds "" and then "OtherModel".
                if ( this.OtherProductsData != null )
                {
                    int i = 0;
                    for ( ; i < this.OtherProductsData.Rows.Count; i++ )
                    {
                        System.Data.DataRow _DataRow = this.OtherProductsData.Rows[i];
                        if ( !_TileList.Contains( _DataRow["Maker"].ToString() ) )
                        {
                            _TileList.Add( _DataRow["Maker"].ToString() );
                        }
                    }
                }

                return _TileList.ToArray();
            }
            catch ( Exception ex )
            {
                throw new ApplicationException( ex.Message + "\n(" + m_Title + ")\n" + "" );
            }
        }

        // メーカーリストを取得する
        public string[] GetDistinctProductNames( string sPartsType )
        {
            try
            {
                // Returns the distinct group names for one category, sorted ascending.
                System.Data.DataTable _DataTable = null;

                // This category-to-table mapping is shared with GetFilteredProductNames,
                // GetMatchedPrice and FindMatchingValue. The decoded first name selects
                // SolarPanelData, the next two fixed names both select RailData, and the last
                // three select PowerConditionerData, ConnectionBoxData and MonitorData in turn.
                // Any other string, null included, falls through to OtherProductsData.
                if ( sPartsType == StringDecoder.Decode( "夭靻卌ﲎﮜ慠輦" ) )
                    _DataTable = this.SolarPanelData;
                else if ( sPartsType == "棧瓦" )
                    _DataTable = this.RailData;
                else if ( sPartsType == "鋼板瓦" )
                    _DataTable = this.RailData;
                else if ( sPartsType == "アスファルトシングル" )
                    _DataTable = this.PowerConditionerData;
                else if ( sPartsType == "コンクリート瓦" )
                    _DataTable = this.ConnectionBoxData;
                else if ( sPartsType == "コンポジット瓦" )
                    _DataTable = this.MonitorData;
                else
                    _DataTable = this.OtherProductsData;

                // The constructor assigns all six tables, so this branch returns an empty array
                // only if one of the public fields has been set to null from outside.
                if ( _DataTable != null )
                {
                    List< string > _MakerList = new List< string >();

                    // Solar panel rows are grouped by PartsType and every other table by Parts.
                    // The chosen table is recognised by reference equality with its field.
                    string _MakerColumn = ( _DataTable == this.SolarPanelData ) ? "PartsType" : "Parts";
                    // An empty filter makes Select return all current rows. Only other products
                    // are narrowed, by matching the category string against Maker, because all
                    // those categories share one table.
                    string _Filter = "";
                    if ( _DataTable == this.OtherProductsData )
                        _Filter = "[Maker] = '" + EscapeFilterValue( sPartsType ) + "'";

                    // Select sorts by the group column, so the first-seen order in the loop below
                    // is already ascending and the Contains check only has to drop repeats.
                    // DataViewRowState.CurrentRows leaves out deleted rows.
                    System.Data.DataRow[] _Rows = _DataTable.Select( _Filter, "[" + _MakerColumn + "] ASC", System.Data.DataViewRowState.CurrentRows );

                    int i = 0;
                    for ( ; i < _Rows.Length; i++ )
                    {
                        if ( !_MakerList.Contains( _Rows[i][_MakerColumn].ToString() ) )
                        {
                            _MakerList.Add( _Rows[i][_MakerColumn].ToString() );
                        }
                    }

                    return _MakerList.ToArray();
                }
                else
                {
                    return new string[0];
                }
            }
            catch ( Exception ex )
            {
                throw new ApplicationException( ex.Message + "\n(" + m_Title + ")\n" + "" );
            }
        }

        // 品名リストを取得する
        public string[] GetFilteredProductNames( string sPartsType, string sMaker )
        {
            try
            {
                System.Data.DataTable _DataTable = null;

                if ( sPartsType == StringDecoder.Decode( "夭靻卌ﲎﮜ慠輦" ) )
                    _DataTable = this.SolarPanelData;
                else if ( sPartsType == "棧瓦" )
                    _DataTable = this.RailData;
                else if ( sPartsType == "鋼板瓦" )
                    _DataTable = this.RailData;
                else if ( sPartsType == "アスファルトシングル" )
                    _DataTable = this.PowerConditionerData;
                else if ( sPartsType == "コンクリート瓦" )
                    _DataTable = this.ConnectionBoxData;
                else if ( sPartsType == "コンポジット瓦" )
                    _DataTable = this.MonitorData;
                else
                    _DataTable = this.OtherProductsData;

                if ( _DataTable != null )
                {
                    // Returns the distinct model names within one group of one category, sorted
                    // ascending.
                    List< string > _TypeList = new List< string >();

                    string _MakerColumn = ( _DataTable == this.SolarPanelData ) ? "PartsType" : "Parts";
                    // Rail and other-product models are held in Remarks and all others in Maker.
                    // For solar panels the group is therefore PartsType and the model is Maker.
                    // With the seed data, the first category and group "PanelGroup1" yields
                    // Panel1-1 through Panel1-5.
                    string _ModelColumn = ( _DataTable == this.RailData || _DataTable == this.OtherProductsData ) ? "Remarks" : "Maker";
                    // Despite its name, this string is the Select filter; the sort order is the
                    // separate second argument. For other products, both the category (Maker) and
                    // the group (Parts) must match.
                    string _Sort = "[" + _MakerColumn + "] = '" + EscapeFilterValue( sMaker ) + "'";
                    if ( _DataTable == this.OtherProductsData )
                        _Sort = "[Maker] = '" + EscapeFilterValue( sPartsType ) + "' AND [Parts] = '" + EscapeFilterValue( sMaker ) + "'";

                    System.Data.DataRow[] _Rows = _DataTable.Select( _Sort, "[" + _ModelColumn + "] ASC", System.Data.DataViewRowState.CurrentRows );

                    int i = 0;
                    for ( ; i < _Rows.Length; i++ )
                    {
                        if ( !_TypeList.Contains( _Rows[i][_ModelColumn].ToString() ) )
                        {
                            _TypeList.Add( _Rows[i][_ModelColumn].ToString() );
                        }
                    }

                    return _TypeList.ToArray();
                }
                else
                {
                    return new string[0];
                }
            }
            catch ( Exception ex )
            {
                throw new ApplicationException( ex.Message + "\n(" + m_Title + ")\n" + "" );
            }
        }

        // カテゴリーを取得する
        public string GetMatchedRangeText( string sPartsType, string sModel )
        {
            try
            {
                // This method searches the solar panel table regardless of the category, matching
                // PartsType and Maker. The first match gives "PartsType:Maker", for example
                // "PanelGroup1:Panel1-1". No match, or a null table, gives an empty string.
                if ( this.SolarPanelData != null )
                {
                    string _Filter = "[PartsType] = '" + EscapeFilterValue( sPartsType ) + "' AND [Maker] = '" + EscapeFilterValue( sModel ) + "'";
                    System.Data.DataRow[] _DataRows = this.SolarPanelData.Select( _Filter, string.Empty, System.Data.DataViewRowState.CurrentRows );
                    if ( _DataRows.Length > 0 )
                    {
                        return _DataRows[0]["PartsType"].ToString() + ":" + _DataRows[0]["Maker"].ToString();
                    }
                }

                return string.Empty;
            }
            catch ( Exception ex )
            {
                throw new ApplicationException( ex.Message + "\n(" + m_Title + ")\n" + "" );
            }
        }

        // 公称値と使用値を取得する
        public string[] GetMatchedQuantityRange( string sPartsType, string sModel )
        {
            try
            {
                // Both entries default to "1" and are returned unchanged when nothing matches. A
                // match replaces them with the row's DefaultQuantity and State text, which for
                // every seed row is "Value03" in both places.
                string[] _Wattages = { "1", "1" };
                if ( this.SolarPanelData != null )
                {
                    string _Filter = "[PartsType] = '" + EscapeFilterValue( sPartsType ) + "' AND [Maker] = '" + EscapeFilterValue( sModel ) + "'";
                    System.Data.DataRow[] _DataRows = this.SolarPanelData.Select( _Filter, string.Empty, System.Data.DataViewRowState.CurrentRows );
                    if ( _DataRows.Length > 0 )
                    {
                        _Wattages[0] = _DataRows[0]["DefaultQuantity"].ToString();
                        _Wattages[1] = _DataRows[0]["State"].ToString();
                    }
                }

                return _Wattages;
            }
            catch ( Exception ex )
            {
                throw new ApplicationException( ex.Message + "\n(" + m_Title + ")\n" + "" );
            }
        }

        // 単価を取得する
        public decimal GetMatchedPrice( string sPartsType, string sMaker, string sModel )
        {
            try
            {
                // Uses the same category mapping and column choice as GetFilteredProductNames, but
                // requires both the group and the model to match, then reads Price from the first
                // matching row.
                System.Data.DataTable _DataTable = null;

                if ( sPartsType == StringDecoder.Decode( "夭靻卌ﲎﮜ慠輦" ) )
                    _DataTable = this.SolarPanelData;
                else if ( sPartsType == "棧瓦" )
                    _DataTable = this.RailData;
                else if ( sPartsType == "鋼板瓦" )
                    _DataTable = this.RailData;
                else if ( sPartsType == "アスファルトシングル" )
                    _DataTable = this.PowerConditionerData;
                else if ( sPartsType == "コンクリート瓦" )
                    _DataTable = this.ConnectionBoxData;
                else if ( sPartsType == "コンポジット瓦" )
                    _DataTable = this.MonitorData;
                else
                    _DataTable = this.OtherProductsData;

                if ( _DataTable != null )
                {
                    string _MakerColumn = ( _DataTable == this.SolarPanelData ) ? "PartsType" : "Parts";
                    string _ModelColumn = ( _DataTable == this.RailData || _DataTable == this.OtherProductsData ) ? "Remarks" : "Maker";
                    string _Filter = "[" + _MakerColumn + "] = '" + EscapeFilterValue( sMaker ) + "' AND [" + _ModelColumn + "] = '" + EscapeFilterValue( sModel ) + "'";
                    System.Data.DataRow[] _DataRows = _DataTable.Select( _Filter, string.Empty, System.Data.DataViewRowState.CurrentRows );
                    // Several rows can match. For example, the four RailGroup1 seed rows all have
                    // an empty Remarks and carry prices of 1000 and 400, so whichever row Select
                    // returns first decides the price.
                    if ( _DataRows.Length > 0 )
                    {
                        // IsNumeric guards Convert.ToDecimal. A non-numeric Price, or no match at
                        // all, yields 0, so callers cannot tell that result apart from a real zero
                        // price.
                        if ( Microsoft.VisualBasic.Information.IsNumeric( _DataRows[0]["Price"] ) )
                        {
                            return Convert.ToDecimal( _DataRows[0]["Price"] );
                        }
                    }
                }

                return 0;
            }
            catch ( Exception ex )
            {
                throw new ApplicationException( ex.Message + "\n(" + m_Title + ")\n" + "" );
            }
        }

        // 標準設置数を取得する
        public string FindMatchingValue( string sPartsType, string sMaker, string sModel )
        {
            try
            {
                // Uses the same table and column choice as GetMatchedPrice, but returns the
                // DefaultQuantity text of the first match instead of its price.
                System.Data.DataTable _DataTable = null;

                if ( sPartsType == StringDecoder.Decode( "夭靻卌ﲎﮜ慠輦" ) )
                    _DataTable = this.SolarPanelData;
                else if ( sPartsType == "棧瓦" )
                    _DataTable = this.RailData;
                else if ( sPartsType == "鋼板瓦" )
                    _DataTable = this.RailData;
                else if ( sPartsType == "アスファルトシングル" )
                    _DataTable = this.PowerConditionerData;
                else if ( sPartsType == "コンクリート瓦" )
                    _DataTable = this.ConnectionBoxData;
                else if ( sPartsType == "コンポジット瓦" )
                    _DataTable = this.MonitorData;
                else
                    _DataTable = this.OtherProductsData;

                if ( _DataTable != null )
                {
                    string _MakerColumn = ( _DataTable == this.SolarPanelData ) ? "PartsType" : "Parts";
                    string _ModelColumn = ( _DataTable == this.RailData || _DataTable == this.OtherProductsData ) ? "Remarks" : "Maker";
                    string _Filter = "[" + _MakerColumn + "] = '" + EscapeFilterValue( sMaker ) + "' AND [" + _ModelColumn + "] = '" + EscapeFilterValue( sModel ) + "'";
                    System.Data.DataRow[] _DataRows = _DataTable.Select( _Filter, string.Empty, System.Data.DataViewRowState.CurrentRows );
                    if ( _DataRows.Length > 0 )
                    {
                        // In PowerConditionerData this column is a Single, so a stored 4f comes
                        // back as "4". The solar and rail tables hold it as text.
                        return _DataRows[0]["DefaultQuantity"].ToString();
                    }
                }

                // The full-width dash is the no-match result. It is also the text some seed rail
                // rows hold in DefaultQuantity, so a match and a miss can return the same string.
                return "－";
            }
            catch ( Exception ex )
            {
                throw new ApplicationException( ex.Message + "\n(" + m_Title + ")\n" + "" );
            }
        }

        // 抽出条件用に値をエスケープする
        private static string EscapeFilterValue( string sValue )
        {
            // Null is returned as it is. When concatenated into a filter it becomes an empty
            // literal, so the filter then matches rows whose column holds an empty string.
            if ( sValue == null )
                return sValue;

            // Doubling a single quote is how a quote is written inside a DataColumn expression
            // string literal. For example, "it's" becomes "it''s", so the value cannot end the
            // literal early.
            return sValue.Replace( "'", "''" );
        }

        // 配線リストを作成する
        public string BuildBracedList( string[] Array, bool bIncludedFirst )
        {
            // Joins the elements with commas and no trailing comma, so {"a","b","c"} gives
            // "a,b,c". An empty array gives an empty string.
            StringBuilder _WiringBuilder = new StringBuilder();
            for ( int i = 0; i < Array.Length; i++ )
            {
                // When bIncludedFirst is false, an opening brace is written once, before the first
                // element only.
                if ( !bIncludedFirst && i == 0 )
                {
                    _WiringBuilder.Append( "{" );
                }

                _WiringBuilder.Append( Array[i] );

                if ( i < Array.Length - 1 )
                {
                    _WiringBuilder.Append( "," );
                }
            }

            return _WiringBuilder.ToString();
        }
        #endregion

        #region 固有情報の保存と復元
        // セットアップ情報を復元する
        public static void LoadSetupInfo()
        {
            // Restores the five static setup fields from the user info XML. On first run it only
            // creates the folder and copies the schema file from the program's DataBase folder
            // into place, so nothing is read until a later call. Every failure, including a
            // missing Setup table, is swallowed and leaves the fields as they were.
            DataSet _DataSet = null;
            FileStream _FileStream = null;
            XmlTextReader _XmlTextReader = null;

            try
            {
                _DataSet = new DataSet( "PvdUser" );
                string _Folder = Path.GetDirectoryName( m_UserInfoFile );
                string _SchemaFile = Application.StartupPath + @"\DataBase\PvdUserSchema.xml";

                // Both first-run branches copy the schema over the target with overwrite on and
                // then return, so the call that creates the file never reads it.
                if ( !Directory.Exists( _Folder ) )
                {
                    Directory.CreateDirectory( _Folder );
                    File.Copy( _SchemaFile, m_UserInfoFile, true );
                    return;
                }
                else
                {
                    if ( !File.Exists( m_UserInfoFile ) )
                    {
                        File.Copy( _SchemaFile, m_UserInfoFile, true );
                        return;
                    }
                }

                // FileMode.Open fails if the file has disappeared since the existence check; that
                // exception ends up in the empty catch.
                _FileStream = new FileStream( m_UserInfoFile, FileMode.Open );
                _XmlTextReader = new XmlTextReader( _FileStream );
                // A null XmlResolver stops the reader from fetching any external DTD or entity
                // that the file names.
                _XmlTextReader.XmlResolver = null;
                _DataSet.ReadXml( _XmlTextReader );

                // Closing here releases the file before the values are copied out. The finally
                // block checks ReadState so the reader is not closed a second time.
                _XmlTextReader.Close();
                _FileStream.Close();

                // Only the first row is read. Tables["Setup"] returns null when the file has no
                // such table, and the exception that follows is swallowed.
                if ( _DataSet.Tables["Setup"].Rows.Count > 0 )
                {
                    // セットアップ日
                    if ( _DataSet.Tables["Setup"].Columns.Contains( "SetupDate" ) )
                    {
                        // Each column is copied only when it exists and is not DBNull, so a file
                        // that lacks a column keeps that field's current value.
                        if ( !( _DataSet.Tables["Setup"].Rows[0]["SetupDate"] == DBNull.Value ) )
                        {
                            m_SetupDate = _DataSet.Tables["Setup"].Rows[0]["SetupDate"].ToString();
                        }
                    }
                    // セットアップ先ドライブ
                    if ( _DataSet.Tables["Setup"].Columns.Contains( "SetupPath" ) )
                    {
                        if ( !( _DataSet.Tables["Setup"].Rows[0]["SetupPath"] == DBNull.Value ) )
                        {
                            m_SetupPath = _DataSet.Tables["Setup"].Rows[0]["SetupPath"].ToString();
                        }
                    }
                    // エディション
                    if ( _DataSet.Tables["Setup"].Columns.Contains( "Edition" ) )
                    {
                        if ( !( _DataSet.Tables["Setup"].Rows[0]["Edition"] == DBNull.Value ) )
                        {
                            m_Edition = _DataSet.Tables["Setup"].Rows[0]["Edition"].ToString();
                        }
                    }
                    // シリアルコード
                    if ( _DataSet.Tables["Setup"].Columns.Contains( "SerialCode" ) )
                    {
                        if ( !( _DataSet.Tables["Setup"].Rows[0]["SerialCode"] == DBNull.Value ) )
                        {
                            m_SerialCode = _DataSet.Tables["Setup"].Rows[0]["SerialCode"].ToString();
                        }
                    }
                    // ライセンスキー
                    if ( _DataSet.Tables["Setup"].Columns.Contains( "LicenseKey" ) )
                    {
                        if ( !( _DataSet.Tables["Setup"].Rows[0]["LicenseKey"] == DBNull.Value ) )
                        {
                            m_LicenseKey = _DataSet.Tables["Setup"].Rows[0]["LicenseKey"].ToString();
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                if ( _DataSet != null )
                    _DataSet.Dispose();

                if ( _XmlTextReader != null )
                {
                    if ( _XmlTextReader.ReadState != ReadState.Closed )
                        _XmlTextReader.Close();
                }

                if ( _FileStream != null )
                    _FileStream.Close();
            }
        }

        // セットアップ情報を保存する
        public static void SaveSetupInfo()
        {
            // Writes the five static setup fields as a single-row Setup table under a DataSet with
            // the same name LoadSetupInfo reads. The folder is not created here, and every failure
            // is swallowed.
            System.Data.DataSet _DataSet = new System.Data.DataSet( "PvdUser" );
            System.Data.DataTable _DataTable = new System.Data.DataTable( "Setup" );
            System.Data.DataColumn _DataColumn = null;
            System.Data.DataRow _DataRow = null;

            FileStream _FileStream = null;
            XmlTextWriter _XmlTextWriter = null;

            try
            {
                _DataColumn = new DataColumn( "SetupDate", typeof( System.String ) );
                _DataTable.Columns.Add( _DataColumn );
                _DataColumn = new DataColumn( "SetupPath", typeof( System.String ) );
                _DataTable.Columns.Add( _DataColumn );
                _DataColumn = new DataColumn( "Edition", typeof( System.String ) );
                _DataTable.Columns.Add( _DataColumn );
                _DataColumn = new DataColumn( "SerialCode", typeof( System.String ) );
                _DataTable.Columns.Add( _DataColumn );
                _DataColumn = new DataColumn( "LicenseKey", typeof( System.String ) );
                _DataTable.Columns.Add( _DataColumn );

                _DataRow = _DataTable.NewRow();
                _DataRow["SetupDate"] = m_SetupDate;
                _DataRow["SetupPath"] = m_SetupPath;
                _DataRow["Edition"] = m_Edition;
                _DataRow["SerialCode"] = m_SerialCode;
                _DataRow["LicenseKey"] = m_LicenseKey;

                _DataTable.Rows.Add( _DataRow );
                _DataSet.Tables.Add( _DataTable );

                // FileMode.Create truncates any existing file, so afterwards the file holds only
                // this one row.
                _FileStream = new FileStream( m_UserInfoFile, FileMode.Create );
                // WriteStartDocument puts Shift_JIS into the XML declaration, so the reader on
                // load picks up the same encoding.
                _XmlTextWriter = new XmlTextWriter( _FileStream, Encoding.GetEncoding( "Shift_JIS" ) );
                _XmlTextWriter.Formatting = Formatting.Indented;
                _XmlTextWriter.WriteStartDocument();
                _DataSet.WriteXml( _XmlTextWriter );

                _XmlTextWriter.Close();
                _FileStream.Close();
            }
            catch
            {
            }
            finally
            {
                if ( _DataSet != null )
                    _DataSet.Dispose();

                if ( _DataTable != null )
                    _DataTable.Dispose();

                if ( _DataColumn != null )
                    _DataColumn.Dispose();

                if ( _XmlTextWriter != null )
                {
                    if ( _XmlTextWriter.WriteState != WriteState.Closed )
                        _XmlTextWriter.Close();
                }

                if ( _FileStream != null )
                    _FileStream.Close();
            }
        }

        // ライセンス情報を復元する
        public static void LoadLicenseInfo()
        {
            DataSet _DataSet = null;
            FileStream _FileStream = null;
            XmlTextReader _XmlTextReader = null;

            try
            {
                _DataSet = new DataSet( "PvdLicense" );

                // Unlike the setup file, a missing license file is not created. The method just
                // returns, and m_OfflineCode keeps its current value.
                if ( !File.Exists( m_LicenseInfoFile ) )
                    return;

                _FileStream = new FileStream( m_LicenseInfoFile, FileMode.Open );
                _XmlTextReader = new XmlTextReader( _FileStream );
                _XmlTextReader.XmlResolver = null;
                _DataSet.ReadXml( _XmlTextReader );

                _XmlTextReader.Close();
                _FileStream.Close();

                // Only the Key column of the first License row is used; a missing License table
                // throws here, and the empty catch swallows it.
                if ( _DataSet.Tables["License"].Rows.Count > 0 )
                {
                    // キー
                    if ( _DataSet.Tables["License"].Columns.Contains( "Key" ) )
                    {
                        if ( !( _DataSet.Tables["License"].Rows[0]["Key"] == DBNull.Value ) )
                        {
                            m_OfflineCode = _DataSet.Tables["License"].Rows[0]["Key"].ToString();
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                if ( _DataSet != null )
                    _DataSet.Dispose();

                if ( _XmlTextReader != null )
                {
                    if ( _XmlTextReader.ReadState != ReadState.Closed )
                        _XmlTextReader.Close();
                }

                if ( _FileStream != null )
                    _FileStream.Close();
            }
        }

        // ライセンス情報を保存する
        public static void SaveLicenseInfo()
        {
            // Writes m_OfflineCode as the single Key value of a License table, replacing the file;
            // failures are swallowed.
            System.Data.DataSet _DataSet = new System.Data.DataSet( "PvdLicense" );
            System.Data.DataTable _DataTable = new System.Data.DataTable( "License" );
            System.Data.DataColumn _DataColumn = null;
            System.Data.DataRow _DataRow = null;

            FileStream _FileStream = null;
            XmlTextWriter _XmlTextWriter = null;

            try
            {
                _DataColumn = new DataColumn( "Key", typeof( System.String ) );
                _DataTable.Columns.Add( _DataColumn );

                _DataRow = _DataTable.NewRow();
                _DataRow["Key"] = m_OfflineCode;

                _DataTable.Rows.Add( _DataRow );
                _DataSet.Tables.Add( _DataTable );

                // The folder is created here if needed, so saving works even when LoadSetupInfo
                // has never run.
                string _Folder = Path.GetDirectoryName( m_LicenseInfoFile );
                if ( !Directory.Exists( _Folder ) )
                {
                    Directory.CreateDirectory( _Folder );
                }

                _FileStream = new FileStream( m_LicenseInfoFile, FileMode.Create );
                _XmlTextWriter = new XmlTextWriter( _FileStream, Encoding.GetEncoding( "Shift_JIS" ) );
                _XmlTextWriter.Formatting = Formatting.Indented;
                _XmlTextWriter.WriteStartDocument();
                _DataSet.WriteXml( _XmlTextWriter );

                _XmlTextWriter.Close();
                _FileStream.Close();
            }
            catch
            {
            }
            finally
            {
                if ( _DataSet != null )
                    _DataSet.Dispose();

                if ( _DataTable != null )
                    _DataTable.Dispose();

                if ( _DataColumn != null )
                    _DataColumn.Dispose();

                if ( _XmlTextWriter != null )
                {
                    if ( _XmlTextWriter.WriteState != WriteState.Closed )
                        _XmlTextWriter.Close();
                }

                if ( _FileStream != null )
                    _FileStream.Close();
            }
        }

        // 環境設定を復元する
        public void LoadCompanySettings()
        {
            DataSet _DataSet = null;
            FileStream _FileStream = null;
            XmlTextReader _XmlTextReader = null;

            try
            {
                // Restores the per-instance company settings from the per-user settings file. It
                // uses the same first-run schema copy and the same swallow-all error handling as
                // LoadSetupInfo.
                _DataSet = new DataSet( "Pvd" );
                string _Folder = Path.GetDirectoryName( m_CompanySettingFile );
                string _SchemaFile = Application.StartupPath + @"\DataBase\PvdSettingSchema.xml";

                if ( !Directory.Exists( _Folder ) )
                {
                    Directory.CreateDirectory( _Folder );
                    File.Copy( _SchemaFile, m_CompanySettingFile, true );
                    return;
                }
                else
                {
                    if ( !File.Exists( m_CompanySettingFile ) )
                    {
                        File.Copy( _SchemaFile, m_CompanySettingFile, true );
                        return;
                    }
                }

                _FileStream = new FileStream( m_CompanySettingFile, FileMode.Open );
                _XmlTextReader = new XmlTextReader( _FileStream );
                _XmlTextReader.XmlResolver = null;
                _DataSet.ReadXml( _XmlTextReader );

                _XmlTextReader.Close();
                _FileStream.Close();

                // The fields are read in order inside one try block. An exception part-way
                // through, such as an unknown Cad name, keeps the fields already read and skips
                // the rest, including the tax rate.
                if ( _DataSet.Tables["Company"].Rows.Count > 0 )
                {
                    // 会社
                    if ( _DataSet.Tables["Company"].Columns.Contains( "Name" ) )
                    {
                        if ( !( _DataSet.Tables["Company"].Rows[0]["Name"] == DBNull.Value ) )
                        {
                            m_MyCompany = _DataSet.Tables["Company"].Rows[0]["Name"].ToString();
                        }
                    }
                    // 支店名
                    if ( _DataSet.Tables["Company"].Columns.Contains( "BranchName" ) )
                    {
                        if ( !( _DataSet.Tables["Company"].Rows[0]["BranchName"] == DBNull.Value ) )
                        {
                            m_MyBranch = _DataSet.Tables["Company"].Rows[0]["BranchName"].ToString();
                        }
                    }
                    // 会社住所
                    if ( _DataSet.Tables["Company"].Columns.Contains( "Address" ) )
                    {
                        if ( !( _DataSet.Tables["Company"].Rows[0]["Address"] == DBNull.Value ) )
                        {
                            m_MyCompanyAddress = _DataSet.Tables["Company"].Rows[0]["Address"].ToString();
                        }
                    }
                    // 会社電話
                    if ( _DataSet.Tables["Company"].Columns.Contains( "Tel" ) )
                    {
                        if ( !( _DataSet.Tables["Company"].Rows[0]["Tel"] == DBNull.Value ) )
                        {
                            m_MyCompanyPhone = _DataSet.Tables["Company"].Rows[0]["Tel"].ToString();
                        }
                    }
                    // 会社URL
                    if ( _DataSet.Tables["Company"].Columns.Contains( "Url" ) )
                    {
                        if ( !( _DataSet.Tables["Company"].Rows[0]["Url"] == DBNull.Value ) )
                        {
                            m_MyCompanyUrl = _DataSet.Tables["Company"].Rows[0]["Url"].ToString();
                        }
                    }
                    // 氏名
                    if ( _DataSet.Tables["Company"].Columns.Contains( "UserName" ) )
                    {
                        if ( !( _DataSet.Tables["Company"].Rows[0]["UserName"] == DBNull.Value ) )
                        {
                            m_MyName = _DataSet.Tables["Company"].Rows[0]["UserName"].ToString();
                        }
                    }
                    // 図面情報等出力先共通フォルダ
                    if ( _DataSet.Tables["Company"].Columns.Contains( "CommonFolder" ) )
                    {
                        if ( !( _DataSet.Tables["Company"].Rows[0]["CommonFolder"] == DBNull.Value ) )
                        {
                            m_CommonFolder = _DataSet.Tables["Company"].Rows[0]["CommonFolder"].ToString();
                        }
                    }
                    // 案件情報出力先フォルダ
                    if ( _DataSet.Tables["Company"].Columns.Contains( "JobFolder" ) )
                    {
                        if ( !( _DataSet.Tables["Company"].Rows[0]["JobFolder"] == DBNull.Value ) )
                        {
                            m_JobFolder = _DataSet.Tables["Company"].Rows[0]["JobFolder"].ToString();
                        }
                    }
                    // CAD
                    if ( _DataSet.Tables["Company"].Columns.Contains( "Cad" ) )
                    {
                        if ( !( _DataSet.Tables["Company"].Rows[0]["Cad"] == DBNull.Value ) )
                        {
                            // Enum.Parse is case-sensitive and throws for a name that is not a
                            // CadFormat member. SaveCompanySettings writes m_Cad.ToString(), so a
                            // file written by this class parses back; Enum.Parse also accepts a
                            // numeric string.
                            m_Cad = (CadFormat)Enum.Parse( typeof( CadFormat ), _DataSet.Tables["Company"].Rows[0]["Cad"].ToString() );
                        }
                    }
                    // 消費税
                    if ( _DataSet.Tables["Company"].Columns.Contains( "ConsumptionTaxRate" ) )
                    {
                        if ( !( _DataSet.Tables["Company"].Rows[0]["ConsumptionTaxRate"] == DBNull.Value ) )
                        {
                            // Convert.ToDecimal parses the stored text with the current culture,
                            // the same culture decimal.ToString used when SaveCompanySettings
                            // wrote it.
                            m_ConsumptionTaxRate = Convert.ToDecimal( _DataSet.Tables["Company"].Rows[0]["ConsumptionTaxRate"] );
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                if ( _DataSet != null )
                    _DataSet.Dispose();

                if ( _XmlTextReader != null )
                {
                    if ( _XmlTextReader.ReadState != ReadState.Closed )
                        _XmlTextReader.Close();
                }

                if ( _FileStream != null )
                    _FileStream.Close();
            }
        }

        // 環境設定を保存する
        public void SaveCompanySettings()
        {
            System.Data.DataSet _DS = null;
            System.Data.DataTable _DA = null;
            System.Data.DataColumn _DC = null;
            System.Data.DataRow _DR = null;

            FileStream _FileStream = null;
            XmlTextWriter _XmlTextWriter = null;

            try
            {
                // Unlike the setup and license savers, this method rethrows failures as
                // ApplicationException, so callers find out when a save fails.
                _DS = new System.Data.DataSet( "Pvd" );
                _DA = new System.Data.DataTable( "Company" );

                _DC = new DataColumn( "Name", typeof( System.String ) );
                _DA.Columns.Add( _DC );
                _DC = new DataColumn( "BranchName", typeof( System.String ) );
                _DA.Columns.Add( _DC );
                _DC = new DataColumn( "Address", typeof( System.String ) );
                _DA.Columns.Add( _DC );
                _DC = new DataColumn( "Tel", typeof( System.String ) );
                _DA.Columns.Add( _DC );
                _DC = new DataColumn( "Url", typeof( System.String ) );
                _DA.Columns.Add( _DC );
                _DC = new DataColumn( "UserName", typeof( System.String ) );
                _DA.Columns.Add( _DC );
                _DC = new DataColumn( "CommonFolder", typeof( System.String ) );
                _DA.Columns.Add( _DC );
                _DC = new DataColumn( "JobFolder", typeof( System.String ) );
                _DA.Columns.Add( _DC );
                // Every column is a string. Cad and the tax rate are converted to text below and
                // parsed back on load.
                _DC = new DataColumn( "Cad", typeof( System.String ) );
                _DA.Columns.Add( _DC );
                _DC = new DataColumn( "ConsumptionTaxRate", typeof( System.String ) );
                _DA.Columns.Add( _DC );

                _DR = _DA.NewRow();
                _DR["Name"] = m_MyCompany;
                _DR["BranchName"] = m_MyBranch;
                _DR["Address"] = m_MyCompanyAddress;
                _DR["Tel"] = m_MyCompanyPhone;
                _DR["Url"] = m_MyCompanyUrl;
                _DR["UserName"] = m_MyName;
                _DR["CommonFolder"] = m_CommonFolder;
                _DR["JobFolder"] = m_JobFolder;
                _DR["Cad"] = m_Cad.ToString();
                _DR["ConsumptionTaxRate"] = m_ConsumptionTaxRate.ToString();

                _DA.Rows.Add( _DR );
                _DS.Tables.Add( _DA );

                // The target is the per-user settings file, not SettingFile under CommonFolder.
                // FileMode.Create needs the folder to exist, and LoadCompanySettings creates it on
                // first run.
                _FileStream = new FileStream( m_CompanySettingFile, FileMode.Create );
                _XmlTextWriter = new XmlTextWriter( _FileStream, Encoding.GetEncoding( "Shift_JIS" ) );
                _XmlTextWriter.Formatting = Formatting.Indented;
                _XmlTextWriter.WriteStartDocument();
                _DS.WriteXml( _XmlTextWriter );

                _XmlTextWriter.Close();
                _FileStream.Close();
            }
            catch ( Exception ex )
            {
                throw new ApplicationException( ex.Message + "\n(" + m_Title + ")\n" + "" );
            }
            finally
            {
                if ( _DS != null )
                    _DS.Dispose();

                if ( _DA != null )
                    _DA.Dispose();

                if ( _DC != null )
                    _DC.Dispose();

                if ( _XmlTextWriter != null )
                {
                    if ( _XmlTextWriter.WriteState != WriteState.Closed )
                        _XmlTextWriter.Close();
                }

                if ( _FileStream != null )
                    _FileStream.Close();
            }
        }
        #endregion

        #region ユーザー情報テーブルの読込/書込み
        // 商品情報の初期データを作成する
        public void SeedDefaultProducts()
        {
            try
            {
                // Clearing first makes the seed replace the current rows rather than add to them.
                // This step needs the constructor to have created every table.
                this.SolarPanelData.Clear();
                this.RailData.Clear();
                this.PowerConditionerData.Clear();
                this.ConnectionBoxData.Clear();
                this.MonitorData.Clear();
                this.OtherProductsData.Clear();

                // ソーラーパネル
                System.Data.DataRow _DataRow = this.SolarPanelData.NewRow();
                // NewRow gives a row with this table's columns. Each column name assigned below
                // must exist in SetSolarPanelTableColumns, or the assignment throws and is
                // rethrown as ApplicationException.
                _DataRow["PartsType"] = "PanelGroup1";
                _DataRow["Maker"] = "Panel1-1";
                _DataRow["Model"] = "Value01";
                _DataRow["Remarks"] = "Value02";
                _DataRow["DefaultQuantity"] = "Value03";
                _DataRow["State"] = "Value03";
                _DataRow["Width"] = 11.5f;
                _DataRow["Height"] = 300f;
                _DataRow["Thickness"] = 235.3f;
                _DataRow["Price"] = 180000m;
                _DataRow["OriginStockNo"] = "";
                _DataRow["UseFlag"] = true;
                _DataRow["RemarksSupplement"] = "Code01";
                // A row joins the table only at Rows.Add. The twelve solar rows form three
                // PartsType groups of five, four and three rows.
                this.SolarPanelData.Rows.Add( _DataRow );

                _DataRow = this.SolarPanelData.NewRow();
                _DataRow["PartsType"] = "PanelGroup1";
                _DataRow["Maker"] = "Panel1-2";
                _DataRow["Model"] = "Value04";
                _DataRow["Remarks"] = "Value05";
                _DataRow["DefaultQuantity"] = "Value03";
                _DataRow["State"] = "Value03";
                _DataRow["Width"] = 10.5f;
                _DataRow["Height"] = 246f;
                _DataRow["Thickness"] = 240f;
                _DataRow["Price"] = 160000m;
                _DataRow["OriginStockNo"] = "";
                _DataRow["UseFlag"] = true;
                _DataRow["RemarksSupplement"] = "Code02";
                this.SolarPanelData.Rows.Add( _DataRow );

                _DataRow = this.SolarPanelData.NewRow();
                _DataRow["PartsType"] = "PanelGroup1";
                _DataRow["Maker"] = "Panel1-3";
                _DataRow["Model"] = "Value06";
                _DataRow["Remarks"] = "Value07";
                _DataRow["DefaultQuantity"] = "Value03";
                _DataRow["State"] = "Value03";
                _DataRow["Width"] = 7.5f;
                _DataRow["Height"] = 160f;
                _DataRow["Thickness"] = 222.2f;
                _DataRow["Price"] = 100000m;
                _DataRow["OriginStockNo"] = "";
                _DataRow["UseFlag"] = true;
                _DataRow["RemarksSupplement"] = "Code03";
                this.SolarPanelData.Rows.Add( _DataRow );

                _DataRow = this.SolarPanelData.NewRow();
                _DataRow["PartsType"] = "PanelGroup1";
                _DataRow["Maker"] = "Panel1-4";
                _DataRow["Model"] = "Value08";
                _DataRow["Remarks"] = "Value07";
                _DataRow["DefaultQuantity"] = "Value03";
                _DataRow["State"] = "Value03";
                _DataRow["Width"] = 6.5f;
                _DataRow["Height"] = 120f;
                _DataRow["Thickness"] = 200f;
                _DataRow["Price"] = 70000m;
                _DataRow["OriginStockNo"] = "";
                _DataRow["UseFlag"] = true;
                _DataRow["RemarksSupplement"] = "Code04";
                this.SolarPanelData.Rows.Add( _DataRow );

                _DataRow = this.SolarPanelData.NewRow();
                _DataRow["PartsType"] = "PanelGroup1";
                _DataRow["Maker"] = "Panel1-5";
                _DataRow["Model"] = "Value09";
                _DataRow["Remarks"] = "Value10";
                _DataRow["DefaultQuantity"] = "Value03";
                _DataRow["State"] = "Value03";
                _DataRow["Width"] = 5f;
                _DataRow["Height"] = 80f;
                _DataRow["Thickness"] = 250f;
                _DataRow["Price"] = 50000m;
                _DataRow["OriginStockNo"] = "";
                _DataRow["UseFlag"] = true;
                _DataRow["RemarksSupplement"] = "Code05";
                this.SolarPanelData.Rows.Add( _DataRow );

                _DataRow = this.SolarPanelData.NewRow();
                _DataRow["PartsType"] = "PanelGroup2";
                _DataRow["Maker"] = "Panel2-1";
                _DataRow["Model"] = "Value11";
                _DataRow["Remarks"] = "Value02";
                _DataRow["DefaultQuantity"] = "Value03";
                _DataRow["State"] = "Value03";
                _DataRow["Width"] = 12f;
                _DataRow["Height"] = 290f;
                _DataRow["Thickness"] = 213.2f;
                _DataRow["Price"] = 150000m;
                _DataRow["OriginStockNo"] = "";
                _DataRow["UseFlag"] = true;
                _DataRow["RemarksSupplement"] = "Code06";
                this.SolarPanelData.Rows.Add( _DataRow );

                _DataRow = this.SolarPanelData.NewRow();
                _DataRow["PartsType"] = "PanelGroup2";
                _DataRow["Maker"] = "Panel2-2";
                _DataRow["Model"] = "Value12";
                _DataRow["Remarks"] = "Value09";
                _DataRow["DefaultQuantity"] = "Value03";
                _DataRow["State"] = "Value03";
                _DataRow["Width"] = 11f;
                _DataRow["Height"] = 250f;
                _DataRow["Thickness"] = 223.2f;
                _DataRow["Price"] = 130000m;
                _DataRow["OriginStockNo"] = "";
                _DataRow["UseFlag"] = true;
                _DataRow["RemarksSupplement"] = "Code07";
                this.SolarPanelData.Rows.Add( _DataRow );

                _DataRow = this.SolarPanelData.NewRow();
                _DataRow["PartsType"] = "PanelGroup2";
                _DataRow["Maker"] = "Panel2-3";
                _DataRow["Model"] = "Value13";
                _DataRow["Remarks"] = "Value14";
                _DataRow["DefaultQuantity"] = "Value03";
                _DataRow["State"] = "Value03";
                _DataRow["Width"] = 11f;
                _DataRow["Height"] = 180f;
                _DataRow["Thickness"] = 221.5f;
                _DataRow["Price"] = 80000m;
                _DataRow["OriginStockNo"] = "";
                _DataRow["UseFlag"] = true;
                _DataRow["RemarksSupplement"] = "Code08";
                this.SolarPanelData.Rows.Add( _DataRow );

                _DataRow = this.SolarPanelData.NewRow();
                _DataRow["PartsType"] = "PanelGroup2";
                _DataRow["Maker"] = "Panel2-4";
                _DataRow["Model"] = "Value09";
                _DataRow["Remarks"] = "Value15";
                _DataRow["DefaultQuantity"] = "Value03";
                _DataRow["State"] = "Value03";
                _DataRow["Width"] = 5f;
                _DataRow["Height"] = 80f;
                _DataRow["Thickness"] = 222.2f;
                _DataRow["Price"] = 35000m;
                _DataRow["OriginStockNo"] = "";
                _DataRow["UseFlag"] = true;
                _DataRow["RemarksSupplement"] = "Code09";
                this.SolarPanelData.Rows.Add( _DataRow );

                _DataRow = this.SolarPanelData.NewRow();
                _DataRow["PartsType"] = "PanelGroup3";
                _DataRow["Maker"] = "Panel3-1";
                _DataRow["Model"] = "Value01";
                _DataRow["Remarks"] = "Value07";
                _DataRow["DefaultQuantity"] = "Value03";
                _DataRow["State"] = "Value03";
                _DataRow["Width"] = 9f;
                _DataRow["Height"] = 180f;
                _DataRow["Thickness"] = 200f;
                _DataRow["Price"] = 80000m;
                _DataRow["OriginStockNo"] = "";
                _DataRow["UseFlag"] = true;
                _DataRow["RemarksSupplement"] = "Code10";
                this.SolarPanelData.Rows.Add( _DataRow );

                _DataRow = this.SolarPanelData.NewRow();
                _DataRow["PartsType"] = "PanelGroup3";
                _DataRow["Maker"] = "Panel3-2";
                _DataRow["Model"] = "Value08";
                _DataRow["Remarks"] = "Value16";
                _DataRow["DefaultQuantity"] = "Value03";
                _DataRow["State"] = "Value03";
                _DataRow["Width"] = 5f;
                _DataRow["Height"] = 60f;
                _DataRow["Thickness"] = 200f;
                _DataRow["Price"] = 25000m;
                _DataRow["OriginStockNo"] = "";
                _DataRow["UseFlag"] = true;
                _DataRow["RemarksSupplement"] = "Code11";
                this.SolarPanelData.Rows.Add( _DataRow );

                _DataRow = this.SolarPanelData.NewRow();
                _DataRow["PartsType"] = "PanelGroup3";
                _DataRow["Maker"] = "Panel3-3";
                _DataRow["Model"] = "Value05";
                _DataRow["Remarks"] = "Value17";
                _DataRow["DefaultQuantity"] = "Value03";
                _DataRow["State"] = "Value03";
                _DataRow["Width"] = 3.5f;
                _DataRow["Height"] = 40f;
                _DataRow["Thickness"] = 213.3f;
                _DataRow["Price"] = 15000m;
                _DataRow["OriginStockNo"] = "";
                _DataRow["UseFlag"] = true;
                _DataRow["RemarksSupplement"] = "Code12";
                this.SolarPanelData.Rows.Add( _DataRow );

                // 架台
                _DataRow = this.RailData.NewRow();
                // The six rail rows fall into RailGroup1 (four rows) and RailGroup2 (two rows).
                // Maker holds one of the two category names that select RailData, and every
                // Remarks value is empty.
                _DataRow["Parts"] = "RailGroup1";
                _DataRow["Maker"] = "棧瓦";
                _DataRow["Remarks"] = "";
                _DataRow["Price"] = 1000m;
                _DataRow["DefaultQuantity"] = "Value18";
                _DataRow["Gauge"] = "";
                _DataRow["UseFlag"] = true;
                _DataRow["Attachment"] = "Code01";
                this.RailData.Rows.Add( _DataRow );

                _DataRow = this.RailData.NewRow();
                _DataRow["Parts"] = "RailGroup1";
                _DataRow["Maker"] = "棧瓦";
                _DataRow["Remarks"] = "";
                _DataRow["Price"] = 1000m;
                _DataRow["DefaultQuantity"] = "Value18";
                _DataRow["Gauge"] = "";
                _DataRow["UseFlag"] = true;
                _DataRow["Attachment"] = "Code02";
                this.RailData.Rows.Add( _DataRow );

                _DataRow = this.RailData.NewRow();
                _DataRow["Parts"] = "RailGroup1";
                _DataRow["Maker"] = "鋼板瓦";
                _DataRow["Remarks"] = "";
                _DataRow["Price"] = 400m;
                _DataRow["DefaultQuantity"] = "－";
                _DataRow["Gauge"] = "";
                _DataRow["UseFlag"] = true;
                _DataRow["Attachment"] = "Code03";
                this.RailData.Rows.Add( _DataRow );

                _DataRow = this.RailData.NewRow();
                _DataRow["Parts"] = "RailGroup1";
                _DataRow["Maker"] = "鋼板瓦";
                _DataRow["Remarks"] = "";
                _DataRow["Price"] = 400m;
                _DataRow["DefaultQuantity"] = "－";
                _DataRow["Gauge"] = "";
                _DataRow["UseFlag"] = true;
                _DataRow["Attachment"] = "Code04";
                this.RailData.Rows.Add( _DataRow );

                _DataRow = this.RailData.NewRow();
                _DataRow["Parts"] = "RailGroup2";
                _DataRow["Maker"] = "棧瓦";
                _DataRow["Remarks"] = "";
                _DataRow["Price"] = 800m;
                _DataRow["DefaultQuantity"] = "Value18";
                _DataRow["Gauge"] = "";
                _DataRow["UseFlag"] = true;
                _DataRow["Attachment"] = "Code05";
                this.RailData.Rows.Add( _DataRow );

                _DataRow = this.RailData.NewRow();
                _DataRow["Parts"] = "RailGroup2";
                _DataRow["Maker"] = "鋼板瓦";
                _DataRow["Remarks"] = "";
                _DataRow["Price"] = 500m;
                _DataRow["DefaultQuantity"] = "－";
                _DataRow["Gauge"] = "";
                _DataRow["UseFlag"] = true;
                _DataRow["Attachment"] = "Code06";
                this.RailData.Rows.Add( _DataRow );

                // Pcs
                _DataRow = this.PowerConditionerData.NewRow();
                _DataRow["Parts"] = "PcsGroup1";
                _DataRow["Maker"] = "";
                _DataRow["Remarks"] = "PcsModel1";
                // DefaultQuantity is a float here because this table defines that column as
                // Single.
                _DataRow["DefaultQuantity"] = 4f;
                _DataRow["Model"] = "";
                _DataRow["Watts"] = 25f;
                _DataRow["Price"] = 150000m;
                _DataRow["OriginStockNo"] = "";
                _DataRow["UseFlag"] = true;
                _DataRow["RemarksSupplement"] = "Code01";
                this.PowerConditionerData.Rows.Add( _DataRow );

                _DataRow = this.PowerConditionerData.NewRow();
                _DataRow["Parts"] = "PcsGroup1";
                _DataRow["Maker"] = "";
                _DataRow["Remarks"] = "PcsModel1";
                _DataRow["DefaultQuantity"] = 3f;
                _DataRow["Model"] = "";
                _DataRow["Watts"] = 20f;
                _DataRow["Price"] = 100000m;
                _DataRow["OriginStockNo"] = "";
                _DataRow["UseFlag"] = true;
                _DataRow["RemarksSupplement"] = "Code02";
                this.PowerConditionerData.Rows.Add( _DataRow );

                _DataRow = this.PowerConditionerData.NewRow();
                _DataRow["Parts"] = "PcsGroup2";
                _DataRow["Maker"] = "";
                _DataRow["Remarks"] = "PcsModel2";
                _DataRow["DefaultQuantity"] = 4f;
                _DataRow["Model"] = "";
                _DataRow["Watts"] = 25f;
                _DataRow["Price"] = 150000m;
                _DataRow["OriginStockNo"] = "";
                _DataRow["UseFlag"] = true;
                _DataRow["RemarksSupplement"] = "Code03";
                this.PowerConditionerData.Rows.Add( _DataRow );

                _DataRow = this.PowerConditionerData.NewRow();
                _DataRow["Parts"] = "PcsGroup2";
                _DataRow["Maker"] = "";
                _DataRow["Remarks"] = "PcsModel2";
                _DataRow["DefaultQuantity"] = 3f;
                _DataRow["Model"] = "";
                _DataRow["Watts"] = 20f;
                _DataRow["Price"] = 100000m;
                _DataRow["OriginStockNo"] = "";
                _DataRow["UseFlag"] = true;
                _DataRow["RemarksSupplement"] = "Code04";
                this.PowerConditionerData.Rows.Add( _DataRow );

                // 接続箱
                _DataRow = this.ConnectionBoxData.NewRow();
                _DataRow["Parts"] = "BoxGroup1";
                _DataRow["Maker"] = "";
                _DataRow["Remarks"] = "BoxModel1";
                // Connection box rows set Shields, a column that only this table defines.
                _DataRow["Shields"] = "Value19";
                _DataRow["Model"] = "";
                _DataRow["Watts"] = 5f;
                _DataRow["Price"] = 12000m;
                _DataRow["OriginStockNo"] = "";
                _DataRow["UseFlag"] = true;
                _DataRow["RemarksSupplement"] = "Code01";
                this.ConnectionBoxData.Rows.Add( _DataRow );

                _DataRow = this.ConnectionBoxData.NewRow();
                _DataRow["Parts"] = "BoxGroup2";
                _DataRow["Maker"] = "";
                _DataRow["Remarks"] = "BoxModel2";
                _DataRow["Shields"] = "Value20";
                _DataRow["Model"] = "";
                _DataRow["Watts"] = 3f;
                _DataRow["Price"] = 10000m;
                _DataRow["OriginStockNo"] = "";
                _DataRow["UseFlag"] = true;
                _DataRow["RemarksSupplement"] = "Code02";
                this.ConnectionBoxData.Rows.Add( _DataRow );

                // モニター
                _DataRow = this.MonitorData.NewRow();
                // The two monitor rows have different Parts groups but share one Remarks model
                // name.
                _DataRow["Parts"] = "MonitorGroup1";
                _DataRow["Maker"] = "";
                _DataRow["Remarks"] = "MonitorModel";
                _DataRow["Price"] = 15000m;
                _DataRow["OriginStockNo"] = "";
                _DataRow["UseFlag"] = true;
                _DataRow["RemarksSupplement"] = "Code01";
                this.MonitorData.Rows.Add( _DataRow );

                _DataRow = this.MonitorData.NewRow();
                _DataRow["Parts"] = "MonitorGroup2";
                _DataRow["Maker"] = "";
                _DataRow["Remarks"] = "MonitorModel";
                _DataRow["Price"] = 12000m;
                _DataRow["OriginStockNo"] = "";
                _DataRow["UseFlag"] = true;
                _DataRow["RemarksSupplement"] = "Code02";
                this.MonitorData.Rows.Add( _DataRow );

                // その他
                _DataRow = this.OtherProductsData.NewRow();
                // This row has an empty Maker, which GetOtherProductNames turns into an empty
                // category entry.
                _DataRow["Parts"] = "OtherGroup1";
                _DataRow["Maker"] = "";
                _DataRow["Remarks"] = "";
                _DataRow["Price"] = 56000m;
                _DataRow["OriginStockNo"] = "";
                _DataRow["UseFlag"] = true;
                _DataRow["RemarksSupplement"] = "Code01";
                this.OtherProductsData.Rows.Add( _DataRow );

                _DataRow = this.OtherProductsData.NewRow();
                _DataRow["Parts"] = "OtherGroup2";
                _DataRow["Maker"] = "OtherModel";
                _DataRow["Remarks"] = "";
                _DataRow["Price"] = 12000m;
                _DataRow["OriginStockNo"] = "";
                _DataRow["UseFlag"] = true;
                _DataRow["RemarksSupplement"] = "Code02";
                this.OtherProductsData.Rows.Add( _DataRow );
            }
            catch ( Exception ex )
            {
                // A seed failure part-way leaves the rows added so far in place, because nothing
                // is rolled back.
                throw new ApplicationException( ex.Message + "\n(" + m_Title + ")\n" + "" );
            }
        }

        // 商品情報を読込む
        public void LoadProductsFile()
        {
            // Replaces the six product tables with the contents of ProductsFile. The folder and
            // file checks come before any clearing, so a missing file leaves the current data
            // alone. Once clearing has run, a later read error leaves the tables empty and is
            // rethrown wrapped.
            DataSet _DataSet = null;
            FileStream _FileStream = null;
            XmlTextReader _XmlTextReader = null;

            try
            {
                // ファイルの存在チェック
                if ( !Directory.Exists( m_CommonFolder ) )
                {
                    throw new System.ApplicationException( "共通保存用フォルダが設定されていません。" );
                }
                if ( !File.Exists( ProductsFile ) )
                {
                    string _File = Path.GetFileName( ProductsFile );
                    throw new System.ApplicationException( "共通保存用フォルダに、" + _File + "が存在しません。\n" +
                                                           "商品情報のデータベースファイルを、共通保存用フォルダ内にコピーして下さい。" );
                }

                // From this point on, any failure leaves the in-memory catalogue empty.
                this.SolarPanelData.Clear();
                this.RailData.Clear();
                this.PowerConditionerData.Clear();
                this.ConnectionBoxData.Clear();
                this.MonitorData.Clear();
                this.OtherProductsData.Clear();

                // 共通保存用フォルダ内の商品情報格納用ファイルより、商品情報を読込む
                _DataSet = new DataSet( "SolarPanelTable" );
                _FileStream = new FileStream( ProductsFile, FileMode.Open );
                _XmlTextReader = new XmlTextReader( _FileStream );
                _XmlTextReader.XmlResolver = null;
                // When the schema file exists in the program's DataBase folder, it is read first
                // so ReadXml gives the columns their declared types rather than inferring plain
                // strings.
                string _Schema = Application.StartupPath + @"\DataBase\SolarPanelTableSchema.xml";
                if ( File.Exists( _Schema ) )
                    _DataSet.ReadXmlSchema( _Schema );
                _DataSet.ReadXml( _XmlTextReader );
                _XmlTextReader.Close();
                _FileStream.Close();

                // These table names match the names the Set*TableColumns methods give the live
                // tables, which SaveProductsFile copies. A file written by SaveProductsFile
                // therefore reads back table by table, and a missing table just leaves that table
                // empty.
                if ( _DataSet.Tables.Contains( "SolarPanelTable" ) )
                {
                    for ( int i = 0; i < _DataSet.Tables["SolarPanelTable"].Rows.Count; i++ )
                    {
                        System.Data.DataRow _DataRow = _DataSet.Tables["SolarPanelTable"].Rows[i];
                        // ImportRow copies the row into the live table, which keeps its own column
                        // definitions. The temporary DataSet that held the row is disposed in
                        // finally.
                        this.SolarPanelData.ImportRow( _DataRow );
                    }
                }

                if ( _DataSet.Tables.Contains( "RailTable" ) )
                {
                    for ( int i = 0; i < _DataSet.Tables["RailTable"].Rows.Count; i++ )
                    {
                        System.Data.DataRow _DataRow = _DataSet.Tables["RailTable"].Rows[i];
                        this.RailData.ImportRow( _DataRow );
                    }
                }

                if ( _DataSet.Tables.Contains( "PowerConditionerTable" ) )
                {
                    for ( int i = 0; i < _DataSet.Tables["PowerConditionerTable"].Rows.Count; i++ )
                    {
                        System.Data.DataRow _DataRow = _DataSet.Tables["PowerConditionerTable"].Rows[i];
                        this.PowerConditionerData.ImportRow( _DataRow );
                    }
                }

                if ( _DataSet.Tables.Contains( "ConnectionBoxTable" ) )
                {
                    for ( int i = 0; i < _DataSet.Tables["ConnectionBoxTable"].Rows.Count; i++ )
                    {
                        System.Data.DataRow _DataRow = _DataSet.Tables["ConnectionBoxTable"].Rows[i];
                        this.ConnectionBoxData.ImportRow( _DataRow );
                    }
                }

                if ( _DataSet.Tables.Contains( "MonitorTable" ) )
                {
                    for ( int i = 0; i < _DataSet.Tables["MonitorTable"].Rows.Count; i++ )
                    {
                        System.Data.DataRow _DataRow = _DataSet.Tables["MonitorTable"].Rows[i];
                        this.MonitorData.ImportRow( _DataRow );
                    }
                }

                if ( _DataSet.Tables.Contains( "OtherProductsTable" ) )
                {
                    for ( int i = 0; i < _DataSet.Tables["OtherProductsTable"].Rows.Count; i++ )
                    {
                        System.Data.DataRow _DataRow = _DataSet.Tables["OtherProductsTable"].Rows[i];
                        this.OtherProductsData.ImportRow( _DataRow );
                    }
                }
            }
            catch ( Exception ex )
            {
                throw new ApplicationException( ex.Message + "\n(" + m_Title + ")\n" + "" );
            }
            finally
            {
                if ( _DataSet != null )
                    _DataSet.Dispose();

                if ( _XmlTextReader != null )
                {
                    if ( _XmlTextReader.ReadState != ReadState.Closed )
                        _XmlTextReader.Close();
                }

                if ( _FileStream != null )
                    _FileStream.Close();
            }
        }

        // 商品情報を書込む
        public void SaveProductsFile()
        {
            // Writes copies of all six tables to ProductsFile, creating or overwriting it. Only
            // the folder is checked, and failures are rethrown wrapped.
            DataSet _DataSet = null;
            FileStream _FileStream = null;
            XmlTextWriter _XmlTextWriter = null;

            try
            {
                // ファイルの存在チェック
                if ( !Directory.Exists( m_CommonFolder ) )
                {
                    throw new System.ApplicationException( "共通保存用フォルダが設定されていません。" );
                }

                // The DataSet name becomes the XML root element; it is the same name
                // LoadProductsFile uses.
                _DataSet = new DataSet( "SolarPanelTable" );

                if ( this.SolarPanelData != null )
                {
                    // Copy() makes a detached duplicate with schema and rows. A DataTable can
                    // belong to only one DataSet, and the live tables must stay out of this
                    // temporary one, which is disposed afterwards.
                    _DataSet.Tables.Add( this.SolarPanelData.Copy() );
                }

                if ( this.RailData != null )
                {
                    _DataSet.Tables.Add( this.RailData.Copy() );
                }

                if ( this.PowerConditionerData != null )
                {
                    _DataSet.Tables.Add( this.PowerConditionerData.Copy() );
                }

                if ( this.ConnectionBoxData != null )
                {
                    _DataSet.Tables.Add( this.ConnectionBoxData.Copy() );
                }

                if ( this.MonitorData != null )
                {
                    _DataSet.Tables.Add( this.MonitorData.Copy() );
                }

                if ( this.OtherProductsData != null )
                {
                    _DataSet.Tables.Add( this.OtherProductsData.Copy() );
                }

                _FileStream = new FileStream( ProductsFile, FileMode.Create );
                _XmlTextWriter = new XmlTextWriter( _FileStream, Encoding.GetEncoding( "Shift_JIS" ) );
                _XmlTextWriter.Formatting = Formatting.Indented;
                _XmlTextWriter.WriteStartDocument();
                _DataSet.WriteXml( _XmlTextWriter );

                _XmlTextWriter.Close();
                _FileStream.Close();
            }
            catch ( Exception ex )
            {
                throw new ApplicationException( ex.Message + "\n(" + m_Title + ")\n" + "" );
            }
            finally
            {
                if ( _DataSet != null )
                    _DataSet.Dispose();

                if ( _XmlTextWriter != null )
                {
                    if ( _XmlTextWriter.WriteState != WriteState.Closed )
                        _XmlTextWriter.Close();
                }

                if ( _FileStream != null )
                    _FileStream.Close();
            }
        }
        #endregion

        #region  UserInfoDataBaseTable Column定義

        #region SolarPanelTable 列定義
        /// <summary>
        /// ソーラーパネルテーブルの列定義
        /// </summary>
        private void SetSolarPanelTableColumns()
        {
            // Assigns a new table named "SolarPanelTable", which is the element name
            // SaveProductsFile writes and LoadProductsFile looks up. In solar lookups, PartsType
            // is the group column and Maker the model column.
            System.Data.DataColumn _DataColumn = null;
            try
            {
                // ソーラーパネル
                this.SolarPanelData = new System.Data.DataTable( "SolarPanelTable" );

                _DataColumn = new System.Data.DataColumn( "PartsType", typeof ( System.String ) );
                this.SolarPanelData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "Maker", typeof( System.String ) );
                this.SolarPanelData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "Model", typeof( System.String ) );
                this.SolarPanelData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "Remarks", typeof( System.String ) );
                this.SolarPanelData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "DefaultQuantity", typeof( System.String ) );
                this.SolarPanelData.Columns.Add(_DataColumn);

                _DataColumn = new System.Data.DataColumn( "State", typeof( System.String ) );
                this.SolarPanelData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "Width", typeof( System.Single ) );
                this.SolarPanelData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "Height", typeof( System.Single ) );
                this.SolarPanelData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "Thickness", typeof( System.Single ) );
                this.SolarPanelData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "Price", typeof( System.Decimal ) );
                this.SolarPanelData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "OriginStockNo", typeof( System.String ) );
                this.SolarPanelData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "UseFlag", typeof( System.Boolean ) );
                this.SolarPanelData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "RemarksSupplement", typeof( System.String ) );
                this.SolarPanelData.Columns.Add( _DataColumn );
            }
            catch ( Exception ex )
            {
                throw new ApplicationException( ex.Message + "\n(" + m_Title + ")\n" + "" );
            }
            finally
            {
                if ( _DataColumn != null )
                    _DataColumn.Dispose();
            }
        }
        #endregion

        #region RailTable 列定義
        /// <summary>
        /// レールテーブルの列定義
        /// </summary>
        private void SetRailTableColumns()
        {
            // In rail lookups, Parts is the group and Remarks the model. In the seed rows, Maker
            // holds one of the category names that select this table.
            System.Data.DataColumn _DataColumn = null;
            try
            {
                // 架台
                this.RailData = new System.Data.DataTable( "RailTable" );

                _DataColumn = new System.Data.DataColumn("Parts", typeof(System.String));
                this.RailData.Columns.Add(_DataColumn);

                _DataColumn = new System.Data.DataColumn( "Maker", typeof( System.String ) );
                this.RailData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "Remarks", typeof( System.String ) );
                this.RailData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "Price", typeof( System.Decimal ) );
                this.RailData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "DefaultQuantity", typeof( System.String ) );
                this.RailData.Columns.Add( _DataColumn) ;

                _DataColumn = new System.Data.DataColumn( "Gauge", typeof( System.String ) );
                this.RailData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "UseFlag", typeof( System.Boolean ) );
                this.RailData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "Attachment", typeof( System.String ) );
                this.RailData.Columns.Add( _DataColumn );
            }
            catch ( Exception ex )
            {
                throw new ApplicationException( ex.Message + "\n(" + m_Title + ")\n" + "" );
            }
            finally
            {
                if ( _DataColumn != null )
                    _DataColumn.Dispose();
            }
        }
        #endregion

        #region PowerConditionerTable 列定義
        /// <summary>
        /// パワーコンディショナーテーブルの列定義
        /// </summary>
        private void SetPowerConditionerTableColumns()
        {
            // DefaultQuantity is a Single here, unlike in the solar and rail tables where it is
            // text.
            System.Data.DataColumn _DataColumn = null;
            try
            {
                // Pcs
                this.PowerConditionerData = new System.Data.DataTable( "PowerConditionerTable" );

                _DataColumn = new System.Data.DataColumn("Parts", typeof(System.String));
                this.PowerConditionerData.Columns.Add(_DataColumn);

                _DataColumn = new System.Data.DataColumn( "Maker", typeof( System.String ) );
                this.PowerConditionerData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "Remarks", typeof( System.String ) );
                this.PowerConditionerData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "DefaultQuantity", typeof( System.Single ) );
                this.PowerConditionerData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "Model", typeof( System.String ) );
                this.PowerConditionerData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "Watts", typeof( System.Single ) );
                this.PowerConditionerData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "Price", typeof( System.Decimal ) );
                this.PowerConditionerData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "OriginStockNo", typeof( System.String ) );
                this.PowerConditionerData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "UseFlag", typeof( System.Boolean ) );
                this.PowerConditionerData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "RemarksSupplement", typeof( System.String ) );
                this.PowerConditionerData.Columns.Add( _DataColumn );
            }
            catch ( Exception ex )
            {
                throw new ApplicationException( ex.Message + "\n(" + m_Title + ")\n" + "" );
            }
            finally
            {
                if ( _DataColumn != null )
                    _DataColumn.Dispose();
            }
        }
        #endregion

        #region ConnectionBoxTable 列定義
        /// <summary>
        /// 接続箱テーブルの列定義
        /// </summary>
        private void SetConnectionBoxTableColumns()
        {
            // This is the only table with a Shields column, and it has no DefaultQuantity column.
            System.Data.DataColumn _DataColumn = null;
            try
            {
                // 接続箱
                this.ConnectionBoxData = new System.Data.DataTable( "ConnectionBoxTable" );

                _DataColumn = new System.Data.DataColumn("Parts", typeof(System.String));
                this.ConnectionBoxData.Columns.Add(_DataColumn);

                _DataColumn = new System.Data.DataColumn( "Maker", typeof( System.String ) );
                this.ConnectionBoxData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "Remarks", typeof( System.String ) );
                this.ConnectionBoxData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "Shields", typeof( System.String ) );
                this.ConnectionBoxData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "Model", typeof( System.String ) );
                this.ConnectionBoxData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "Watts", typeof( System.Single ) );
                this.ConnectionBoxData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "Price", typeof( System.Decimal ) );
                this.ConnectionBoxData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "OriginStockNo", typeof( System.String ) );
                this.ConnectionBoxData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "UseFlag", typeof( System.Boolean ) );
                this.ConnectionBoxData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "RemarksSupplement", typeof( System.String ) );
                this.ConnectionBoxData.Columns.Add( _DataColumn );
            }
            catch ( Exception ex )
            {
                throw new ApplicationException( ex.Message + "\n(" + m_Title + ")\n" + "" );
            }
            finally
            {
                if ( _DataColumn != null )
                    _DataColumn.Dispose();
            }
        }
        #endregion

        #region MonitorTable 列定義
        /// <summary>
        /// モニタテーブルの列定義
        /// </summary>
        private void SetMonitorTableColumns()
        {
            // This table has no Model, Watts or DefaultQuantity column; lookups use Parts as the
            // group and Maker as the model.
            System.Data.DataColumn _DataColumn = null;
            try
            {
                // モニター
                this.MonitorData = new System.Data.DataTable( "MonitorTable" );

                _DataColumn = new System.Data.DataColumn("Parts", typeof(System.String));
                this.MonitorData.Columns.Add(_DataColumn);

                _DataColumn = new System.Data.DataColumn( "Maker", typeof( System.String ) );
                this.MonitorData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "Remarks", typeof( System.String ) );
                this.MonitorData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "Price", typeof( System.Decimal ) );
                this.MonitorData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "OriginStockNo", typeof( System.String ) );
                this.MonitorData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "UseFlag", typeof( System.Boolean ) );
                this.MonitorData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "RemarksSupplement", typeof( System.String ) );
                this.MonitorData.Columns.Add( _DataColumn );
            }
            catch ( Exception ex )
            {
                throw new ApplicationException( ex.Message + "\n(" + m_Title + ")\n" + "" );
            }
            finally
            {
                if ( _DataColumn != null )
                    _DataColumn.Dispose();
            }
        }
        #endregion

        #region OtherProductTable 列定義
        /// <summary>
        /// その他商品テーブルの列定義
        /// </summary>
        private void SetOtherProductsTableColumns()
        {
            // This table has the same columns as MonitorTable. Here Maker holds a category name,
            // which GetOtherProductNames lists and the lookups filter on.
            System.Data.DataColumn _DataColumn = null;
            try
            {
                // その他
                this.OtherProductsData = new System.Data.DataTable( "OtherProductsTable" );

                _DataColumn = new System.Data.DataColumn("Parts", typeof(System.String));
                this.OtherProductsData.Columns.Add(_DataColumn);

                _DataColumn = new System.Data.DataColumn( "Maker", typeof( System.String ) );
                this.OtherProductsData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "Remarks", typeof( System.String ) );
                this.OtherProductsData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "Price", typeof( System.Decimal ) );
                this.OtherProductsData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "OriginStockNo", typeof( System.String ) );
                this.OtherProductsData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "UseFlag", typeof( System.Boolean ) );
                this.OtherProductsData.Columns.Add( _DataColumn );

                _DataColumn = new System.Data.DataColumn( "RemarksSupplement", typeof( System.String ) );
                this.OtherProductsData.Columns.Add( _DataColumn );
            }
            catch ( Exception ex )
            {
                throw new ApplicationException( ex.Message + "\n(" + m_Title + ")\n" + "" );
            }
            finally
            {
                if ( _DataColumn != null )
                    _DataColumn.Dispose();
            }
        }
        #endregion
        
        #endregion

        #region Web関連

        /// <summary>
        /// WebのHttpステータスコードを返却する。
        /// 正常に接続されていれば"200"を返却する
        /// </summary>
        /// <param name="webPageUrl">Webページ・URL</param>
        /// <returns>HttpStatusCode型ステータスコード</returns>
        public static HttpStatusCode GetUrlStatusCode( string webPageUrl )
        {
            // Every value this method returns comes from a received response, so the OK default is
            // always overwritten, or an exception propagates instead.
            var httpStatusCode = HttpStatusCode.OK;
            // WebRequest.Create throws for a malformed URL before the try block, so that error
            // reaches the caller directly. The cast expects an http or https address.
            var httpWebRequest = ( HttpWebRequest )WebRequest.Create( webPageUrl );

            HttpWebResponse httpWebResponse = null;
            try
            {
                // GetResponse throws WebException for error statuses such as 404 or 500, which is
                // why the status code is also read in the catch.
                httpWebResponse = ( HttpWebResponse )httpWebRequest.GetResponse();

                // ステータスコード取得
                httpStatusCode = httpWebResponse.StatusCode;
            }
            catch ( WebException e )
            {
                // e.Response is set when the server answered with an error status, and null when
                // there was no reply at all, such as a failed name lookup or a timeout. Those
                // no-reply failures are rethrown unchanged.
                httpWebResponse = ( HttpWebResponse )e.Response;

                if ( httpWebResponse != null )
                {
                    // ブロック済みサイト等のステータスコード取得
                    httpStatusCode = httpWebResponse.StatusCode;
                }
                else
                {
                    throw;
                }
            }
            finally
            {
                // リソース解放
                if ( httpWebResponse != null )
                {
                    // The response is closed whichever path obtained it, which frees its
                    // connection for later requests.
                    httpWebResponse.Close();
                }
            }

            return httpStatusCode;
        }

        #endregion

        #region 数値計算
        // 四捨五入
        public static decimal RoundToDigits( decimal dStr, int iDigits )
        {
            decimal dTen;
            decimal dVal;
            decimal dValWrk;
            int iDLen;

            // ０以上なら
            if ( iDigits >= 0 )
            {
                // Non-negative digit counts round to that many decimal places with halves going
                // away from zero. For example, 2.345 at 2 gives 2.35, and -2.5 at 0 gives -3.
                dVal = dStr;
                dValWrk = Math.Round( dVal, iDigits, MidpointRounding.AwayFromZero );
            }
            // ０未満なら
            else
            {
                // Negative digit counts round to tens, hundreds and so on: divide by 10^n, round
                // to a whole number, then multiply back. For example, 1250 at -2 gives 12.5 → 13 →
                // 1300.
                iDLen = -iDigits;
                dTen = dStr / (decimal)Math.Pow( 10, iDLen );
                dVal = Math.Round( dTen, 0, MidpointRounding.AwayFromZero ) * (decimal)Math.Pow( 10, iDLen );
                dValWrk = dVal;
            }

            return dValWrk;

        }

        // 小数点切り上げ
        public static decimal CeilingToDigits( decimal decimalStr, int degitCount )
        {
            decimal multiply;
            decimal _DecWork;
            decimal _DecReturn;

            // Scales up by 10^digits, rounds up with Math.Ceiling, then scales back. For example,
            // 1.231 at 2 gives 123.1 → 124 → 1.24. Ceiling moves toward positive infinity, so
            // -1.239 at 2 gives -1.23. A negative count works on tens, so 1234 at -2 gives 12.34 →
            // 13 → 1300.
            multiply = (decimal)Math.Pow( 10, degitCount );
            _DecWork = decimalStr * multiply;
            _DecReturn = Math.Ceiling( _DecWork ) / multiply;

            return _DecReturn;
        }
        #endregion

        #region 文字変換
        // 区切り文字を削除する
        public static string GetFirstPathSegment( string sStr )
        {
            // Path.GetFileName first drops any directory part, so "C:\dir\a.txt" becomes "a.txt".
            // The text before the first "/" is then kept, or the whole name when there is none.
            sStr = Path.GetFileName( sStr );
            int _DelimPosi = sStr.IndexOf( "/" );
            string _RecStr;

            // 区切り文字の位置を特定
            if ( _DelimPosi != -1 )
            {
                _RecStr = sStr.Substring( 0, _DelimPosi );
            }
            else
            {
                _RecStr = sStr; // 入力文字列のまま
            }

            return _RecStr;
        }

        // 区切り文字以降を取得する
        public static string GetLastPathSegment( string sStr )
        {
            // Returns the text after the last "/", so "a/b/c" gives "c". Input with no slash, or
            // with a trailing slash, gives an empty string; GetFirstPathSegment, by contrast,
            // returns its input when no slash is found.
            int _DelimPosi = sStr.LastIndexOf( "/" );
            string _RecStr;

            // 区切り文字の位置を特定
            if ( _DelimPosi != -1 )
            {
                _RecStr = sStr.Substring( _DelimPosi + 1 );
            }
            else
            {
                _RecStr = string.Empty;
            }

            return _RecStr;
        }

        // ANSIチェック
        public static bool IsSingleByteString( string sStr )
        {
            // ０に長さの文字列はFalse
            if ( sStr == string.Empty )
                return false;

            // Shift_JIS encodes ASCII and half-width katakana as one byte and other Japanese
            // characters as two. The byte count therefore equals the character count only when
            // every character is single-byte: "abc" gives 3 = 3 and true, while one kanji gives 2
            // ≠ 1 and false.
            if ( Encoding.GetEncoding( "Shift_JIS" ).GetByteCount( sStr ) == sStr.Length )
            {
                // 半角英数字
                return true;
            }
            else
            {
                //マルチバイト含む
                return false;
            }
        }
        #endregion

        #region DataGridView関連

        /// <summary>
        /// TextBoxのエラー表示を解除する
        /// </summary>
        /// <param name="eProvider">エラープロバイダ</param>
        /// <param name="control">親コントローラー</param>
        public static void ClearErrorsRecursive( System.Windows.Forms.ErrorProvider eProvider, System.Windows.Forms.Control control )
        {
            //親コントロールが持つすべての子コントロールに対して処理を行う
            // ErrorProvider under Mono adds a control to the parent on SetError: walk a copy of the list
            foreach ( System.Windows.Forms.Control c in new System.Collections.ArrayList( control.Controls ) )
            {
                //エラーのチェック状態を解除する
                eProvider.SetError( c, "" );

                //子コントロールが子コントロールを持つとき
                if ( c.Controls.Count > 0 )
                {
                    //再帰的にこのメソッドを呼び出す
                    ClearErrorsRecursive( eProvider, c );
                }
            }
        }

        /// <summary>
        /// DataTable内のRowError,ColumnErrorを完全にクリアする
        /// </summary>
        /// <param name="dTable">クリア対象を含むDataTable</param>
        public static void ClearTableErrors( System.Data.DataTable dTable )
        {
            //DataRowにエラーがある時はそのRowのすべてのColumnErrorをクリアする
            foreach ( System.Data.DataRow row in dTable.GetErrors() )
            {
                //RowErrorをクリアする
                row.RowError = string.Empty;

                // GetErrors returns an array of only the rows that have errors, so clean rows are
                // skipped. Every column error is cleared on each of those rows, because a row can
                // carry column errors even when its RowError is empty.
                foreach ( System.Data.DataColumn col in dTable.Columns )
                {
                    //当該カラムのエラーをクリアする
                    row.SetColumnError( col, string.Empty );
                }
            }
        }

        #endregion

        #endregion
    }
}
