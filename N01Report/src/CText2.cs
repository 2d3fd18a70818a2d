/*
 * Holds every user-interface text of the report program in five static groups, mostly pre-filled
 * with Japanese defaults, and moves them to and from one XML file. Load reads CALNEDOR_Text2.xml
 * from a folder and overwrites only the texts whose elements it finds. When that file is absent,
 * Load writes the current texts out through Save instead. Save builds a fresh document with
 * WriteXmlDoc and writes it to disk, with each Write method emitting one section that the matching
 * Read method copies back into the same properties. The groups are static and shared by all code,
 * while the path, format number and document belong to each instance, and constructing any
 * instance replaces all five groups with new default objects.
 */
namespace N01Report
{
    // 多言語化テスト
    public class CText2
    {
        /// <summary>
        /// Static, so every form reads the same texts without holding a CText2. The setter is
        /// private, so only the constructor replaces the object, while Load changes its properties
        /// in place. A reference cached before a new CText2 is built keeps pointing at the old
        /// object, while this property then holds fresh defaults.
        /// </summary>
        public static CTextReportSettingItem TextReportSettingItem { get; private set; }    // リポート項目への設定内容
        /// <summary>
        /// Besides the forms, Save reads FileWriteError from this group for its own error box, so a
        /// loaded translation changes that message too.
        /// </summary>
        public static CTextMessage TextMessage { get; private set; }                        // メッセージ
        public static CTextResource TextResource { get; private set; }                      // MainForm,GraphFormで使うリソース  
        /// <summary>
        /// Holds only two texts, saved and loaded under the TextStatus element of the file.
        /// </summary>
        public static CTextStatus TextStatus { get; private set; }                          // ReportItemSettingFormで使うステータスバー文字列
        /// <summary>
        /// Texts for the equipment, labyrinth and cooling windows all live in this one group and
        /// are stored under a single TextEquipment element.
        /// </summary>
        public static CTextEquipment TextEquipment { get; private set; }                    // EquipmentInformationFormで使うリソース
        //**************************************************************
        //      認識確認用
        //**************************************************************
        public const string FILENAME_TEXT2 = "CALNEDOR_Text2.xml";
        /// <summary>
        /// Only seeds FileFormatVersion in the constructor. The number actually written is the
        /// instance property, so after loading a file that says 3, Save writes 3 back. Load accepts
        /// any value of 1 or more, so this constant is no upper limit.
        /// </summary>
        public const int FILE_FORMAT_VERSION = 1;
        /// <summary>ファイル設置場所</summary>
        public string FilePath { get; set; }
        /// <summary>ファイル形式バージョン</summary>
        public int FileFormatVersion { get; set; }
        /// <summary>
        /// Holds the document last built by WriteXmlDoc or parsed by Load. Each Save or Load starts
        /// from a new document, so nothing from an earlier call carries into the next one. Load
        /// sets it to null after a failed read.
        /// </summary>
        private System.Xml.XmlDocument XmlDoc { get; set; }
        //**************************************************************
        //      メソッド
        //**************************************************************
        // コンストラクタ
        public CText2()
        {
            // These assignments hit the static properties, so building a second CText2 throws away
            // any texts loaded through the first one. Every form is then back on the defaults,
            // even though that first instance still exists.
            TextReportSettingItem = new CTextReportSettingItem();
            TextMessage = new CTextMessage();
            TextResource = new CTextResource();
            TextStatus = new CTextStatus();
            TextEquipment = new CTextEquipment();
            FilePath = "";                          // 既定値ではファイル設置場所を指定しない
            // Starts at the constant; only a valid FileFormatVersion element in a loaded file
            // changes it.
            FileFormatVersion = FILE_FORMAT_VERSION;
        }
        // 保存
        public bool Save(string filePath)
        {
            // Writes every current text to CALNEDOR_Text2.xml in the folder filePath, overwriting any
            // existing file. FilePath is set before the write is tried, so it keeps the new folder
            // even when saving fails.
            FilePath = filePath;
            // Ends true only when WriteXmlDoc succeeded and the file was written. Any exception
            // from building or writing, such as a missing folder or denied access, is swallowed
            // below and becomes false.
            bool flag;
            // A backslash and the file name are always appended, so filePath is expected to be a
            // folder. "D:\Lang" gives "D:\Lang\CALNEDOR_Text2.xml", and an empty string gives
            // "\CALNEDOR_Text2.xml".
            string text = FilePath + @"\" + FILENAME_TEXT2;
            //
            try
            {
                // WriteXmlDoc replaces XmlDoc with a fresh document built from the current static
                // texts. The file therefore reflects the texts at the moment of the call, with
                // defaults for anything never loaded.
                flag = WriteXmlDoc();
                // XmlDocument.Save creates the file or overwrites an existing one at the full path
                // built above.
                if (flag) XmlDoc.Save(text);
            }
            catch { flag = false; }
            //
            if (!flag) System.Windows.Forms.MessageBox.Show(TextMessage.FileWriteError + " : " + text);
            // By this point a failure has already been reported in a modal message box. Its text
            // is TextMessage.FileWriteError, " : " and the full path, for example the default
            // error text followed by "D:\Lang\CALNEDOR_Text2.xml". Callers therefore need not show
            // their own message, and Load's fallback to Save shows this same box.
            return flag;
        }
        //**************************************************************
        //      子メソッド
        //**************************************************************
        // XmlDocオブジェクトに書き込み
        public bool WriteXmlDoc()
        {
            // Nothing in this method sets flag to false, so the result is true whenever the method
            // returns. A failure in the XML calls surfaces as an exception instead, which Save
            // catches and turns into false.
            bool flag = true;
            // The old document is dropped and a new one built, so each save starts from an empty
            // tree. A document cannot take a second root element, so reusing the previous tree
            // would fail on the root append below.
            XmlDoc = null;
            XmlDoc = new System.Xml.XmlDocument();
            // Declares version 1.0 and UTF-8 with no standalone attribute. XmlDocument.Save picks
            // the file encoding from this declaration, so the Japanese defaults are written as
            // UTF-8.
            System.Xml.XmlDeclaration newChild = XmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            XmlDoc.AppendChild(newChild);
            // This root name must match the path ReadXmlDoc selects. Renaming it on one side only
            // makes every later Load return false.
            System.Xml.XmlElement element = XmlDoc.CreateElement("CALNEDOR_Text2");
            XmlDoc.AppendChild(element);
            // Written as the root's first child, so ReadXmlDoc meets and checks the version before
            // it copies any section into the texts.
            System.Xml.XmlElement element2 = XmlDoc.CreateElement("FileFormatVersion");
            element2.InnerText = FileFormatVersion.ToString();
            element.AppendChild(element2);
            //
            WriteXmlBaseSetting(element);       // 基本設定
            WriteXmlTabControl(element);        // タブ見出し
            WriteXmlRowTitle(element);          // ReportItemSettingForm 行見出し
            WriteXmlTextMessage(element);       // 各種メッセージ
            WriteXmlTextResource(element);      // MainForm,GraphFormで使うリソース  
            WriteXmlTextStatus(element);        // ReportItemSettingFormで使うステータスバー文字列
            WriteXmlTextEquipment(element);     // EquipmentInformation で使うリソース
            return flag;
        }
        // 基本設定
        private void WriteXmlBaseSetting(System.Xml.XmlElement rootNode)
        {
            System.Xml.XmlElement element = XmlDoc.CreateElement("BaseSetting");
            // The group's own caption, BaseSetting.BaseSetting, goes into a Name attribute rather
            // than a child element, and ReadXmlBaseSetting reads it back with GetAttribute.
            element.SetAttribute("Name", TextReportSettingItem.BaseSetting.BaseSetting);
            // Every child below follows the same steps: create, set InnerText, append. element2 is
            // reused as a variable, but each CreateElement call makes a new node, so children
            // already appended are not affected.
            System.Xml.XmlElement element2 = XmlDoc.CreateElement("SelectReportMode");
            element2.InnerText = TextReportSettingItem.BaseSetting.SelectReportMode;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("GeneralMode");
            element2.InnerText = TextReportSettingItem.BaseSetting.GeneralMode;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("ReflowMode");
            element2.InnerText = TextReportSettingItem.BaseSetting.ReflowMode;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("EnableFormatFile");
            element2.InnerText = TextReportSettingItem.BaseSetting.EnableFormatFile;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("FormatFilePath");
            element2.InnerText = TextReportSettingItem.BaseSetting.FormatFilePath;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("SelectFile");
            element2.InnerText = TextReportSettingItem.BaseSetting.SelectFile;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("ReportFile");
            element2.InnerText = TextReportSettingItem.BaseSetting.ReportFile;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("ReportData");
            element2.InnerText = TextReportSettingItem.BaseSetting.ReportData;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("PageName");
            element2.InnerText = TextReportSettingItem.BaseSetting.PageName;
            element.AppendChild(element2);
            // PageTitle and TableTitle also appear under RowTitle. The two never clash, because
            // each Read method looks only at the children of its own section.
            element2 = XmlDoc.CreateElement("PageTitle");
            element2.InnerText = TextReportSettingItem.BaseSetting.PageTitle;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("TableName");
            element2.InnerText = TextReportSettingItem.BaseSetting.TableName;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("TableTitle");
            element2.InnerText = TextReportSettingItem.BaseSetting.TableTitle;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("ResultIndicateMark");
            element2.InnerText = TextReportSettingItem.BaseSetting.ResultIndicateMark;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("RedCharacter");
            element2.InnerText = TextReportSettingItem.BaseSetting.RedCharacter;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("BoldCharacter");
            element2.InnerText = TextReportSettingItem.BaseSetting.BoldCharacter;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("AddMark");
            element2.InnerText = TextReportSettingItem.BaseSetting.AddMark;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("Example");
            element2.InnerText = TextReportSettingItem.BaseSetting.Example;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("ChannelText");
            element2.InnerText = TextReportSettingItem.BaseSetting.ChannelText;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("ReportFormat");
            element2.InnerText = TextReportSettingItem.BaseSetting.ReportFormat;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("StandardReport");
            element2.InnerText = TextReportSettingItem.BaseSetting.StandardReport;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("CustomReport");
            element2.InnerText = TextReportSettingItem.BaseSetting.CustomReport;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("ReportGuide");
            element2.InnerText = TextReportSettingItem.BaseSetting.ReportGuide;
            element.AppendChild(element2);
            // The section is attached to the root only after all of its children are filled in.
            rootNode.AppendChild(element);
        }
        // タブ見出し
        private void WriteXmlTabControl(System.Xml.XmlElement rootNode)
        {
            System.Xml.XmlElement element = XmlDoc.CreateElement("TabControl");
            // As with BaseSetting, the tab control's Title is kept in the Name attribute, and
            // every tab caption follows as a child element.
            element.SetAttribute("Name", TextReportSettingItem.TabControl.Title);
            System.Xml.XmlElement element2 = XmlDoc.CreateElement("ReportInformation");
            element2.InnerText = TextReportSettingItem.TabControl.ReportInformation;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("MeasureInformation");
            element2.InnerText = TextReportSettingItem.TabControl.MeasureInformation;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("EquipmentInformation");
            element2.InnerText = TextReportSettingItem.TabControl.EquipmentInformation;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("SetPoint");
            element2.InnerText = TextReportSettingItem.TabControl.SetPoint;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("StatisticResult");
            element2.InnerText = TextReportSettingItem.TabControl.StatisticResult;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("MeasureResult");
            element2.InnerText = TextReportSettingItem.TabControl.MeasureResult;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("BoardInformation");
            element2.InnerText = TextReportSettingItem.TabControl.BoardInformation;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("Judge1Result");
            element2.InnerText = TextReportSettingItem.TabControl.Judge1Result;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("Judge1Condition");
            element2.InnerText = TextReportSettingItem.TabControl.Judge1Condition;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("Judge2Result");
            element2.InnerText = TextReportSettingItem.TabControl.Judge2Result;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("Judge2Condition");
            element2.InnerText = TextReportSettingItem.TabControl.Judge2Condition;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("AnyText");
            element2.InnerText = TextReportSettingItem.TabControl.AnyText;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("Condition");
            element2.InnerText = TextReportSettingItem.TabControl.Condition;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("ResultSummary");
            element2.InnerText = TextReportSettingItem.TabControl.ResultSummary;
            element.AppendChild(element2);
            rootNode.AppendChild(element);
        }
        // ReportItemSettingForm 行見出し
        private void WriteXmlRowTitle(System.Xml.XmlElement rootNode)
        {
            // RowTitle gets no Name attribute, and ReadXmlRowTitle reads none, so this section
            // consists of child elements only.
            System.Xml.XmlElement element = XmlDoc.CreateElement("RowTitle");
            System.Xml.XmlElement element2 = XmlDoc.CreateElement("ItemId");
            element2.InnerText = TextReportSettingItem.RowTitle.ItemId;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("ItemIsEnable");
            element2.InnerText = TextReportSettingItem.RowTitle.ItemIsEnable;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("ItemName");
            element2.InnerText = TextReportSettingItem.RowTitle.ItemName;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("ItemText");
            element2.InnerText = TextReportSettingItem.RowTitle.ItemText;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("PageTitle");
            element2.InnerText = TextReportSettingItem.RowTitle.PageTitle;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("TableTitle");
            element2.InnerText = TextReportSettingItem.RowTitle.TableTitle;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("TextRow");
            element2.InnerText = TextReportSettingItem.RowTitle.TextRow;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("TextColumn");
            element2.InnerText = TextReportSettingItem.RowTitle.TextColumn;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("DataRow");
            element2.InnerText = TextReportSettingItem.RowTitle.DataRow;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("DataColumn");
            element2.InnerText = TextReportSettingItem.RowTitle.DataColumn;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("Step");
            element2.InnerText = TextReportSettingItem.RowTitle.Step;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("EnableCount");
            element2.InnerText = TextReportSettingItem.RowTitle.EnableCount;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("Vertical");
            element2.InnerText = TextReportSettingItem.RowTitle.Vertical;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("ItemData");
            element2.InnerText = TextReportSettingItem.RowTitle.ItemData;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("ZoneText");
            element2.InnerText = TextReportSettingItem.RowTitle.ZoneText;
            element.AppendChild(element2);
            // ChannelText also appears in BaseSetting with a different default. Each copy is read
            // back only from within its own section.
            element2 = XmlDoc.CreateElement("ChannelText");
            element2.InnerText = TextReportSettingItem.RowTitle.ChannelText;
            element.AppendChild(element2);
            rootNode.AppendChild(element);
        }
        // 各種メッセージ
        private void WriteXmlTextMessage(System.Xml.XmlElement rootNode)
        {
            // Message texts are written one-to-one from the static TextMessage group.
            // FileWriteError here is the same value Save puts in its error box.
            System.Xml.XmlElement element = XmlDoc.CreateElement("TextMessage");
            System.Xml.XmlElement element2 = XmlDoc.CreateElement("LoggingDataError");
            element2.InnerText = TextMessage.LoggingDataError;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("FileReadError");
            element2.InnerText = TextMessage.FileReadError;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("FileWriteError");
            element2.InnerText = TextMessage.FileWriteError;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("ChangeZoneCount");
            element2.InnerText = TextMessage.ChangeZoneCount;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("ChangeRecipeNumber");
            element2.InnerText = TextMessage.ChangeRecipeNumber;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("NameDuplication");
            element2.InnerText = TextMessage.NameDuplication;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("ConfirmResetReportSetting");
            element2.InnerText = TextMessage.ConfirmResetReportSetting;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("DifferentFormFile");
            element2.InnerText = TextMessage.DifferentFormFile;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("FormatFileError");
            element2.InnerText = TextMessage.FormatFileError;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("UpdateNwsSamplingTime");
            element2.InnerText = TextMessage.UpdateNwsSamplingTime;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("RangeError");
            element2.InnerText = TextMessage.RangeError;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("Saving");
            element2.InnerText = TextMessage.Saving;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("Saved");
            element2.InnerText = TextMessage.Saved;
            element.AppendChild(element2);
            rootNode.AppendChild(element);
        }
        // MainForm,GraphFormで使うリソース
        private void WriteXmlTextResource(System.Xml.XmlElement rootNode)
        {
            // Button and menu texts keep their & markers as typed, for example 印刷(&P). XmlDocument
            // stores each & as &amp; and Load decodes it again, so the marker survives a round
            // trip.
            System.Xml.XmlElement element = XmlDoc.CreateElement("TextResource");
            System.Xml.XmlElement element2 = XmlDoc.CreateElement("ButtonPrint");
            element2.InnerText = TextResource.ButtonPrint;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("ButtonCancel");
            element2.InnerText = TextResource.ButtonCancel;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("ButtonClose");
            element2.InnerText = TextResource.ButtonClose;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("MenuFile");
            element2.InnerText = TextResource.MenuFile;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("MenuSave");
            element2.InnerText = TextResource.MenuSave;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("MenuPrint");
            element2.InnerText = TextResource.MenuPrint;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("MenuExit");
            element2.InnerText = TextResource.MenuExit;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("ReportItemData");
            element2.InnerText = TextResource.ReportItemData;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("EquipmentDetail");
            element2.InnerText = TextResource.EquipmentDetail;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("ButtonMachineInformation");
            element2.InnerText = TextResource.ButtonMachineInformation;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("GroupText");
            element2.InnerText = TextResource.GroupText;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("ButtonLoad");
            element2.InnerText = TextResource.ButtonLoad;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("ButtonSaveAs");
            element2.InnerText = TextResource.ButtonSaveAs;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("ButtonSave");
            element2.InnerText = TextResource.ButtonSave;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("ButtonSaveAndClose");
            element2.InnerText = TextResource.ButtonSaveAndClose;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("ResultDetail");
            element2.InnerText = TextResource.ResultDetail;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("ResetReportSetting");
            element2.InnerText = TextResource.ResetReportSetting;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("PrintReport");
            element2.InnerText = TextResource.PrintReport;
            element.AppendChild(element2);
            rootNode.AppendChild(element);
        }
        // ReportItemSettingFormで使うステータスバー文字列
        private void WriteXmlTextStatus(System.Xml.XmlElement rootNode)
        {
            // Only two status texts; a loaded file may carry either or both.
            System.Xml.XmlElement element = XmlDoc.CreateElement("TextStatus");
            System.Xml.XmlElement element2 = XmlDoc.CreateElement("ItemSetting");
            element2.InnerText = TextStatus.ItemSetting;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("DataSetting");
            element2.InnerText = TextStatus.DataSetting;
            element.AppendChild(element2);
            rootNode.AppendChild(element);
        }
        // EquipmentInformationFormで使うリソース
        private void WriteXmlTextEquipment(System.Xml.XmlElement rootNode)
        {
            // The upper and lower labyrinth and cooling titles share default texts but are stored
            // as separate elements, so a translation file can give them different wording.
            System.Xml.XmlElement element = XmlDoc.CreateElement("TextEquipment");
            System.Xml.XmlElement element2 = XmlDoc.CreateElement("WindowText");
            element2.InnerText = TextEquipment.WindowText;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("ZoneHeatingTitle");
            element2.InnerText = TextEquipment.ZoneHeatingTitle;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("InformationTitle");
            element2.InnerText = TextEquipment.InformationTitle;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("EquipmentTitle");
            element2.InnerText = TextEquipment.EquipmentTitle;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("DirectionMarkRight");
            element2.InnerText = TextEquipment.DirectionMarkRight;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("DirectionMarkLeft");
            element2.InnerText = TextEquipment.DirectionMarkLeft;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("LabyrinthTitle");
            element2.InnerText = TextEquipment.LabyrinthTitle;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("FanLabyrinth");
            element2.InnerText = TextEquipment.FanLabyrinth;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("UpperLabyrinthTitle");
            element2.InnerText = TextEquipment.UpperLabyrinthTitle;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("LowerLabyrinthTitle");
            element2.InnerText = TextEquipment.LowerLabyrinthTitle;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("CoolingTitle");
            element2.InnerText = TextEquipment.CoolingTitle;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("UpperCoolingTitle");
            element2.InnerText = TextEquipment.UpperCoolingTitle;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("LowerCoolingTitle");
            element2.InnerText = TextEquipment.LowerCoolingTitle;
            element.AppendChild(element2);
            element2 = XmlDoc.CreateElement("CloseText");
            element2.InnerText = TextEquipment.CloseText;
            element.AppendChild(element2);
            rootNode.AppendChild(element);
        }
        // 読み出し
        public bool Load(string filePath)
        {
            // Reads CALNEDOR_Text2.xml from the folder filePath. It returns true after a successful
            // read or after a missing file has been created. FilePath is updated before anything
            // is tried, so it changes even when the load fails.
            FilePath = filePath;
            // Set only inside the try block: true when the file parsed and ReadXmlDoc accepted it,
            // false for any exception or a rejected document.
            bool flag;
            // Built the same way as in Save, so for the same folder Load and Save always address
            // the same file.
            string text = FilePath + @"\" + FILENAME_TEXT2;
            // ------------------------------
            // ファイルが存在しないとき - 保存に切り替える（正常終了扱い）
            if (!System.IO.File.Exists(text))
            {
                // Save writes the current texts, which are the constructor defaults unless
                // something was loaded earlier, and its result becomes Load's result. When that
                // write fails, the user sees Save's error box. File.Exists also returns false for
                // an invalid or inaccessible path, which sends such cases down this branch too.
                return Save(filePath);
            }
            // ------------------------------
            // ファイルが存在するとき
            XmlDoc = null;
            XmlDoc = new System.Xml.XmlDocument();
            // Clearing the resolver keeps XmlDocument from fetching external DTDs or entities the
            // file refers to, so only the file itself is read.
            XmlDoc.XmlResolver = null;
            try
            {
                // Malformed XML makes XmlDocument.Load throw before any text is touched, so a
                // broken file leaves every text as it was.
                XmlDoc.Load(text);
                // ReadXmlDoc copies values into the static groups as it goes. If it returns false
                // or throws partway, the sections read before that point stay changed.
                flag = ReadXmlDoc();
            }
            catch { flag = false; }
            // Load shows no message of its own on failure, unlike Save, so the caller must act on
            // a false result.
            if (!flag) XmlDoc = null;
            // A successful load leaves the file untouched, even when it lacks some elements. Those
            // texts reach the file only on a later Save.
            return flag;
        }
        // XmlDocオブジェクトから読み込み
        private bool ReadXmlDoc()
        {
            // flag is never changed below. Rejection happens only through the early returns for an
            // absent root or a bad version.
            bool flag = true;
            // The path is relative to the document node, so it matches only a root element named
            // exactly CALNEDOR_Text2. Any other root makes the load fail with no text changed.
            System.Xml.XmlNodeList xmlNodeList = XmlDoc.SelectNodes("CALNEDOR_Text2");
            //
            if (xmlNodeList.Count < 1) return false;
            // Item(0) is the document's single root element. Its children are matched by name in
            // any order, and comments or text nodes, whose names start with #, fall into the
            // default case.
            foreach (System.Xml.XmlNode node1 in xmlNodeList.Item(0).ChildNodes)
            {
                switch (node1.Name)
                {
                    case "FileFormatVersion":
                        int n;
                        // A non-numeric or empty value leaves n at 0, so "abc" or an empty element
                        // is rejected just like "0" or "-1". "2" passes, because only a lower
                        // bound is checked.
                        int.TryParse(node1.InnerText, out n);
                        // This return happens mid-loop. In files written by Save the version comes
                        // first, but in a hand-edited file any sections placed before it are
                        // already applied when false is returned. A file with no FileFormatVersion
                        // element is accepted and keeps the current number.
                        if (n < 1) return false;
                        FileFormatVersion = n;
                        break;
                    // Each section is copied by its own method. A repeated section is simply read
                    // again, so for any element it contains, the later copy wins.
                    case "BaseSetting":
                        ReadXmlBaseSetting(node1);
                        break;
                    case "TabControl":
                        ReadXmlTabControl(node1);
                        break;
                    case "RowTitle":
                        ReadXmlRowTitle(node1);
                        break;
                    case "TextMessage":
                        ReadXmlTextMessage(node1);
                        break;
                    case "TextResource":
                        ReadXmlTextResource(node1);
                        break;
                    case "TextStatus":
                        ReadXmlTextStatus(node1);
                        break;
                    case "TextEquipment":
                        ReadXmlTextEquipment(node1);
                        break;
                    // Unknown element names are skipped, so a file can carry extra sections
                    // without failing the load.
                    default:
                        break;
                }
            }
            return flag;
        }
        // 基本設定
        private void ReadXmlBaseSetting(System.Xml.XmlNode node1)
        {
            // GetAttribute returns an empty string when the Name attribute is absent, so a section
            // without it blanks the caption instead of keeping the default. The cast assumes node1
            // is an element; if it is not, the exception reaches Load's catch and the load fails.
            TextReportSettingItem.BaseSetting.BaseSetting = ((System.Xml.XmlElement)node1).GetAttribute("Name");
            // Only children present in the file are copied, so a partial translation file keeps
            // the current text for every element it leaves out. An empty element, by contrast,
            // sets the text to an empty string.
            foreach (System.Xml.XmlNode node2 in node1.ChildNodes)
            {
                // Names are compared case-sensitively, so an element spelled selectReportMode is
                // ignored like any unknown one.
                switch (node2.Name)
                {
                    case "SelectReportMode":
                        // InnerText joins the text of all descendants, so any markup inside an
                        // element is flattened into plain text.
                        TextReportSettingItem.BaseSetting.SelectReportMode = node2.InnerText;
                        break;
                    case "GeneralMode":
                        TextReportSettingItem.BaseSetting.GeneralMode = node2.InnerText;
                        break;
                    case "ReflowMode":
                        TextReportSettingItem.BaseSetting.ReflowMode = node2.InnerText;
                        break;
                    case "EnableFormatFile":
                        TextReportSettingItem.BaseSetting.EnableFormatFile = node2.InnerText;
                        break;
                    case "FormatFilePath":
                        TextReportSettingItem.BaseSetting.FormatFilePath = node2.InnerText;
                        break;
                    case "SelectFile":
                        TextReportSettingItem.BaseSetting.SelectFile = node2.InnerText;
                        break;
                    case "ReportFile":
                        TextReportSettingItem.BaseSetting.ReportFile = node2.InnerText;
                        break;
                    case "ReportData":
                        TextReportSettingItem.BaseSetting.ReportData = node2.InnerText;
                        break;
                    case "PageName":
                        TextReportSettingItem.BaseSetting.PageName = node2.InnerText;
                        break;
                    case "PageTitle":
                        TextReportSettingItem.BaseSetting.PageTitle = node2.InnerText;
                        break;
                    case "TableName":
                        TextReportSettingItem.BaseSetting.TableName = node2.InnerText;
                        break;
                    case "TableTitle":
                        TextReportSettingItem.BaseSetting.TableTitle = node2.InnerText;
                        break;
                    case "ResultIndicateMark":
                        TextReportSettingItem.BaseSetting.ResultIndicateMark = node2.InnerText;
                        break;
                    case "RedCharacter":
                        TextReportSettingItem.BaseSetting.RedCharacter = node2.InnerText;
                        break;
                    case "BoldCharacter":
                        TextReportSettingItem.BaseSetting.BoldCharacter = node2.InnerText;
                        break;
                    case "AddMark":
                        TextReportSettingItem.BaseSetting.AddMark = node2.InnerText;
                        break;
                    case "Example":
                        TextReportSettingItem.BaseSetting.Example = node2.InnerText;
                        break;
                    case "ChannelText":
                        TextReportSettingItem.BaseSetting.ChannelText = node2.InnerText;
                        break;
                    case "ReportFormat":
                        TextReportSettingItem.BaseSetting.ReportFormat = node2.InnerText;
                        break;
                    case "StandardReport":
                        TextReportSettingItem.BaseSetting.StandardReport = node2.InnerText;
                        break;
                    case "CustomReport":
                        TextReportSettingItem.BaseSetting.CustomReport = node2.InnerText;
                        break;
                    case "ReportGuide":
                        TextReportSettingItem.BaseSetting.ReportGuide = node2.InnerText;
                        break;
                    default:
                        break;
                }
            }
        }
        // タブ見出し
        private void ReadXmlTabControl(System.Xml.XmlNode node1)
        {
            // TabControl's Title comes from the Name attribute in the same way, so an absent
            // attribute gives an empty Title.
            TextReportSettingItem.TabControl.Title = ((System.Xml.XmlElement)node1).GetAttribute("Name");
            // A duplicated child element is assigned twice, and the last one in document order
            // wins.
            foreach (System.Xml.XmlNode node2 in node1.ChildNodes)
            {
                switch (node2.Name)
                {
                    case "ReportInformation":
                        TextReportSettingItem.TabControl.ReportInformation = node2.InnerText;
                        break;
                    case "MeasureInformation":
                        TextReportSettingItem.TabControl.MeasureInformation = node2.InnerText;
                        break;
                    case "EquipmentInformation":
                        TextReportSettingItem.TabControl.EquipmentInformation = node2.InnerText;
                        break;
                    case "SetPoint":
                        TextReportSettingItem.TabControl.SetPoint = node2.InnerText;
                        break;
                    case "StatisticResult":
                        TextReportSettingItem.TabControl.StatisticResult = node2.InnerText;
                        break;
                    case "MeasureResult":
                        TextReportSettingItem.TabControl.MeasureResult = node2.InnerText;
                        break;
                    case "BoardInformation":
                        TextReportSettingItem.TabControl.BoardInformation = node2.InnerText;
                        break;
                    case "Judge1Result":
                        TextReportSettingItem.TabControl.Judge1Result = node2.InnerText;
                        break;
                    case "Judge1Condition":
                        TextReportSettingItem.TabControl.Judge1Condition = node2.InnerText;
                        break;
                    case "Judge2Result":
                        TextReportSettingItem.TabControl.Judge2Result = node2.InnerText;
                        break;
                    case "Judge2Condition":
                        TextReportSettingItem.TabControl.Judge2Condition = node2.InnerText;
                        break;
                    case "AnyText":
                        TextReportSettingItem.TabControl.AnyText = node2.InnerText;
                        break;
                    case "Condition":
                        TextReportSettingItem.TabControl.Condition = node2.InnerText;
                        break;
                    case "ResultSummary":
                        TextReportSettingItem.TabControl.ResultSummary = node2.InnerText;
                        break;
                    default:
                        break;
                }
            }
        }
        // ReportItemSettingForm 行見出し
        private void ReadXmlRowTitle(System.Xml.XmlNode node1)
        {
            // No attribute is read for this section, which matches WriteXmlRowTitle writing none.
            foreach (System.Xml.XmlNode node2 in node1.ChildNodes)
            {
                switch (node2.Name)
                {
                    case "ItemId":
                        TextReportSettingItem.RowTitle.ItemId = node2.InnerText;
                        break;
                    case "ItemIsEnable":
                        TextReportSettingItem.RowTitle.ItemIsEnable = node2.InnerText;
                        break;
                    case "ItemName":
                        TextReportSettingItem.RowTitle.ItemName = node2.InnerText;
                        break;
                    case "ItemText":
                        TextReportSettingItem.RowTitle.ItemText = node2.InnerText;
                        break;
                    case "PageTitle":
                        TextReportSettingItem.RowTitle.PageTitle = node2.InnerText;
                        break;
                    case "TableTitle":
                        TextReportSettingItem.RowTitle.TableTitle = node2.InnerText;
                        break;
                    case "TextRow":
                        TextReportSettingItem.RowTitle.TextRow = node2.InnerText;
                        break;
                    case "TextColumn":
                        TextReportSettingItem.RowTitle.TextColumn = node2.InnerText;
                        break;
                    case "DataRow":
                        TextReportSettingItem.RowTitle.DataRow = node2.InnerText;
                        break;
                    case "DataColumn":
                        TextReportSettingItem.RowTitle.DataColumn = node2.InnerText;
                        break;
                    case "Step":
                        TextReportSettingItem.RowTitle.Step = node2.InnerText;
                        break;
                    case "EnableCount":
                        TextReportSettingItem.RowTitle.EnableCount = node2.InnerText;
                        break;
                    case "Vertical":
                        TextReportSettingItem.RowTitle.Vertical = node2.InnerText;
                        break;
                    case "ItemData":
                        TextReportSettingItem.RowTitle.ItemData = node2.InnerText;
                        break;
                    case "ZoneText":
                        TextReportSettingItem.RowTitle.ZoneText = node2.InnerText;
                        break;
                    case "ChannelText":
                        TextReportSettingItem.RowTitle.ChannelText = node2.InnerText;
                        break;
                    default:
                        break;
                }
            }
        }
        // 各種メッセージ
        private void ReadXmlTextMessage(System.Xml.XmlNode node1)
        {
            // Texts read here take effect at once for the whole program, because TextMessage is
            // the shared static object. That includes FileWriteError, used by Save's error box.
            foreach (System.Xml.XmlNode node2 in node1.ChildNodes)
            {
                switch (node2.Name)
                {
                    case "LoggingDataError":
                        TextMessage.LoggingDataError = node2.InnerText;
                        break;
                    case "FileReadError":
                        TextMessage.FileReadError = node2.InnerText;
                        break;
                    case "FileWriteError":
                        TextMessage.FileWriteError = node2.InnerText;
                        break;
                    case "ChangeZoneCount":
                        TextMessage.ChangeZoneCount = node2.InnerText;
                        break;
                    case "ChangeRecipeNumber":
                        TextMessage.ChangeRecipeNumber = node2.InnerText;
                        break;
                    case "NameDuplication":
                        TextMessage.NameDuplication= node2.InnerText;
                        break;
                    case "ConfirmResetReportSetting":
                        TextMessage.ConfirmResetReportSetting = node2.InnerText;
                        break;
                    case "DifferentFormFile":
                        TextMessage.DifferentFormFile = node2.InnerText;
                        break;
                    case "FormatFileError":
                        TextMessage.FormatFileError = node2.InnerText;
                        break;
                    case "UpdateNwsSamplingTime":
                        TextMessage.UpdateNwsSamplingTime = node2.InnerText;
                        break;
                    case "RangeError":
                        TextMessage.RangeError = node2.InnerText;
                        break;
                    case "Saving":
                        TextMessage.Saving = node2.InnerText;
                        break;
                    case "Saved":
                        TextMessage.Saved = node2.InnerText;
                        break;
                    default:
                        break;
                }
            }
        }
        // MainForm,GraphFormで使うリソース
        private void ReadXmlTextResource(System.Xml.XmlNode node1)
        {
            // InnerText has already decoded entities such as &amp;, so the properties receive the
            // plain & marker.
            foreach (System.Xml.XmlNode node2 in node1.ChildNodes)
            {
                switch (node2.Name)
                {
                    case "ButtonPrint":
                        TextResource.ButtonPrint = node2.InnerText;
                        break;
                    case "ButtonCancel":
                        TextResource.ButtonCancel = node2.InnerText;
                        break;
                    case "ButtonClose":
                        TextResource.ButtonClose = node2.InnerText;
                        break;
                    case "MenuFile":
                        TextResource.MenuFile = node2.InnerText;
                        break;
                    case "MenuSave":
                        TextResource.MenuSave = node2.InnerText;
                        break;
                    case "MenuPrint":
                        TextResource.MenuPrint = node2.InnerText;
                        break;
                    case "MenuExit":
                        TextResource.MenuExit = node2.InnerText;
                        break;
                    case "ReportItemData":
                        TextResource.ReportItemData = node2.InnerText;
                        break;
                    case "EquipmentDetail":
                        TextResource.EquipmentDetail = node2.InnerText;
                        break;
                    case "ButtonMachineInformation":
                        TextResource.ButtonMachineInformation = node2.InnerText;
                        break;
                    case "GroupText":
                        TextResource.GroupText = node2.InnerText;
                        break;
                    case "ButtonLoad":
                        TextResource.ButtonLoad = node2.InnerText;
                        break;
                    case "ButtonSaveAs":
                        TextResource.ButtonSaveAs = node2.InnerText;
                        break;
                    case "ButtonSave":
                        TextResource.ButtonSave = node2.InnerText;
                        break;
                    case "ButtonSaveAndClose":
                        TextResource.ButtonSaveAndClose = node2.InnerText;
                        break;
                    case "ResultDetail":
                        TextResource.ResultDetail = node2.InnerText;
                        break;
                    case "ResetReportSetting":
                        TextResource.ResetReportSetting = node2.InnerText;
                        break;
                    case "PrintReport":
                        TextResource.PrintReport = node2.InnerText;
                        break;
                    default:
                        break;
                }
            }
        }
        // ReportItemSettingFormで使うステータスバー文字列
        private void ReadXmlTextStatus(System.Xml.XmlNode node1)
        {
            // If the ItemSetting or DataSetting element is absent, that text keeps its current
            // value.
            foreach (System.Xml.XmlNode node2 in node1.ChildNodes)
            {
                switch (node2.Name)
                {
                    case "ItemSetting":
                        TextStatus.ItemSetting = node2.InnerText;
                        break;
                    case "DataSetting":
                        TextStatus.DataSetting = node2.InnerText;
                        break;
                    default:
                        break;
                }
            }
        }
        // EquipmentInformationFormで使うリソース
        private void ReadXmlTextEquipment(System.Xml.XmlNode node1)
        {
            // Each of the fourteen equipment texts is matched separately, so titles that share a
            // default can be replaced independently.
            foreach (System.Xml.XmlNode node2 in node1.ChildNodes)
            {
                switch (node2.Name)
                {
                    case "WindowText":
                        TextEquipment.WindowText = node2.InnerText;
                        break;
                    case "ZoneHeatingTitle":
                        TextEquipment.ZoneHeatingTitle = node2.InnerText;
                        break;
                    case "InformationTitle":
                        TextEquipment.InformationTitle = node2.InnerText;
                        break;
                    case "EquipmentTitle":
                        TextEquipment.EquipmentTitle = node2.InnerText;
                        break;
                    case "DirectionMarkRight":
                        TextEquipment.DirectionMarkRight = node2.InnerText;
                        break;
                    case "DirectionMarkLeft":
                        TextEquipment.DirectionMarkLeft = node2.InnerText;
                        break;
                    case "LabyrinthTitle":
                        TextEquipment.LabyrinthTitle = node2.InnerText;
                        break;
                    case "FanLabyrinth":
                        TextEquipment.FanLabyrinth = node2.InnerText;
                        break;
                    case "UpperLabyrinthTitle":
                        TextEquipment.UpperLabyrinthTitle = node2.InnerText;
                        break;
                    case "LowerLabyrinthTitle":
                        TextEquipment.LowerLabyrinthTitle = node2.InnerText;
                        break;
                    case "CoolingTitle":
                        TextEquipment.CoolingTitle = node2.InnerText;
                        break;
                    case "UpperCoolingTitle":
                        TextEquipment.UpperCoolingTitle = node2.InnerText;
                        break;
                    case "LowerCoolingTitle":
                        TextEquipment.LowerCoolingTitle = node2.InnerText;
                        break;
                    case "CloseText":
                        TextEquipment.CloseText = node2.InnerText;
                        break;
                    default:
                        break;
                }
            }
        }

        // ------------
        public class CTextReportSettingItem
        {
            // ReportSettingForm:ReportSetting:
            public CBaseSetting BaseSetting { get; set; }
            /// <summary>
            /// BaseSetting and TabControl have public setters, but RowTitle can be set only in this
            /// class's constructor. The Read methods never replace any of the three objects; they
            /// only change their properties.
            /// </summary>
            public CTabControl TabControl { get; set; }
            public CRowTitle RowTitle { get; private set; }
            //
            public CTextReportSettingItem()
            {
                // All three parts are created here, so the Read and Write methods can rely on them
                // existing in a freshly built group.
                BaseSetting = new CBaseSetting();
                TabControl = new CTabControl();
                RowTitle = new CRowTitle();
            }
            /// <summary>
            /// Each property maps to the child element of the same name, except BaseSetting, which
            /// is stored in the section's Name attribute.
            /// </summary>
            public class CBaseSetting
            {
                /// <summary>
                /// Shares its name with the class; it holds the caption of the base-setting group
                /// itself.
                /// </summary>
                public string BaseSetting { get; set; }
                //
                public string SelectReportMode { get; set; }
                public string GeneralMode { get; set; }
                public string ReflowMode { get; set; }
                public string EnableFormatFile { get; set; }
                public string FormatFilePath { get; set; }
                //
                public string SelectFile { get; set; }
                public string ReportFile { get; set; }
                public string ReportData { get; set; }
                //
                public string PageName { get; set; }
                public string PageTitle { get; set; }
                public string TableName { get; set; }
                public string TableTitle { get; set; }
                public string ResultIndicateMark { get; set; }
                public string RedCharacter { get; set; }
                public string BoldCharacter { get; set; }
                public string AddMark { get; set; }
                //
                public string Example { get; set; }
                public string ChannelText { get; set; }
                //
                public string ReportFormat { get; set; }
                public string StandardReport { get; set; }
                public string CustomReport { get; set; }
                //
                public string ReportGuide { get; set; }
                //
                public CBaseSetting()
                {
                    // These texts are shown whenever no file has been loaded, or a loaded file
                    // lacks the matching element.
                    BaseSetting = "基本設定";
                    SelectReportMode = "リポートモード選択";
                    GeneralMode = "一般モード";
                    ReflowMode = "リフロー炉モード";
                    EnableFormatFile = "書式ファイル利用";
                    FormatFilePath = "リポートファイル書式ファイル";
                    //
                    SelectFile =     "ファイル選択";
                    ReportFile = "リポートファイル設定";
                    ReportData = "リポートデータ設定";
                    //
                    PageName = "ページ";
                    PageTitle = "ページ表題";
                    TableName = "表";
                    TableTitle = "任意配置時の表の表題";
                    ResultIndicateMark = "判定結果表示(組み合わせ)";
                    RedCharacter = "赤色表示";
                    BoldCharacter = "太字";
                    AddMark = "判定マーク(OまたはX)付加";
                    Example = "表示例";
                    ChannelText = "チャネル名";
                    //
                    ReportFormat = "リポート書式";
                    StandardReport = "固定配置";
                    CustomReport = "任意配置";
                    // This default spans several lines with \r\n breaks and contains markup
                    // characters such as <. XmlDocument escapes them when saving, so the guide
                    // sits in the file as ordinary element text.
                    ReportGuide = "<説明>\r\nリポート書式:\r\n - 固定配置選択時は既定の表形式で表示と保存と印刷とを行い、項目名は設定を反映します。\r\n - 任意配置選択時は項目毎の表示ページ設定に従って表示と保存と印刷とを行います。\r\n書式ファイル:\r\n - 保存時は書式ファイルを複製して上書きし、ページと表の表題は書式ファイルに従います(表題の設定は無効です)。\r\n\"備考\"欄:\r\n - 複数行入力可能です。セル内では[shift]+[enter]で改行します。";
                }
            }
            /// <summary>
            /// Title is written to and read from the Name attribute of the TabControl element, and
            /// the other properties map to child elements of the same name.
            /// </summary>
            public class CTabControl
            {
                public string Title { get; set; }
                public string ReportInformation { get; set; }
                public string MeasureInformation { get; set; }
                public string EquipmentInformation { get; set; }
                public string SetPoint { get; set; }
                public string StatisticResult { get; set; }
                public string MeasureResult { get; set; }
                public string BoardInformation { get; set; }
                public string Judge1Result { get; set; }
                public string Judge1Condition { get; set; }
                public string Judge2Result { get; set; }
                public string Judge2Condition { get; set; }
                public string AnyText { get; set; }
                public string Condition { get; set; }
                public string ResultSummary { get; set; }
                //
                public CTabControl()
                {
                    Title = "設定";
                    ReportInformation = "基本設定";
                    MeasureInformation = "測定情報";
                    EquipmentInformation = "装置情報";
                    SetPoint = "温度設定";
                    StatisticResult = "統計結果";
                    MeasureResult = "測定結果";
                    BoardInformation = "基板情報";
                    Judge1Result = "判定1結果";
                    Judge1Condition = "判定1設定";
                    Judge2Result = "判定2結果";
                    Judge2Condition = "判定2設定";
                    AnyText = "任意文字列";
                    Condition = "条件";
                    ResultSummary = "結果";
                }
            }
            /// <summary>
            /// Every property here is stored as a child element of RowTitle under its own name,
            /// with no attribute involved.
            /// </summary>
            public class CRowTitle
            {
                public string ItemId { get; set; }
                public string ItemIsEnable { get; set; }
                public string ItemName { get; set; }
                public string ItemText { get; set; }
                public string PageTitle { get; set; }
                public string TableTitle { get; set; }
                public string TextRow { get; set; }
                public string TextColumn { get; set; }
                public string DataRow { get; set; }
                public string DataColumn { get; set; }
                public string Step { get; set; }
                public string EnableCount { get; set; }
                public string Vertical { get; set; }
                public string ItemData { get; set; }
                public string ZoneText { get; set; }
                public string ChannelText { get; set; }
                public CRowTitle()
                {
                    ItemId = "ID";
                    ItemIsEnable = "選択";
                    ItemName = "項目名";
                    ItemText = "表記";
                    PageTitle = "表示ページ(0:非表示)";
                    TableTitle = "表番号(0:非表示)";
                    TextRow = "項目表記縦位置";
                    TextColumn = "項目表記横位置";
                    DataRow = "項目値縦位置";
                    DataColumn = "項目値横位置";
                    Step = "整列時ステップ";
                    EnableCount = "有効個数";
                    Vertical = "縦整列";
                    ItemData = "項目値";
                    ZoneText = "ゾーン";
                    ChannelText = "ch";
                }
            }
        }
        /// <summary>
        /// Each message is written and read under TextMessage by its own name. Save also reads
        /// FileWriteError directly for its error box.
        /// </summary>
        public class CTextMessage
        {
            public string LoggingDataError { get; set; }
            public string FileReadError { get; set; }
            public string FileWriteError { get; set; }
            public string ChangeZoneCount { get; set; }
            public string ChangeRecipeNumber { get; set; }
            public string NameDuplication { get; set; }
            public string ConfirmResetReportSetting { get; set; }
            public string DifferentFormFile { get; set; }
            public string FormatFileError { get; set; }
            public string UpdateNwsSamplingTime { get; set; }
            public string RangeError { get; set; }
            public string Saving { get; set; }
            public string Saved { get; set; }
            public CTextMessage()
            {
                LoggingDataError = "ロギングデータ異常";
                FileReadError = "ファイル読み出しエラー";
                FileWriteError = "ファイル書き込みエラー";
                ChangeZoneCount = "変更すると保存していない編集途中の温度設定値は破棄されます。";
                ChangeRecipeNumber = "変更すると温度設定レシピの値を反映します。";
                NameDuplication = "名称が重複しています。";
                ConfirmResetReportSetting = "リポート設定を既定値に戻しますか？";
                DifferentFormFile = "書式ファイルの種類が違います。";
                FormatFileError = "Excel書式ファイルの異常です。\nシートには複数のセルに値が必要です。";
                UpdateNwsSamplingTime = "NWS-MULTIのサンプリング周期設定をリポート設定に反映しますか？";
                RangeError = "設定範囲外";
                Saving = "保存中";
                Saved = "保存完了";
            }
        }
        /// <summary>
        /// Groups texts for three forms, as marked below, yet all of them are saved in one
        /// TextResource section.
        /// </summary>
        public class CTextResource
        {
            // MainForm
            public string ButtonPrint { get; set; }
            public string ButtonCancel { get; set; }
            public string ButtonClose { get; set; }
            public string MenuFile { get; set; }
            public string MenuSave { get; set; }
            public string MenuPrint { get; set; }
            public string MenuExit { get; set; }
            public string ReportItemData { get; set; }
            public string EquipmentDetail { get; set; }
            // GraphForm
            public string ButtonMachineInformation { get; set; }
            public string GroupText { get; set; }
            // ReportSettingForm
            public string ButtonLoad { get; set; }
            public string ButtonSaveAs { get; set; }
            public string ButtonSave { get; set; }
            public string ButtonSaveAndClose { get; set; }
            public string ResultDetail { get; set; }
            public string ResetReportSetting { get; set; }
            public string PrintReport { get; set; }
            public CTextResource()
            {
                ButtonPrint = "印刷(&P)";
                ButtonCancel = "キャンセル(&C)";
                ButtonClose = "閉じる(&C)";
                MenuFile = "ファイル(&F)";
                MenuSave = "保存(&S)";
                MenuPrint = "リポート印刷(&P)";
                MenuExit = "終了(&X)";
                ReportItemData = "値";
                EquipmentDetail = "詳細(&D)";
                ButtonMachineInformation = "装置情報(&E)";
                GroupText = "グループ";
                ButtonLoad = "設定読出(&L)";
                ButtonSaveAs = "設定別名保存(&A)";
                ButtonSave = "保存(&S)";
                ButtonSaveAndClose = "保存して閉じる(&S)";
                ResultDetail = "結果詳細";
                ResetReportSetting = "既定値に戻す";
                PrintReport = "リポート印刷";
            }
        }
        /// <summary>
        /// Both long status texts are saved and loaded under TextStatus.
        /// </summary>
        public class CTextStatus 
        {
            public string ItemSetting { get; set; }     // ReportItemSettingForm
            public string DataSetting { get; set; }     // ReportItemSettingForm
            public CTextStatus()
            {
                ItemSetting = "リポートの項目毎に、項目名表記、リポートに含めるかどうか、ページ番号、セル位置、整列状態、有効個数、などを設定します。";
                DataSetting = "リポートの項目毎に、リポートしたい値を設定します。複数行入力時は[Shift]+[Enter]で改行します。";
            }
        }
        /// <summary>
        /// Covers three windows, as marked below, but all fourteen texts share one TextEquipment
        /// section in the file.
        /// </summary>
        public class CTextEquipment
        {
            // EquipmentInformationForm
            public string WindowText { get; set; }
            public string ZoneHeatingTitle { get; set; }
            public string InformationTitle { get; set; }
            public string EquipmentTitle { get; set; }
            public string DirectionMarkRight { get; set; }
            public string DirectionMarkLeft { get; set; }
            // LabyrinthInformationForm
            public string LabyrinthTitle { get; set; }
            public string FanLabyrinth { get; set; }
            public string UpperLabyrinthTitle { get; set; }
            public string LowerLabyrinthTitle { get; set; }
            // CoolingInformationForm
            public string CoolingTitle { get; set; }
            public string UpperCoolingTitle { get; set; }
            public string LowerCoolingTitle { get; set; }
            public string CloseText { get; set; }
            public CTextEquipment()
            {
                WindowText = "装置情報";
                ZoneHeatingTitle = "ゾーン";
                InformationTitle = "情報";
                EquipmentTitle = "装置";
                // The right and left marks share one default text but are written as separate
                // elements, so a file can set them apart.
                DirectionMarkRight = "コンベア";
                DirectionMarkLeft = "コンベア";
                LabyrinthTitle = "ラビリンス";
                FanLabyrinth = "ファン設定";
                UpperLabyrinthTitle = "上面温度";
                LowerLabyrinthTitle = "下面温度";
                CoolingTitle = "クーリング";
                UpperCoolingTitle = "上面温度";
                LowerCoolingTitle = "下面温度";
                CloseText = "閉じる(&C)";
            }
        }
    }
}
