/*
 * Keeps the program's display strings in five static holder objects whose constructors fill in
 * Japanese defaults, and mirrors them to one XML file: menu captions, messages, reference line
 * screen labels, group box titles and device status labels. Creating a CText1 replaces all five
 * holders with fresh defaults. Load then overwrites only the strings whose elements it finds, or
 * calls Save when the file is absent. Save rebuilds the whole document through WriteXmlDoc and one
 * private writer per section. The reader dispatches each section by element name, so writer and
 * reader names must stay identical for a string to survive a round trip.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Reflection.Emit;
using System.Linq.Expressions;





namespace CALNEDOR
{
    // ファイル形式 XML

    public class CText1
    {

        /// <summary>
        /// File name joined to the folder given to Save and Load. The XML root element is named
        /// separately, "CALNEDOR_Text1", and the reader looks for that name.
        /// </summary>
        public const string FILENAME_TEXT1 = "CALNEDOR_Text1.xml";

        /// <summary>
        /// The constructor copies this into FileFormatVersion, and it stays there until a loaded
        /// file replaces it. ReadXmlDoc rejects a stored version below 1 but accepts and keeps any
        /// higher number, so this constant is not an upper limit.
        /// </summary>
        public const int FILE_FORMAT_VERSION = 1; // ファイル形式のバージョン




        #region <<・・・ 公開プロパティ ・・・>>

        /// <summary>
        /// Static, so every CText1 instance and the rest of the program share one set of holders.
        /// They stay null until the first CText1 is constructed. Each later construction swaps in
        /// new default holders and discards text loaded before.
        /// </summary>
        public static CTextMainFrame TextMainFrame { get; private set; }

        /// <summary>
        /// Also supplies FileWriteError for Save's error box, so that message always uses the text
        /// currently held here, whether default or loaded.
        /// </summary>
        public static CTextMessage TextMessage { get; private set; }

        /// <summary>
        /// The private setter means only the CText1 constructor can replace this holder; its
        /// individual strings stay publicly settable.
        /// </summary>
        public static CTextReferenceLine TextReferenceLine { get; private set; }

        /// <summary>
        /// Unlike the three holders above, this setter is public, so outside code can swap the
        /// object. Save writes whatever object is assigned. A null here makes
        /// WriteXmlTextGroupBoxTitle throw, which Save turns into a false result and an error box;
        /// Load ends the same way as false, with no box.
        /// </summary>
        public static CTextGroupBoxTitle TextGroupBoxTitle { get; set; }

        /// <summary>
        /// Publicly settable like TextGroupBoxTitle. The same null behaviour applies in
        /// WriteXmlTextDeviceStatus and ReadXmlTextDeviceStatus.
        /// </summary>
        public static CTextDeviceStatus TextDeviceStatus { get; set; }

        #endregion

        /// <summary>
        /// Per-instance document shared by the writers and readers. WriteXmlDoc replaces it with a
        /// freshly built tree. Load replaces it with the parsed file and sets it back to null when
        /// reading fails. The private WriteXml helpers call XmlDoc.CreateElement, so they can only
        /// run after WriteXmlDoc has created the document.
        /// </summary>
        XmlDocument XmlDoc { get; set; }

        /// <summary>
        /// Holds a folder, not a file. Save and Load store their argument here before doing
        /// anything else, even if the call then fails. They append a backslash and FILENAME_TEXT1
        /// to it to build the real path. No separator check is made, so a folder ending in a
        /// backslash yields a doubled one, e.g. "D:\app\" gives "D:\app\\CALNEDOR_Text1.xml".
        /// </summary>
        public string FilePath { get; set; }


        #region <<・・・ 公開プロパティ ・・・>>

        /// <summary>
        /// Written as the first child of the root. After a successful load it holds the file's
        /// version, so a later Save writes that number back rather than FILE_FORMAT_VERSION; a file
        /// that stored 3 is saved again as 3.
        /// </summary>
        public int FileFormatVersion { get; set; }

        #endregion




        #region <<・・・ コンストラクタ ・・・>>

        /// <summary>
        /// Besides setting the instance defaults, this resets the shared static holders.
        /// Constructing a second CText1 after a Load therefore throws away the loaded text for all
        /// code reading the static properties.
        /// </summary>
        public CText1() // コンストラクタ
        {
            TextMainFrame = new CTextMainFrame();
            TextMessage = new CTextMessage();
            TextReferenceLine = new CTextReferenceLine();
            TextGroupBoxTitle = new CTextGroupBoxTitle();
            TextDeviceStatus = new CTextDeviceStatus();

            // With an empty folder the full path becomes "\CALNEDOR_Text1.xml", which is rooted at
            // the current drive rather than relative to the working folder.
            FilePath = "";

            // Overwritten by ReadXmlDoc only when a file carries a FileFormatVersion element with
            // a value of at least 1. A file without that element leaves this value at 1.
            FileFormatVersion = FILE_FORMAT_VERSION;
        }

        #endregion




        #region <<・・・ ファイルアクセスメソッド ・・・>>
        #region <<・・・ 保存 ・・・>>

        /// <summary>
        /// ファイルに保存
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public bool Save(string filePath)
        {
            // Stored first, so FilePath reflects the latest attempt even when saving fails.
            FilePath = filePath;

            bool blnRet = true;

            // フルパスを作成
            string fullPath = FilePath + "\\" + FILENAME_TEXT1;

            #region <<** ファイルに保存 **>>

            // XMLドキュメントに書き込む
            try
            {
                // The document is always rebuilt from the current static holder values, so the
                // file reflects any changes made to those strings since the last load. Exceptions
                // from building the tree or from XmlDoc.Save land in the catch below, which makes
                // the method return false. Examples are a folder that does not exist or a file
                // that cannot be opened for writing.
                blnRet = WriteXmlDoc();
                // The file is written only after the in-memory tree is complete. XmlDocument.Save
                // replaces an existing file at fullPath rather than appending to it.
                if (blnRet)
                { XmlDoc.Save(fullPath); }
            }
            catch
            { blnRet = false; }

            // エラーメッセージ
            if (blnRet == false)
            { System.Windows.Forms.MessageBox.Show(TextMessage.FileWriteError + " : " + fullPath); }

            #endregion

            // True means the file was written. False means the error box has already been shown,
            // so callers need not report the failure again.
            return blnRet;
        }

        #endregion

        #region <<・・・ XMLドキュメントに書き込む ・・・>>

        /// <summary>
        /// Builds the complete document in memory without touching disk, so it can be called on its
        /// own before XmlDoc is inspected. The tree is the root element holding FileFormatVersion
        /// followed by the five text sections in a fixed order. The reader matches sections by
        /// name, but the version coming first matters: ReadXmlDoc stops at a rejected version
        /// before any text section has been applied.
        /// </summary>
        public bool WriteXmlDoc()
        {
            // Never changed below, so the method returns true whenever it finishes. A failure
            // reaches the caller only as an exception.
            bool result = true;

            XmlDoc = null;
            // A new document each time, so repeated saves never pile up duplicate sections from
            // earlier calls.
            XmlDoc = new XmlDocument();

            // XMLドキュメントの宣言を書き込み
            XmlDeclaration xmlDec = XmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            // The declaration is appended before the root element because an XML declaration must
            // be the first node of the document.
            XmlDoc.AppendChild(xmlDec);
            // XMLドキュメントのルートエレメントを書き込み
            XmlElement rootNode = XmlDoc.CreateElement("CALNEDOR_Text1");
            // The root name must stay "CALNEDOR_Text1", because ReadXmlDoc selects exactly that name
            // and rejects any file without it.
            XmlDoc.AppendChild(rootNode);

            // 書式バージョンを書き込み
            XmlElement node = XmlDoc.CreateElement("FileFormatVersion");
            // Stored as decimal text, e.g. 1 becomes "1", which ReadXmlDoc parses back with
            // int.TryParse.
            node.InnerText = FileFormatVersion.ToString();
            rootNode.AppendChild(node);

            // テキスト(メインフレーム)を書き込み
            WriteXmlTextMainFrame(rootNode);

            // テキスト(メッセージ)を書き込み
            WriteXmlTextMessage(rootNode);

            // テキスト(判定基準設定画面)を書き込み
            WriteXmlTextReferenceLine(rootNode);

            // テキスト(GroupBox内タイトル)を書き込み
            WriteXmlTextGroupBoxTitle(rootNode);

            // テキスト(機器状態)を書き込み
            WriteXmlTextDeviceStatus(rootNode);

            return result;
        }

        #region <<・・・ XMLドキュメント個別に書き込む ・・・>>

        /// <summary>
        /// Writes one element per top-level menu under TextMainFrame. Each menu's own caption goes
        /// into a Name attribute, and each item becomes a child element whose text is the item
        /// caption, e.g. File with Name "ファイル" containing Open and Exit. The ReadXml menu readers
        /// take the attribute and children back by the same names, so any name changed here must
        /// change there too.
        /// </summary>
        private void WriteXmlTextMainFrame(XmlElement rootNode)
        {
            // テキスト(メインフレーム) ------------------------------------------------
            XmlElement node1 = XmlDoc.CreateElement("TextMainFrame");
            // The section element is attached to the root first and filled afterwards. Appending
            // order alone decides the order of elements in the file.
            rootNode.AppendChild(node1);

            // メニュー(ファイル)
            XmlElement node2 = XmlDoc.CreateElement("File");
            // SetAttribute and InnerText take raw text. Characters such as & or quotes are escaped
            // when the document is saved, so captions need no manual escaping.
            node2.SetAttribute("Name", TextMainFrame.Menu.File.File);
            node1.AppendChild(node2);
            // node3 is reused for every item. Each CreateElement call returns a new element, so
            // items already appended are not affected by the reassignment.
            XmlElement node3 = XmlDoc.CreateElement("Open");
            node3.InnerText = TextMainFrame.Menu.File.Open;
            node2.AppendChild(node3);
            node3 = XmlDoc.CreateElement("Exit");
            node3.InnerText = TextMainFrame.Menu.File.Exit;
            node2.AppendChild(node3);

            // メニュー(操作)
            node2 = XmlDoc.CreateElement("Operation");
            node2.SetAttribute("Name", TextMainFrame.Menu.Operation.Operation);
            node1.AppendChild(node2);
            node3 = XmlDoc.CreateElement("RunMonitor");
            node3.InnerText = TextMainFrame.Menu.Operation.RunMonitor;
            node2.AppendChild(node3);
            node3 = XmlDoc.CreateElement("StopMonitor");
            node3.InnerText = TextMainFrame.Menu.Operation.StopMonitor;
            node2.AppendChild(node3);
            node3 = XmlDoc.CreateElement("StartLogging");
            node3.InnerText = TextMainFrame.Menu.Operation.StartLogging;
            node2.AppendChild(node3);
            node3 = XmlDoc.CreateElement("EndLogging");
            node3.InnerText = TextMainFrame.Menu.Operation.EndLogging;
            node2.AppendChild(node3);
            node3 = XmlDoc.CreateElement("ViewReport");
            node3.InnerText = TextMainFrame.Menu.Operation.ViewReport;
            node2.AppendChild(node3);
            node3 = XmlDoc.CreateElement("PrintReport");
            node3.InnerText = TextMainFrame.Menu.Operation.PrintReport;
            node2.AppendChild(node3);
            node3 = XmlDoc.CreateElement("PrintGraph");
            node3.InnerText = TextMainFrame.Menu.Operation.PrintGraph;
            node2.AppendChild(node3);

            // メニュー(設定)
            node2 = XmlDoc.CreateElement("Setting");
            node2.SetAttribute("Name", TextMainFrame.Menu.Setting.Setting);
            node1.AppendChild(node2);
            // An element named Operation also appears one level up as a menu group. The reader
            // tells them apart by level, because ReadXmlSetting only sees the children of Setting.
            node3 = XmlDoc.CreateElement("Operation");
            node3.InnerText = TextMainFrame.Menu.Setting.Operation;
            node2.AppendChild(node3);
            node3 = XmlDoc.CreateElement("COMport");
            node3.InnerText = TextMainFrame.Menu.Setting.COMport;
            node2.AppendChild(node3);
            node3 = XmlDoc.CreateElement("ReportFile");
            node3.InnerText = TextMainFrame.Menu.Setting.ReportFile;
            node2.AppendChild(node3);
            node3 = XmlDoc.CreateElement("ReportData");
            node3.InnerText = TextMainFrame.Menu.Setting.ReportData;
            node2.AppendChild(node3);
            node3 = XmlDoc.CreateElement("ExpandedOption");
            node3.InnerText = TextMainFrame.Menu.Setting.ExpandedOption;
            node2.AppendChild(node3);
            node3 = XmlDoc.CreateElement("LoggingSetting");
            node3.InnerText = TextMainFrame.Menu.Setting.LoggingSetting;
            node2.AppendChild(node3);
            node3 = XmlDoc.CreateElement("PenSetting");
            node3.InnerText = TextMainFrame.Menu.Setting.PenSetting;
            node2.AppendChild(node3);
            node3 = XmlDoc.CreateElement("ReferenceLineGraph");
            node3.InnerText = TextMainFrame.Menu.Setting.ReferenceLineGraph;
            node2.AppendChild(node3);

            // メニュー(NWS設定)
            node2 = XmlDoc.CreateElement("NwsSetting");
            node2.SetAttribute("Name", TextMainFrame.Menu.NwsSetting.NwsSetting);
            node1.AppendChild(node2);

            // メニュー(照会)
            node2 = XmlDoc.CreateElement("Enquiry");
            node2.SetAttribute("Name", TextMainFrame.Menu.Enquiry.Enquiry);
            node1.AppendChild(node2);
            node3 = XmlDoc.CreateElement("Status");
            node3.InnerText = TextMainFrame.Menu.Enquiry.Status;
            node2.AppendChild(node3);
            node3 = XmlDoc.CreateElement("LineMonitor");
            node3.InnerText = TextMainFrame.Menu.Enquiry.LineMonitor;
            node2.AppendChild(node3);
            node3 = XmlDoc.CreateElement("Data");
            node3.InnerText = TextMainFrame.Menu.Enquiry.Data;
            node2.AppendChild(node3);
            node3 = XmlDoc.CreateElement("StatisticMonitor");
            node3.InnerText = TextMainFrame.Menu.Enquiry.StatisticMonitor;
            node2.AppendChild(node3);
            node3 = XmlDoc.CreateElement("StatisticResult");
            node3.InnerText = TextMainFrame.Menu.Enquiry.StatisticResult;
            node2.AppendChild(node3);
            node3 = XmlDoc.CreateElement("LoggingData");
            node3.InnerText = TextMainFrame.Menu.Enquiry.LoggingData;
            node2.AppendChild(node3);

            // メニュー(ウィンドウ)
            node2 = XmlDoc.CreateElement("Window");
            node2.SetAttribute("Name", TextMainFrame.Menu.Window.Window);
            node1.AppendChild(node2);
            node3 = XmlDoc.CreateElement("Layout");
            node3.InnerText = TextMainFrame.Menu.Window.Layout;
            node2.AppendChild(node3);
            node3 = XmlDoc.CreateElement("Cascade");
            node3.InnerText = TextMainFrame.Menu.Window.Cascade;
            node2.AppendChild(node3);
            node3 = XmlDoc.CreateElement("HorizontalTile");
            node3.InnerText = TextMainFrame.Menu.Window.HorizontalTile;
            node2.AppendChild(node3);
            node3 = XmlDoc.CreateElement("VerticalTile");
            node3.InnerText = TextMainFrame.Menu.Window.VerticalTile;
            node2.AppendChild(node3);
            node3 = XmlDoc.CreateElement("Full");
            node3.InnerText = TextMainFrame.Menu.Window.Full;
            node2.AppendChild(node3);

            // メニュー(ヘルプ)
            node2 = XmlDoc.CreateElement("Help");
            node2.SetAttribute("Name", TextMainFrame.Menu.Help.Help);
            node1.AppendChild(node2);
            node3 = XmlDoc.CreateElement("About");
            node3.InnerText = TextMainFrame.Menu.Help.About;
            node2.AppendChild(node3);
            node3 = XmlDoc.CreateElement("Manual");
            node3.InnerText = TextMainFrame.Menu.Help.Manual;
            node2.AppendChild(node3);
        }

        /// <summary>
        /// Flat section: every message is a direct child of TextMessage, with the text as content
        /// and no attributes. ReadXmlTextMessage matches these same eleven element names,
        /// StartLoggingFaild included. If a name here is changed alone, that message silently
        /// returns to its default after the next load.
        /// </summary>
        private void WriteXmlTextMessage(XmlElement rootNode)
        {
            // テキスト(メッセージ) ------------------------------------------------
            XmlElement node1 = XmlDoc.CreateElement("TextMessage");
            rootNode.AppendChild(node1);

            XmlElement node2 = XmlDoc.CreateElement("NwsComProgressComplement");
            node2.InnerText = TextMessage.NwsComProgressComplement;
            node1.AppendChild(node2);

            node2 = XmlDoc.CreateElement("ConfirmToSaveFile");
            node2.InnerText = TextMessage.ConfirmToSaveFile;
            node1.AppendChild(node2);

            node2 = XmlDoc.CreateElement("Communicating");
            node2.InnerText = TextMessage.Communicating;
            node1.AppendChild(node2);

            node2 = XmlDoc.CreateElement("CommunicationFailed");
            node2.InnerText = TextMessage.CommunicationFailed;
            node1.AppendChild(node2);

            node2 = XmlDoc.CreateElement("StartLoggingFaild");
            node2.InnerText = TextMessage.StartLoggingFaild;
            node1.AppendChild(node2);

            node2 = XmlDoc.CreateElement("StopLogging");
            node2.InnerText = TextMessage.StopLogging;
            node1.AppendChild(node2);

            node2 = XmlDoc.CreateElement("StartSomething");
            node2.InnerText = TextMessage.StartSomething;
            node1.AppendChild(node2);

            node2 = XmlDoc.CreateElement("EndSomething");
            node2.InnerText = TextMessage.EndSomething;
            node1.AppendChild(node2);

            node2 = XmlDoc.CreateElement("StopSomething");
            node2.InnerText = TextMessage.StopSomething;
            node1.AppendChild(node2);

            node2 = XmlDoc.CreateElement("FileReadError");
            node2.InnerText = TextMessage.FileReadError;
            node1.AppendChild(node2);

            // FileWriteError is also the text Save shows on failure. The value stored in the file
            // therefore becomes Save's own error text once it has been loaded.
            node2 = XmlDoc.CreateElement("FileWriteError");
            node2.InnerText = TextMessage.FileWriteError;
            node1.AppendChild(node2);
        }

        /// <summary>
        /// Flat section like TextMessage with sixteen children. The ReferenceLineSetting default
        /// contains CR LF pairs, which InnerText stores as ordinary text inside its element.
        /// </summary>
        private void WriteXmlTextReferenceLine(XmlElement rootNode)
        {
            // テキスト(判定基準設定) ------------------------------------------------
            XmlElement node1 = XmlDoc.CreateElement("TextReferenceLine");
            rootNode.AppendChild(node1);

            XmlElement node2 = XmlDoc.CreateElement("WindowTitle");
            node2.InnerText = TextReferenceLine.WindowTitle;
            node1.AppendChild(node2);

            node2 = XmlDoc.CreateElement("ConfirmInsert");
            node2.InnerText = TextReferenceLine.ConfirmInsert;
            node1.AppendChild(node2);

            node2 = XmlDoc.CreateElement("ConfirmDelete");
            node2.InnerText = TextReferenceLine.ConfirmDelete;
            node1.AppendChild(node2);

            node2 = XmlDoc.CreateElement("ConfirmSave");
            node2.InnerText = TextReferenceLine.ConfirmSave;
            node1.AppendChild(node2);

            // A caption containing &, such as "ファイル(&F)", is stored in the file as "ファイル(&amp;F)".
            // Reading it back through InnerText gives "ファイル(&F)" again.
            node2 = XmlDoc.CreateElement("MenuFile");
            node2.InnerText = TextReferenceLine.MenuFile;
            node1.AppendChild(node2);

            node2 = XmlDoc.CreateElement("MenuOpen");
            node2.InnerText = TextReferenceLine.MenuOpen;
            node1.AppendChild(node2);

            node2 = XmlDoc.CreateElement("MenuSave");
            node2.InnerText = TextReferenceLine.MenuSave;
            node1.AppendChild(node2);

            node2 = XmlDoc.CreateElement("MenuSaveAs");
            node2.InnerText = TextReferenceLine.MenuSaveAs;
            node1.AppendChild(node2);

            node2 = XmlDoc.CreateElement("MenuPrint");
            node2.InnerText = TextReferenceLine.MenuPrint;
            node1.AppendChild(node2);

            node2 = XmlDoc.CreateElement("MenuExit");
            node2.InnerText = TextReferenceLine.MenuExit;
            node1.AppendChild(node2);

            node2 = XmlDoc.CreateElement("TableTitleTime");
            node2.InnerText = TextReferenceLine.TableTitleTime;
            node1.AppendChild(node2);

            node2 = XmlDoc.CreateElement("TableTitleLower");
            node2.InnerText = TextReferenceLine.TableTitleLower;
            node1.AppendChild(node2);

            node2 = XmlDoc.CreateElement("TableTitleUpper");
            node2.InnerText = TextReferenceLine.TableTitleUpper;
            node1.AppendChild(node2);

            node2 = XmlDoc.CreateElement("PlotCounter");
            node2.InnerText = TextReferenceLine.PlotCounter;
            node1.AppendChild(node2);

            // A Setting element also exists under TextMainFrame, where it is a menu group with
            // children. Here it is plain text. Each reader only walks its own section's children,
            // so the two never collide.
            node2 = XmlDoc.CreateElement("Setting");
            node2.InnerText = TextReferenceLine.Setting;
            node1.AppendChild(node2);

            node2 = XmlDoc.CreateElement("ReferenceLineSetting");
            node2.InnerText = TextReferenceLine.ReferenceLineSetting;
            node1.AppendChild(node2);
        }

        /// <summary>
        /// Flat section of six group box titles, read back by ReadXmlTextGroupBoxTitle under the
        /// same names.
        /// </summary>
        private void WriteXmlTextGroupBoxTitle(XmlElement rootNode)
        {
            // テキスト(GroupBox内タイトル) ------------------------------------------------
            XmlElement node1 = XmlDoc.CreateElement("TextGroupBoxTitle");
            rootNode.AppendChild(node1);

            XmlElement node2 = XmlDoc.CreateElement("OperationPanel");
            node2.InnerText = TextGroupBoxTitle.OperationPanel;
            node1.AppendChild(node2);

            node2 = XmlDoc.CreateElement("Print");
            node2.InnerText = TextGroupBoxTitle.Print;
            node1.AppendChild(node2);

            node2 = XmlDoc.CreateElement("Judgement");
            node2.InnerText = TextGroupBoxTitle.Judgement;
            node1.AppendChild(node2);

            node2 = XmlDoc.CreateElement("Report");
            node2.InnerText = TextGroupBoxTitle.Report;
            node1.AppendChild(node2);

            node2 = XmlDoc.CreateElement("DeviceStatus");
            node2.InnerText = TextGroupBoxTitle.DeviceStatus;
            node1.AppendChild(node2);

            node2 = XmlDoc.CreateElement("Information");
            node2.InnerText = TextGroupBoxTitle.Information;
            node1.AppendChild(node2);
        }

        /// <summary>
        /// Flat section of four device status labels, read back by ReadXmlTextDeviceStatus under
        /// the same names.
        /// </summary>
        private void WriteXmlTextDeviceStatus(XmlElement rootNode)
        {
            // テキスト(機器状態) ------------------------------------------------
            XmlElement node1 = XmlDoc.CreateElement("TextDeviceStatus");
            rootNode.AppendChild(node1);

            XmlElement node2 = XmlDoc.CreateElement("Sensor");
            node2.InnerText = TextDeviceStatus.Sensor;
            node1.AppendChild(node2);

            node2 = XmlDoc.CreateElement("Battery");
            node2.InnerText = TextDeviceStatus.Battery;
            node1.AppendChild(node2);

            node2 = XmlDoc.CreateElement("Wireless");
            node2.InnerText = TextDeviceStatus.Wireless;
            node1.AppendChild(node2);

            node2 = XmlDoc.CreateElement("ErrorCode");
            node2.InnerText = TextDeviceStatus.ErrorCode;
            node1.AppendChild(node2);
        }

        #endregion
        #endregion

        #region <<・・・ 読み込み ・・・>>

        /// <summary>
        /// ファイルから読み込み
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public bool Load(string filePath)
        {
            // Stored first, as in Save, so FilePath reflects the latest attempt even when loading
            // fails.
            FilePath = filePath;

            // Assigned on every path below, either by ReadXmlDoc or by the catch.
            bool result;

            // フルパスを作成
            string fullPath = FilePath + "\\" + FILENAME_TEXT1;

            // With no file yet, the current strings are written out instead, so the first run
            // creates the file. Those strings are the constructor defaults when nothing has
            // changed them. The return value is then Save's, and a write failure shows Save's
            // error box even though this is a load.
            if (File.Exists(fullPath) == false) // ファイルなし
            {
                return Save(filePath);
            }

            // ファイルあり

            #region <<** XMLドキュメントの作成 **>>

            XmlDoc = null;
            // A fresh document, so nothing from an earlier Save or Load remains in it when the
            // file is parsed.
            XmlDoc = new XmlDocument();

            try
            {
                // XmlDocument.Load throws on a file that cannot be opened or is not well-formed
                // XML. The catch turns that into false before any string has been changed.
                XmlDoc.Load(fullPath);
                // ReadXmlDoc assigns strings into the static holders as it goes. A false result
                // can therefore still leave sections that came before the failure applied.
                result = ReadXmlDoc();

            }
            catch
            { result = false; }

            // NG
            if (result == false)
                XmlDoc = null;

            #endregion

            // Unlike Save, a failed load shows no message. The caller learns of it only through
            // false, and the holders keep their previous values plus any sections already read.
            return result;
        }



        /// <summary>
        /// XMLドキュメントの読み込み
        /// </summary>
        private bool ReadXmlDoc()
        {
            // Stays true unless a check below exits early. The only early exits are a missing root
            // and a version below 1.
            bool result = true;

            // The path is relative to the document node, so it matches only a root element named
            // "CALNEDOR_Text1".
            XmlNodeList rootNodes = XmlDoc.SelectNodes("CALNEDOR_Text1");
            // Zero matches means the file's root has another name, and the method returns before
            // any string is touched. Only the first match is used below. A well-formed document
            // has a single root element, so there is at most one match anyway.
            if (rootNodes.Count < 1)
            {
                return false;
            }


            // Needs no initial value, because int.TryParse always assigns its out argument and
            // sets it to 0 when parsing fails.
            int fileFormatVersion; // 書式のバージョン

            // 各ノードを繰り返す
            foreach (XmlNode node1 in rootNodes.Item(0).ChildNodes)
            {
                // Children are handled in document order and matched by exact, case-sensitive
                // name. Unknown element names fall to the default and are skipped, as do text and
                // comment nodes, whose names are "#text" and "#comment".
                switch (node1.Name)
                {
                    #region <<●● 書式のバージョン ●●>>
                    case "FileFormatVersion":
                        // Worked cases: "1" gives 1 and "3" gives 3, and both are accepted. "abc"
                        // or an empty element gives 0, and "-2" gives -2; all three are rejected
                        // by the check below. There is no upper limit.
                        int.TryParse(node1.InnerText, out fileFormatVersion);

                        // Returning here skips every later section. In files written by
                        // WriteXmlDoc the version is the first child, so a rejected version leaves
                        // every text untouched. A file with text sections placed before its
                        // version keeps those sections already applied.
                        if (fileFormatVersion < 1) // Rev.1で導入なので、未満はNG
                        {
                            // ファイル自体がNG
                            return false;
                        }
                        else
                        { FileFormatVersion = fileFormatVersion; }

                        break;
                    #endregion

                    #region <<●● テキスト(メインフレーム) ●●>>
                    // Menu groups sit one level deeper than the other sections. This case
                    // therefore walks the children of TextMainFrame itself and hands each group
                    // element to its own reader.
                    case "TextMainFrame":

                        // Repeated group elements are each read in turn, so values from a later
                        // duplicate overwrite the earlier ones.
                        foreach (XmlNode node2 in node1.ChildNodes)
                        {
                            switch (node2.Name)
                            {
                                case "File":
                                    ReadXmlFile(node2);
                                    break;

                                case "Operation":
                                    ReadXmlOperation(node2);
                                    break;

                                case "Setting":
                                    ReadXmlSetting(node2);
                                    break;

                                case "NwsSetting":
                                    ReadXmlNwsSetting(node2);
                                    break;

                                case "Enquiry":
                                    ReadXmlEnquiry(node2);
                                    break;

                                case "Window":
                                    ReadXmlWindow(node2);
                                    break;

                                case "Help":
                                    ReadXmlHelp(node2);
                                    break;


                                // Unrecognised group names are ignored, so a file with extra
                                // groups still loads and returns true.
                                default:
                                    break;
                            }
                        }

                        break;
                    #endregion

                    #region <<●● テキスト(メッセージ) ●●>>
                    // The flat sections are handed over whole, and each reader walks its own
                    // children. A missing section simply never reaches its case.
                    case "TextMessage":
                        ReadXmlTextMessage(node1);

                        break;
                    #endregion

                    #region <<●● テキスト(判定基準設定画面) ●●>>
                    case "TextReferenceLine":
                        ReadXmlTextReferenceLine(node1);

                        break;
                    #endregion

                    #region <<●● テキスト(GroupBox内タイトル) ●●>>
                    case "TextGroupBoxTitle":
                        ReadXmlTextGroupBoxTitle(node1);

                        break;
                    #endregion

                    #region <<●● テキスト(機器状態) ●●>>
                    case "TextDeviceStatus":
                        ReadXmlTextDeviceStatus(node1);
                        break;
                    #endregion


                    // Unknown top-level elements are ignored rather than treated as errors.
                    default:
                        break;

                }
            }

            // Reaching this line returns true even if some or all sections were missing. Absent
            // strings keep their current values, which are the defaults on a fresh instance.
            return result;
        }

        #region <<・・・ XMLドキュメント　個別に読み込み ・・・>>

        /// <summary>
        /// Sets the File menu caption from the Name attribute, then the items from matching
        /// children. GetAttribute returns an empty string when Name is absent. A group element
        /// without that attribute therefore blanks the caption instead of keeping the default.
        /// </summary>
        private void ReadXmlFile(XmlNode node2)
        {
            // node2 reached this method by matching an element name. Text and comment nodes report
            // names like "#text" and never match a menu group case.
            TextMainFrame.Menu.File.File = ((XmlElement)node2).GetAttribute("Name");

            // The switch has no default, so children without a case are skipped silently. A
            // missing child leaves that item at its current text.
            foreach (XmlNode node3 in node2.ChildNodes)
            {
                switch (node3.Name)
                {
                    case "Open":
                        TextMainFrame.Menu.File.Open = node3.InnerText;
                        break;

                    case "Exit":
                        TextMainFrame.Menu.File.Exit = node3.InnerText;
                        break;
                }
            }
        }

        /// <summary>
        /// Same pattern as ReadXmlFile for the Operation menu: the caption comes from Name, there
        /// are seven possible item children, and a later duplicate wins.
        /// </summary>
        private void ReadXmlOperation(XmlNode node2)
        {
            TextMainFrame.Menu.Operation.Operation = ((XmlElement)node2).GetAttribute("Name");

            foreach (XmlNode node3 in node2.ChildNodes)
            {
                switch (node3.Name)
                {
                    case "RunMonitor":
                        TextMainFrame.Menu.Operation.RunMonitor = node3.InnerText;
                        break;

                    case "StopMonitor":
                        TextMainFrame.Menu.Operation.StopMonitor = node3.InnerText;
                        break;

                    case "StartLogging":
                        TextMainFrame.Menu.Operation.StartLogging = node3.InnerText;
                        break;

                    case "EndLogging":
                        TextMainFrame.Menu.Operation.EndLogging = node3.InnerText;
                        break;

                    case "ViewReport":
                        TextMainFrame.Menu.Operation.ViewReport = node3.InnerText;
                        break;

                    case "PrintReport":
                        TextMainFrame.Menu.Operation.PrintReport = node3.InnerText;
                        break;

                    case "PrintGraph":
                        TextMainFrame.Menu.Operation.PrintGraph = node3.InnerText;
                        break;
                }
            }
        }

        /// <summary>
        /// Same pattern with eight item children. The child named Operation here is an item of the
        /// Setting menu, not the Operation group handled by ReadXmlOperation.
        /// </summary>
        private void ReadXmlSetting(XmlNode node2)
        {
            TextMainFrame.Menu.Setting.Setting = ((XmlElement)node2).GetAttribute("Name");

            foreach (XmlNode node3 in node2.ChildNodes)
            {
                switch (node3.Name)
                {
                    case "Operation":
                        TextMainFrame.Menu.Setting.Operation = node3.InnerText;
                        break;

                    case "COMport":
                        TextMainFrame.Menu.Setting.COMport = node3.InnerText;
                        break;

                    case "ReportFile":
                        TextMainFrame.Menu.Setting.ReportFile = node3.InnerText;
                        break;

                    case "ReportData":
                        TextMainFrame.Menu.Setting.ReportData = node3.InnerText;
                        break;

                    case "ExpandedOption":
                        TextMainFrame.Menu.Setting.ExpandedOption = node3.InnerText;
                        break;

                    case "LoggingSetting":
                        TextMainFrame.Menu.Setting.LoggingSetting = node3.InnerText;
                        break;

                    case "PenSetting":
                        TextMainFrame.Menu.Setting.PenSetting = node3.InnerText;
                        break;

                    case "ReferenceLineGraph":
                        TextMainFrame.Menu.Setting.ReferenceLineGraph = node3.InnerText;
                        break;
                }
            }
        }

        /// <summary>
        /// Reads only the attribute. Any children of NwsSetting are ignored, because CNwsSetting
        /// has nothing else to fill.
        /// </summary>
        private void ReadXmlNwsSetting(XmlNode node2)
        {
            TextMainFrame.Menu.NwsSetting.NwsSetting = ((XmlElement)node2).GetAttribute("Name");
        }

        /// <summary>
        /// Same pattern for the Enquiry menu, with six possible item children.
        /// </summary>
        private void ReadXmlEnquiry(XmlNode node2)
        {
            TextMainFrame.Menu.Enquiry.Enquiry = ((XmlElement)node2).GetAttribute("Name");

            foreach (XmlNode node3 in node2.ChildNodes)
            {
                switch (node3.Name)
                {
                    case "Status":
                        TextMainFrame.Menu.Enquiry.Status = node3.InnerText;
                        break;

                    case "LineMonitor":
                        TextMainFrame.Menu.Enquiry.LineMonitor = node3.InnerText;
                        break;

                    case "Data":
                        TextMainFrame.Menu.Enquiry.Data = node3.InnerText;
                        break;


                    case "StatisticMonitor":
                        TextMainFrame.Menu.Enquiry.StatisticMonitor = node3.InnerText;
                        break;

                    case "StatisticResult":
                        TextMainFrame.Menu.Enquiry.StatisticResult = node3.InnerText;
                        break;

                    case "LoggingData":
                        TextMainFrame.Menu.Enquiry.LoggingData = node3.InnerText;
                        break;
                }
            }
        }

        /// <summary>
        /// Same pattern for the Window menu, with five possible item children.
        /// </summary>
        private void ReadXmlWindow(XmlNode node2)
        {
            TextMainFrame.Menu.Window.Window = ((XmlElement)node2).GetAttribute("Name");

            foreach (XmlNode node3 in node2.ChildNodes)
            {
                switch (node3.Name)
                {
                    case "Layout":
                        TextMainFrame.Menu.Window.Layout = node3.InnerText;
                        break;

                    case "Cascade":
                        TextMainFrame.Menu.Window.Cascade = node3.InnerText;
                        break;

                    case "HorizontalTile":
                        TextMainFrame.Menu.Window.HorizontalTile = node3.InnerText;
                        break;

                    case "VerticalTile":
                        TextMainFrame.Menu.Window.VerticalTile = node3.InnerText;
                        break;

                    case "Full":
                        TextMainFrame.Menu.Window.Full = node3.InnerText;
                        break;
                }
            }
        }

        /// <summary>
        /// Same pattern for the Help menu, with two possible item children.
        /// </summary>
        private void ReadXmlHelp(XmlNode node2)
        {
            TextMainFrame.Menu.Help.Help = ((XmlElement)node2).GetAttribute("Name");

            foreach (XmlNode node3 in node2.ChildNodes)
            {
                switch (node3.Name)
                {
                    case "About":
                        TextMainFrame.Menu.Help.About = node3.InnerText;
                        break;

                    case "Manual":
                        TextMainFrame.Menu.Help.Manual = node3.InnerText;
                        break;
                }
            }
        }

        /// <summary>
        /// Flat counterpart of WriteXmlTextMessage. There is no attribute, just eleven possible
        /// children, each copied verbatim from InnerText; a later duplicate wins.
        /// </summary>
        private void ReadXmlTextMessage(XmlNode node1)
        {
            foreach (XmlNode node2 in node1.ChildNodes)
            {
                switch (node2.Name)
                {
                    case "NwsComProgressComplement":
                        TextMessage.NwsComProgressComplement = node2.InnerText;
                        break;

                    case "ConfirmToSaveFile":
                        TextMessage.ConfirmToSaveFile = node2.InnerText;
                        break;

                    case "Communicating":
                        TextMessage.Communicating = node2.InnerText;
                        break;

                    case "CommunicationFailed":
                        TextMessage.CommunicationFailed = node2.InnerText;
                        break;

                    case "StartLoggingFaild":
                        TextMessage.StartLoggingFaild = node2.InnerText;
                        break;

                    case "StopLogging":
                        TextMessage.StopLogging = node2.InnerText;
                        break;

                    case "StartSomething":
                        TextMessage.StartSomething = node2.InnerText;
                        break;

                    case "EndSomething":
                        TextMessage.EndSomething = node2.InnerText;
                        break;

                    case "StopSomething":
                        TextMessage.StopSomething = node2.InnerText;
                        break;

                    case "FileReadError":
                        TextMessage.FileReadError = node2.InnerText;
                        break;

                    case "FileWriteError":
                        // Takes effect at once for Save's error box, which reads this property
                        // only when a failure occurs.
                        TextMessage.FileWriteError = node2.InnerText;
                        break;
                }
            }
        }

        /// <summary>
        /// Flat counterpart of WriteXmlTextReferenceLine, with sixteen possible children. Missing
        /// ones keep their current text.
        /// </summary>
        private void ReadXmlTextReferenceLine(XmlNode node1)
        {
            foreach (XmlNode node2 in node1.ChildNodes)
            {
                switch (node2.Name)
                {
                    case "WindowTitle":
                        TextReferenceLine.WindowTitle = node2.InnerText;
                        break;

                    case "ConfirmInsert":
                        TextReferenceLine.ConfirmInsert = node2.InnerText;
                        break;

                    case "ConfirmDelete":
                        TextReferenceLine.ConfirmDelete = node2.InnerText;
                        break;

                    case "ConfirmSave":
                        TextReferenceLine.ConfirmSave = node2.InnerText;
                        break;

                    case "MenuFile":
                        TextReferenceLine.MenuFile = node2.InnerText;
                        break;

                    case "MenuOpen":
                        TextReferenceLine.MenuOpen = node2.InnerText;
                        break;

                    case "MenuSave":
                        TextReferenceLine.MenuSave = node2.InnerText;
                        break;

                    case "MenuSaveAs":
                        TextReferenceLine.MenuSaveAs = node2.InnerText;
                        break;

                    case "MenuPrint":
                        TextReferenceLine.MenuPrint = node2.InnerText;
                        break;

                    case "MenuExit":
                        TextReferenceLine.MenuExit = node2.InnerText;
                        break;

                    case "TableTitleTime":
                        TextReferenceLine.TableTitleTime = node2.InnerText;
                        break;

                    case "TableTitleLower":
                        TextReferenceLine.TableTitleLower = node2.InnerText;
                        break;

                    case "TableTitleUpper":
                        TextReferenceLine.TableTitleUpper = node2.InnerText;
                        break;

                    case "PlotCounter":
                        TextReferenceLine.PlotCounter = node2.InnerText;
                        break;

                    case "Setting":
                        TextReferenceLine.Setting = node2.InnerText;
                        break;

                    case "ReferenceLineSetting":
                        TextReferenceLine.ReferenceLineSetting = node2.InnerText;
                        break;
                }
            }
        }

        /// <summary>
        /// Flat counterpart of WriteXmlTextGroupBoxTitle, with six possible children.
        /// </summary>
        private void ReadXmlTextGroupBoxTitle(XmlNode node1)
        {
            foreach (XmlNode node2 in node1.ChildNodes)
            {
                switch (node2.Name)
                {
                    case "OperationPanel":
                        TextGroupBoxTitle.OperationPanel = node2.InnerText;
                        break;

                    case "Print":
                        TextGroupBoxTitle.Print = node2.InnerText;
                        break;

                    case "Judgement":
                        TextGroupBoxTitle.Judgement = node2.InnerText;
                        break;

                    case "Report":
                        TextGroupBoxTitle.Report = node2.InnerText;
                        break;

                    case "DeviceStatus":
                        TextGroupBoxTitle.DeviceStatus = node2.InnerText;
                        break;

                    case "Information":
                        TextGroupBoxTitle.Information = node2.InnerText;
                        break;
                }
            }
        }

        /// <summary>
        /// Flat counterpart of WriteXmlTextDeviceStatus, with four possible children.
        /// </summary>
        private void ReadXmlTextDeviceStatus(XmlNode node1)
        {
            foreach (XmlNode node2 in node1.ChildNodes)
            {
                switch (node2.Name)
                {
                    case "Sensor":
                        TextDeviceStatus.Sensor = node2.InnerText;
                        break;

                    case "Battery":
                        TextDeviceStatus.Battery = node2.InnerText;
                        break;

                    case "Wireless":
                        TextDeviceStatus.Wireless = node2.InnerText;
                        break;

                    case "ErrorCode":
                        TextDeviceStatus.ErrorCode = node2.InnerText;
                        break;
                }
            }
        }

        #endregion
        #endregion

        #endregion




        #region <<・・・ クラス ・・・>>

        #region <<テキスト(メインフレーム)>>

        /// <summary>
        /// Holds only menu captions, grouped into one nested object per top-level menu. Its
        /// constructor builds the whole menu tree, so Menu and every group are non-null right after
        /// construction.
        /// </summary>
        public class CTextMainFrame
        {
            public CMenu Menu { get; set; }

            public CTextMainFrame()
            {
                Menu = new CMenu();
            }

            #region <<メニュー>><<・・・ クラス ・・・>>

            /// <summary>
            /// One property per top-level menu, in the order WriteXmlTextMainFrame writes them.
            /// Every setter is public. Replacing a group with null makes the matching writer or
            /// reader throw, which Save and Load report as false.
            /// </summary>
            public class CMenu
            {
                public CFile File { get; set; }
                public COperation Operation { get; set; }
                public CSetting Setting { get; set; }
                public CNwsSetting NwsSetting { get; set; }
                public CEnquiry Enquiry { get; set; }
                public CWindow Window { get; set; }
                public CHelp Help { get; set; }

                public CMenu() // コンストラクタ
                {
                    File = new CFile();
                    Operation = new COperation();
                    Setting = new CSetting();
                    NwsSetting = new CNwsSetting();
                    Enquiry = new CEnquiry();
                    Window = new CWindow();
                    Help = new CHelp();
                }

                #region <<ファイル>><<・・・ クラス ・・・>>

                /// <summary>
                /// The File property is the menu's own caption and is stored in the Name attribute.
                /// Open and Exit are its items and are stored as child elements.
                /// </summary>
                public class CFile
                {
                    public string File { get; set; }

                    public string Open { get; set; }

                    public string Exit { get; set; }

                    public CFile()
                    {
                        // These Japanese defaults stay in use whenever the file lacks the element
                        // or no file has been loaded.
                        File = "ファイル";
                        Open = "ロギングファイルを開く";
                        Exit = "アプリ終了";
                    }
                }

                #endregion

                #region <<操作>><<・・・ クラス ・・・>>

                /// <summary>
                /// Operation is the menu caption and goes into the Name attribute. The other seven
                /// properties are items written as child elements.
                /// </summary>
                public class COperation
                {
                    public string Operation { get; set; }

                    public string RunMonitor { get; set; }

                    public string StopMonitor { get; set; }

                    public string StartLogging { get; set; }

                    public string EndLogging { get; set; }

                    public string ViewReport { get; set; }

                    public string PrintReport { get; set; }

                    public string PrintGraph { get; set; }

                    public COperation()
                    {
                        Operation = "操作";
                        RunMonitor = "モニタ実行";
                        StopMonitor = "モニタ停止";
                        StartLogging = "ロギング開始";
                        EndLogging = "ロギング終了";
                        ViewReport = "リポート表示";
                        PrintReport = "リポート印刷";
                        PrintGraph = "グラフ印刷";
                    }
                }

                #endregion

                #region <<設定>><<・・・ クラス ・・・>>

                /// <summary>
                /// Setting is the caption. The Operation property here is an item of this menu and
                /// has nothing to do with the COperation group.
                /// </summary>
                public class CSetting
                {
                    public string Setting { get; set; }

                    public string Operation { get; set; }

                    public string COMport { get; set; }

                    public string ReportFile { get; set; }

                    public string ReportData { get; set; }

                    public string ExpandedOption { get; set; }

                    public string LoggingSetting { get; set; }

                    public string PenSetting { get; set; }

                    public string ReferenceLineGraph { get; set; }

                    public CSetting()
                    {
                        Setting = "設定";
                        Operation = "操作設定";
                        COMport = "通信ポート設定";
                        ReportFile = "リポートファイル設定";
                        ReportData = "リポートデータ設定";
                        ExpandedOption = "拡張オプション設定";
                        LoggingSetting = "ロギング設定";
                        PenSetting = "ペン設定";
                        ReferenceLineGraph = "判定基準設定";
                    }
                }

                #endregion

                #region <<NWS設定>><<・・・ クラス ・・・>>

                /// <summary>
                /// A menu with a caption but no items. The XML mirrors it as an NwsSetting element
                /// carrying only a Name attribute.
                /// </summary>
                public class CNwsSetting
                {
                    public string NwsSetting { get; set; }

                    public CNwsSetting()
                    {
                        NwsSetting = "NWS設定";
                    }
                }

                #endregion

                #region <<照会>><<・・・ クラス ・・・>>

                /// <summary>
                /// Enquiry is the caption and goes into the Name attribute. The other six
                /// properties are items written as child elements.
                /// </summary>
                public class CEnquiry
                {
                    public string Enquiry { get; set; }

                    public string Status { get; set; }

                    public string LineMonitor { get; set; }

                    public string Data { get; set; }

                    public string StatisticMonitor { get; set; }

                    public string StatisticResult { get; set; }

                    public string LoggingData { get; set; }

                    public CEnquiry()
                    {
                        Enquiry = "照会";
                        Status = "機器状態";
                        LineMonitor = "ラインモニタ";
                        Data = "データ";
                        StatisticMonitor = "統計情報";
                        StatisticResult = "統計結果";
                        LoggingData = "ロギングデータ";
                    }
                }

                #endregion

                #region <<ウィンドウ>><<・・・ クラス ・・・>>

                /// <summary>
                /// Window is the caption and goes into the Name attribute. The other five
                /// properties are items written as child elements.
                /// </summary>
                public class CWindow
                {
                    public string Window { get; set; }

                    public string Layout { get; set; }

                    public string Cascade { get; set; }

                    public string HorizontalTile { get; set; }

                    public string VerticalTile { get; set; }

                    public string Full { get; set; }

                    public CWindow()
                    {
                        Window = "ウィンドウ";
                        Layout = "ウィンドウ配置";
                        Cascade = "重ねて表示";
                        HorizontalTile = "左右に並べて表示";
                        VerticalTile = "上下に並べて表示";
                        Full = "最大表示";
                    }
                }

                #endregion

                #region <<ヘルプ>><<・・・ クラス ・・・>>

                /// <summary>
                /// Help is the caption and goes into the Name attribute. About and Manual are its
                /// items.
                /// </summary>
                public class CHelp
                {
                    public string Help { get; set; }

                    public string About { get; set; }

                    public string Manual { get; set; }

                    public CHelp()
                    {
                        Help = "ヘルプ";
                        About = "ソフトウェア情報";
                        Manual = "操作説明";
                    }
                }

                #endregion
            }

            #endregion
        }

        #endregion

        #region <<テキスト(メッセージ)>><<・・・ クラス ・・・>>

        /// <summary>
        /// Flat message strings with no nesting. Save reads FileWriteError and puts it in front of
        /// the failing path, e.g. "ファイル書き込みエラー : D:\app\CALNEDOR_Text1.xml".
        /// </summary>
        public class CTextMessage
        {
            public string NwsComProgressComplement { get; set; }

            public string ConfirmToSaveFile { get; set; }

            public string Communicating { get; set; }

            public string CommunicationFailed { get; set; }

            public string StartLoggingFaild { get; set; }

            public string StopLogging { get; set; }

            public string StartSomething { get; set; }

            public string EndSomething { get; set; }

            public string StopSomething { get; set; }

            public string FileReadError { get; set; }

            public string FileWriteError { get; set; }


            public CTextMessage()
            {
                NwsComProgressComplement = "ロギングデータ補完読み出し";
                ConfirmToSaveFile = "ファイルを保存しますか？";
                Communicating = "無線受信中";
                CommunicationFailed = "通信失敗";
                StartLoggingFaild = "ロギング開始失敗";
                StopLogging = "ロギング終了";
                StartSomething = "開始";
                EndSomething = "終了";
                StopSomething = "停止";
                FileReadError = "ファイル読み出しエラー";
                FileWriteError = "ファイル書き込みエラー";
            }
        }

        #endregion

        #region <<テキスト(判定基準設定画面)>><<・・・ クラス ・・・>>

        /// <summary>
        /// Strings for the reference line screen, in four groups: confirmation prompts, menu
        /// captions, table titles with a plot counter label, and setting help text. All sixteen are
        /// written and read as one flat section.
        /// </summary>
        public class CTextReferenceLine
        {
            public string WindowTitle { get; set; }

            public string ConfirmInsert { get; set; }

            public string ConfirmDelete { get; set; }

            public string ConfirmSave { get; set; }


            public string MenuFile { get; set; }

            public string MenuOpen { get; set; }

            public string MenuSave { get; set; }

            public string MenuSaveAs { get; set; }

            public string MenuPrint { get; set; }

            public string MenuExit { get; set; }


            public string TableTitleTime { get; set; }

            public string TableTitleLower { get; set; }

            public string TableTitleUpper { get; set; }

            public string PlotCounter { get; set; }


            public string Setting { get; set; }

            public string ReferenceLineSetting { get; set; }


            public CTextReferenceLine()
            {
                WindowTitle = "判定基準設定";
                ConfirmInsert = "行挿入しますか？";
                ConfirmDelete = "行削除しますか？";
                ConfirmSave = "保存しますか？";
                // In a Windows Forms menu caption, & marks the following letter as the access key
                // and is not drawn. A literal ampersand would need "&&".
                MenuFile = "ファイル(&F)";
                MenuOpen = "開く(&O)";
                MenuSave = "保存(&S)";
                MenuSaveAs = "別名保存(&A)";
                MenuPrint = "印刷(&P)";
                MenuExit = "閉じる(&C)";
                TableTitleTime = "時間";
                TableTitleLower = "下限";
                TableTitleUpper = "上限";
                PlotCounter = "プロット数";
                Setting = "設定";
                // "\r\n" is the Windows line break, so this help text spans four lines wherever
                // line breaks are honoured in display.
                ReferenceLineSetting = "[Insert]キー: 行挿入\r\n[Delete]キー: 行削除\r\n判定基準線は判定基準設定から作成し、\r\n判定基準設定とは別のファイルで保存します。";
            }
        }

        #endregion

        #region <<テキスト(GroupBox内タイトル)>><<・・・ クラス ・・・>>

        /// <summary>
        /// Six titles, written and read as a flat section named TextGroupBoxTitle.
        /// </summary>
        public class CTextGroupBoxTitle
        {
            public string OperationPanel { get; set; }

            public string Print { get; set; }

            public string Judgement { get; set; }

            public string Report { get; set; }

            public string DeviceStatus { get; set; }

            public string Information { get; set; }


            public CTextGroupBoxTitle()
            {
                OperationPanel = "操作パネル";
                Print = "印刷";
                Judgement = "基準線判定結果";
                Report = "リポート";
                DeviceStatus = "機器状態 (無色/黄色/赤色)";
                Information = "情報";
            }
        }

        #endregion

        #region <<テキスト(機器状態)>><<・・・ クラス ・・・>>

        /// <summary>
        /// Four labels whose defaults carry their own leading numbers 1. to 4. A loaded file
        /// replaces the whole string, numbering included.
        /// </summary>
        public class CTextDeviceStatus
        {
            public string Sensor { get; set; }

            public string Battery { get; set; }

            public string Wireless { get; set; }

            public string ErrorCode { get; set; }


            public CTextDeviceStatus()
            {
                Sensor      = "1. センサ異常ステータス";
                Battery     = "2. バッテリー残量";
                Wireless    = "3. 無線受信強度";
                ErrorCode   = "4. エラーコード";
            }
        }

        #endregion

        #endregion
    }
}
