/*
 * Reads a text file of code/value line pairs into six section holders, routing each pair by a
 * section state machine, and writes the holders back in the same order. InitSections must run
 * before ReadFile or WriteFile, since the holder fields stay null until then. ReadFile clears
 * every holder and reads two lines per step. Marker pairs switch the state and raise events; other
 * pairs are appended to the holder for the current state. It tracks the largest hexadecimal handle
 * and the largest entity index seen, then raises AfterRead and has the tables holder parse its
 * data. WriteFile stores handle plus one in the header before writing the sections.
 */
using System;
using System.Collections;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;

namespace App.Drawing {

    /// <summary>
    /// DXFファイル読み書きクラス
    /// </summary>
    public class DxfReader {
        #region イベント処理

        /// <summary>
        /// Raised each time a recognised section name moves the state into a Read state; handlers
        /// can read Status to learn which section began.
        /// </summary>
        public event EventHandler SectionStart;
        /// <summary>
        /// Raised on the end marker only when the state was a Read state; an end marker met in any
        /// other state is consumed without this event.
        /// </summary>
        public event EventHandler SectionFinish;
        /// <summary>
        /// Raised once after the whole file has been read without cancelling, while the reader is
        /// still open and before Tables.ReadTables parses the table data.
        /// </summary>
        public event EventHandler AfterRead;

        #endregion イベント処理

        #region 初期化処理

        /// <summary>
        /// The holder fields stay null here; InitSections must be called before reading or writing.
        /// </summary>
        public DxfReader() {
            //初期化処理なし
        }

        /// <summary>
        /// Replaces all six holders with new empty ones, discarding anything read before; the
        /// blocks, tables and entities holders receive this reader as their owner.
        /// </summary>
        public void InitSections() {
            this.header = new DxfFile();
            this.classes = new ReportWriter();
            this.blocks = new BlockSection(this);
            this.tables = new DxfTableSection(this);
            this.entities = new EntitySection(this);
            this.objects = new ReportWriter2();
        }

        #endregion 初期化処理

        #region フィールド変数

        /// <summary>
        /// Starts as Neutral; a data pair read while no Read state is active matches no case in
        /// ReadFile's routing switch and is stored nowhere.
        /// </summary>
        private DxfReadState status = DxfReadState.Neutral;

        /// <summary>
        /// Reset to false at the start of ReadFile and checked after every pair, so a handler run
        /// during DoEvents can stop the read by setting Cancel.
        /// </summary>
        private bool cancel = false;
        /// <summary>
        /// Counts lines read in the current ReadFile, two per pair, including marker pairs.
        /// </summary>
        private int nofLines = 0;
        private int writtenLines = 0;

        /// <summary>
        /// Largest handle parsed as hexadecimal during reading. ReadFile never resets it, so it
        /// only grows across reads unless set through Handle. WriteFile writes one more than this
        /// as the seed.
        /// </summary>
        private int handle = 0;
        /// <summary>
        /// Starts at -1 so that any index of 0 or more read from the entities section replaces it;
        /// like handle, ReadFile does not reset it.
        /// </summary>
        private int dimIndex = -1;

        /// <summary>
        /// 図面スケール
        /// </summary>
        private float scale = 1f;

        /// <summary>
        /// 寸法スタイル
        /// </summary>
        private string dimensionStyle = "";

        /// <summary>
        /// 寸法引き出し線原点オフセット
        /// </summary>
        private float dimensionOffset = 6f;

        /// <summary>
        /// 寸法補助線延長
        /// </summary>
        private float dimensionExtLength = 6f;

        /// <summary>
        /// 寸法テキスト高さ
        /// </summary>
        private float dimensionTextHeight = 3f;

        /// <summary>
        /// 寸法測定テキストフラグ
        /// </summary>
        private bool dimensionUseText = false;

        /// <summary>
        /// The six holders below are null until InitSections assigns them.
        /// </summary>
        private DxfFile header;
        private ReportWriter classes;
        private DxfTableSection tables;
        private BlockSection blocks;
        private EntitySection entities;
        private ReportWriter2 objects;
        #endregion フィールド変数

        #region プロパティ

        /// <summary>
        /// DXFファイルの読み取りにおいてのキャンセル処理用
        /// </summary>
        public bool Cancel {
            // Setting this to true during ReadFile makes it return 0 after the pair currently
            // being read.
            get { return this.cancel; }
            set { cancel = value; }
        }

        /// <summary>
        /// ファイルの総行数
        /// </summary>
        public int NofLines {
            // Is an even number that includes marker lines; after a cancelled read it holds the
            // count reached so far.
            get { return this.nofLines; }
        }

        /// <summary>
        /// 書き込んだ行数
        /// </summary>
        public int WrittenLines {
            get { return this.writtenLines; }
        }

        /// <summary>
        /// DXFファイルの各セクション状態
        /// </summary>
        public DxfReadState Status {
            get { return this.status; }
        }

        /// <summary>
        /// DXFファイルのヘッダ
        /// </summary>
        public DxfFile Header {
            get { return header; }
        }

        /// <summary>
        /// DXFファイルのクラス
        /// </summary>
        public ReportWriter Classes {
            get { return classes; }
        }

        /// <summary>
        /// DXFファイルのテーブル
        /// </summary>
        public DxfTableSection Tables {
            get { return this.tables; }
        }

        /// <summary>
        /// DXFファイルのブロック
        /// </summary>
        public BlockSection Blocks {
            get { return this.blocks; }
        }

        /// <summary>
        /// DXFファイルの実体（線や円など）
        /// </summary>
        public EntitySection Entities {
            get { return entities; }
        }

        /// <summary>
        /// DXFファイルのオブジェクト
        /// </summary>
        public ReportWriter2 Objects {
            get { return objects; }
        }

        /// <summary>
        /// ハンドルシードの現在値
        /// </summary>
        public int Handle {
            // Raised by ReadFile whenever a larger hexadecimal handle is read; a caller that
            // creates new records can advance it so WriteFile emits a higher seed.
            get { return this.handle; }
            set { this.handle = value; }
        }

        /// <summary>
        /// 寸法部品のインデックス
        /// </summary>
        public int DimIndex {
            get { return this.dimIndex; }
            set { this.dimIndex = value; }
        }

        /// <summary>
        /// 図面スケールの値
        /// </summary>
        public float Scale {
            get { return scale; }
            set { scale = value; }
        }

        /// <summary>
        /// 寸法スタイル
        /// </summary>
        public string DimensionStyle {
            get { return dimensionStyle; }
            set { dimensionStyle = value; }
        }

        /// <summary>
        /// 寸法引き出し線原点オフセット
        /// </summary>
        public float DimensionOffset {
            get { return dimensionOffset; }
            set { dimensionOffset = value; }
        }

        /// <summary>
        /// 寸法補助線延長
        /// </summary>
        public float DimensionExtLength {
            get { return dimensionExtLength; }
            set { dimensionExtLength = value; }
        }

        /// <summary>
        /// 寸法テキスト高さ
        /// </summary>
        public float DimensionTextHeight {
            get { return dimensionTextHeight; }
            set { dimensionTextHeight = value; }
        }

        /// <summary>
        /// 寸法測定テキストフラグ
        /// </summary>
        public bool DimensionUseText {
            get { return this.dimensionUseText; }
            set { this.dimensionUseText = value; }
        }

        #endregion プロパティ

        #region メソッド

        /// <summary>
        /// DXFファイルを読み込む
        /// </summary>
        /// <param name="fileName">DXFファイルのフルパス</param>
        /// <returns>読み込んだ行数</returns>
        public int ReadFile(string fileName) {
            // StreamReader.Null marks "not opened", so the finally block closes only a reader that
            // was actually created.
            StreamReader reader = StreamReader.Null;
            try {
                // Mirrors nofLines after each pair and is the value returned on success.
                int lineCount = 0;
                this.nofLines = 0;
                this.cancel = false;

                // Clearing first keeps repeated reads from appending to earlier data; a null
                // holder here means InitSections was not called, and the resulting exception is
                // wrapped by the catch below.
                this.header.Data.Clear();
                this.classes.Data.Clear();
                this.tables.Data.Clear();
                this.blocks.Data.Clear();
                this.entities.Data.Clear();
                this.objects.Data.Clear();

                // Uses the platform default encoding; WriteFile uses the same one, so a file it
                // writes reads back with the same characters.
                reader = new StreamReader(fileName, System.Text.Encoding.Default); // Read the file.
                // Each pass consumes one pair. If the file has an odd number of lines, the last
                // code gets an empty value through the null check below.
                while (reader.Peek() != -1) {
                    // Both lines are trimmed so that padded codes and values compare equal to the
                    // expected text.
                    string code = reader.ReadLine().Trim();
                    string value = (reader.ReadLine() ?? string.Empty).Trim();                    
                    this.nofLines = this.nofLines + 2;
                    // Lets the UI process pending messages between pairs, which is how a cancel
                    // request can reach the cancel flag mid-read.
                    System.Windows.Forms.Application.DoEvents();
                    // A cancelled read returns 0, leaves partial data in the holders, and skips
                    // AfterRead and table parsing; the finally block still closes the file.
                    if (this.cancel) { return 0; }
                    lineCount = this.nofLines;
                    // Marks pairs consumed as section markers; only unhandled pairs are stored as
                    // data further down.
                    bool handled = false;

                    // A pair with this decoded code is treated as a possible section name; if the
                    // name is not recognised, it falls through as ordinary data.
                    if (code == StringDecoder.Decode("3") ) {
                        System.Collections.Generic.Dictionary<string, int> sections;
                        int sectionIndex;

                        handled = true;

                        // The name-to-index table is cached in a shared slot and built once on
                        // first use, mapping the six section names to 0 through 5.
                        sections = LookupTables.DxfSectionNames;
                        if (sections == null) {
                            sections = new System.Collections.Generic.Dictionary<string, int>(6);
                            sections.Add("HEADER", 0);
                            sections.Add("CLASSES", 1);
                            sections.Add("TABLES", 2);
                            sections.Add("BLOCKS", 3);
                            sections.Add("ENTITIES", 4);
                            sections.Add("OBJECTS", 5);
                            LookupTables.DxfSectionNames = sections;
                        }

                        // The value is upper-cased, so "entities" matches ENTITIES; an unknown
                        // name resets handled so the pair is stored in the current section.
                        if (sections.TryGetValue(value.ToUpper(), out sectionIndex)) {
                            switch(sectionIndex) {
                                case 0:
                                    this.status = DxfReadState.ReadHeader;
                                    // A section's count starts at 4: this pair's two lines plus
                                    // two for the pair before it, which was read in a non-Read
                                    // state and stored nowhere.
                                    this.header.NofLines = 4;
                                    OnSectionStart();
                                    break;
                                case 1:
                                    this.status = DxfReadState.ReadClasses;
                                    this.classes.NofLines = 4;
                                    OnSectionStart();
                                    break;
                                case 2:
                                    this.status = DxfReadState.ReadTables;
                                    this.tables.NofLines = 4;
                                    OnSectionStart();
                                    break;
                                case 3:
                                    this.status = DxfReadState.ReadBlocks;
                                    this.blocks.NofLines = 4;
                                    OnSectionStart();
                                    break;
                                case 4:
                                    this.status = DxfReadState.ReadEntities;
                                    this.entities.NofLines = 4;
                                    OnSectionStart();
                                    break;
                                case 5:
                                    this.status = DxfReadState.ReadObjects;
                                    this.objects.NofLines = 4;
                                    OnSectionStart();
                                    break;
                            }
                        } else {
                            handled = false;
                        }
                    } else if (code == StringDecoder.Decode("1") && value.ToUpper() == "ENDSEC") {
                        handled = true;
                        switch (status) {
                            case DxfReadState.ReadHeader:
                                this.status = DxfReadState.CompleteHeader;
                                // Adds the two lines of the end pair to the section's count.
                                this.header.NofLines = this.header.NofLines + 2;
                                OnSectionFinish();
                                break;
                            case DxfReadState.ReadClasses:
                                this.status = DxfReadState.CompleteClasses;
                                this.classes.NofLines = this.classes.NofLines + 2;
                                OnSectionFinish();
                                break;
                            case DxfReadState.ReadTables:
                                this.status = DxfReadState.CompleteTables;
                                this.tables.NofLines = this.tables.NofLines + 2;
                                OnSectionFinish();
                                break;
                            case DxfReadState.ReadBlocks:
                                this.status = DxfReadState.CompleteBlocks;
                                this.blocks.NofLines = this.blocks.NofLines + 2;
                                OnSectionFinish();
                                break;
                            case DxfReadState.ReadEntities:
                                this.status = DxfReadState.CompleteEntities;
                                this.entities.NofLines = this.entities.NofLines + 2;
                                OnSectionFinish();
                                break;
                            case DxfReadState.ReadObjects:
                                this.status = DxfReadState.CompleteObjects;
                                this.objects.NofLines = this.objects.NofLines + 2;
                                OnSectionFinish();
                                break;
                        }
                    }
                    
                    // Appends the pair to the holder for the current Read state and counts its two
                    // lines; in Neutral or a Complete state no case matches and the pair is
                    // dropped, yet the tracking below still runs.
                    if(!handled) {
                        switch(status) {
                            case DxfReadState.ReadHeader:
                                header.NofLines = header.NofLines + 2;
                                header.Data.Add(new DxfValue(code, value));
                                break;
                            case DxfReadState.ReadClasses:
                                classes.NofLines = classes.NofLines + 2;
                                classes.Data.Add(new DxfValue(code, value));
                                break;
                            case DxfReadState.ReadTables:
                                tables.NofLines = tables.NofLines + 2;
                                tables.Data.Add(new DxfValue(code, value));
                                break;
                            case DxfReadState.ReadBlocks:
                                blocks.NofLines = blocks.NofLines + 2;
                                blocks.Data.Add(new DxfValue(code, value));
                                break;
                            case DxfReadState.ReadEntities:
                                entities.NofLines = entities.NofLines + 2;
                                entities.Data.Add(new DxfValue(code, value));
                                break;
                            case DxfReadState.ReadObjects:
                                objects.NofLines = objects.NofLines + 2;
                                objects.Data.Add(new DxfValue(code, value));
                                break;
                        }

                        // Handle and index tracking run in every state except ExtraData, including
                        // states in which the pair itself is not stored.
                        if (this.status != DxfReadState.ExtraData ) {
                            // Values made only of hex digits are parsed in base 16. For example,
                            // "2F" gives 47, which replaces handle if larger. More than eight
                            // digits overflows Int32 and surfaces as the wrapped exception; eight
                            // digits above 7FFFFFFF parse to negative numbers and never raise
                            // handle.
                            if(code == StringDecoder.Decode("4")) {
                                Match match = Regex.Match(value, "^[a-fA-F0-9]+$");
                                if (match.Success) {
                                    if (Convert.ToInt32(value, 16) > this.handle) {
                                        this.handle = Convert.ToInt32(value, 16);
                                    }
                                }
                            }

                            // In the entities section, a value containing the decoded marker has
                            // its text from the third character onward taken as a number, whatever
                            // the marker's position; for example, if that remaining text is "12",
                            // dimIndex rises to at least 12.
                            if(this.status == DxfReadState.ReadEntities && code == StringDecoder.Decode("3")) {
                                int markerIndex = value.IndexOf(StringDecoder.Decode("(Ņ"));
                                if (markerIndex != -1 && Information.IsNumeric(value.Substring(2))) {
                                    int index = Convert.ToInt32(value.Substring(2));
                                    if (index > this.dimIndex) {
                                        this.dimIndex = index;
                                    }
                                }
                            }
                        }
                    }
                }

                // AfterRead handlers run before the reader closes and before ReadTables, so they
                // see table data as raw pairs only.
                OnAfterRead();
                reader.Close();
                Tables.ReadTables();
                // Returns the number of lines read, always even.
                return lineCount;
            } catch (Exception ex) {
                // Any failure, including errors raised by ReadTables, is rethrown as an
                // ApplicationException with the original as the inner exception.
                throw new ApplicationException(ex.Message, ex);
            } finally {
                // On the normal path this closes the reader a second time, which has no further
                // effect on a StreamReader.
                if ( reader != StreamReader.Null) {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// DXFファイルを書き込む
        /// </summary>
        /// <param name="fileName">DXFファイルのフルパス</param>
        /// <returns>書き込んだ行数</returns>
        public int WriteFile(string fileName) {
            // StreamWriter.Null marks "not opened" so the finally block closes only a real writer;
            // that close also flushes the written text to disk.
            StreamWriter writer = StreamWriter.Null;
            int count = 0;
            try {
                // The seed is one past the largest known handle. For example, handle 47 gives 48,
                // stored as "30".
                int handSeed = handle + 1;
                header.HandSeed = Convert.ToString(handSeed, 16).ToUpper();
                // Overwrites any existing file, using the same default encoding that ReadFile
                // uses.
                writer = new StreamWriter(fileName, false, System.Text.Encoding.Default);
                // The count adds up the line counts each holder reports, in the fixed order
                // header, classes, tables, blocks, entities, objects.
                count = header.WriteDxf(writer);
                count += classes.WriteRecords(writer);
                count += tables.WriteTables(writer);
                count += blocks.WriteSection(writer);
                count += entities.WriteSection(writer);
                count += objects.WriteReport(writer);
                // A final pair is written after all the sections, and its two lines are added to
                // the count.
                writer.WriteLine(StringDecoder.Decode("1"));
                writer.WriteLine(StringDecoder.Decode("Fōɇ"));
                count += 2;
                // The return value is computed before the finally block closes the writer, so the
                // file is complete only once the method has returned.
                return count;
            } catch (Exception ex) {
                // Any failure is rethrown as an ApplicationException with the original as the
                // inner exception; a partly written file may remain.
                throw new ApplicationException(ex.Message, ex);
            } finally {
                if (writer != StreamWriter.Null) {
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// 線種名の書かれた配列を取得
        /// </summary>
        /// <returns>線種名が列挙された配列</returns>
        public ArrayList GetLineTypeNames() {
            // Returns the names in table order from whatever tables.LineType currently holds; an
            // entry that is not a Linetype throws InvalidCastException.
            ArrayList names = new ArrayList();
            for (int i = 0; i < tables.LineType.Count; i++) {
                names.Add(((Linetype)(tables.LineType[i])).Name.Data);
            }
            return names;
        }

        /// <summary>
        /// レイヤ名の書かれた配列を取得
        /// </summary>
        /// <returns>レイヤ名が列挙された配列</returns>
        public ArrayList GetLayerNames() {
            // Same as GetLineTypeNames for the layer table; every entry must be a Layer2.
            ArrayList names = new ArrayList();
            for (int i = 0; i < tables.Layer.Count; i++) {
                names.Add(((Layer2)(tables.Layer[i])).Name.Data);
            }
            return names;
        }

        /// <summary>
        /// SectionStart イベントを発生させる
        /// </summary>
        protected virtual void OnSectionStart() {
            // The null check skips raising the event when nothing is subscribed; subclasses can
            // override this to act before or instead of the event.
            if (SectionStart != null) {
                SectionStart(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// SectionFinish イベントを発生させる
        /// </summary>
        protected virtual void OnSectionFinish() {
            if (SectionFinish != null) {
                SectionFinish(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// AfterRead イベントを発生させる
        /// </summary>
        protected virtual void OnAfterRead() {
            if (AfterRead != null) {
                AfterRead(this, EventArgs.Empty);
            }
        }


        #endregion メソッド
    }
}
