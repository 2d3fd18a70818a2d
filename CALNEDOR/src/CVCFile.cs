/*
 * Wraps one loaded project file and the objects built from it: a reader for the file
 * (InpVcFileIo), a communication object (TempVc) and the draw settings. Load must run first: it
 * checks that the file exists, stores the path and creates both objects. Setup then copies the
 * serial settings from the file into TempVc and into a new CDrawConfigData. ComSetDialog lets the
 * user edit those settings and writes them back into the same file, and the two lookups map an
 * item ID to its number or name through TempVc. FilePath and FileName are derived views over
 * FilePathAndName.
 */
using System.IO;


namespace CALNEDOR
{
    public class CVCFile
    {
        /// <summary>ViewCommに依頼する項目名帯域の最低値</summary>
        public const int CPROFILE_ITEM_NUM_AREA_LOW = 34;

        /// <summary>ViewCommに依頼する項目名帯域の最大値</summary>
        public const int CPROFILE_ITEM_NUM_AREA_HIGH = 35;

        /// <summary>ロードしたファイルのフルパス </summary>
        public string FilePathAndName { get; set; }

        /// <summary>ロードしたファイルのパス </summary>
        public string FilePath
        {
            // The directory and name parts are always derived from FilePathAndName, so that
            // property is the only stored value.
            get
            {
                return Path.GetDirectoryName(FilePathAndName);
            }
            set
            {
                // Keeps the current file name and changes only the folder, e.g. "C:\a\b.pjt" with
                // FilePath set to "D:\x" becomes "D:\x\b.pjt"; FileName is read before the
                // assignment.
                FilePathAndName = value + @"\" + FileName;
            }

        }
        /// <summary>ロードしたファイルの名称 </summary>
        public string FileName
        {
            get
            {
                return Path.GetFileName(FilePathAndName);
            }
            set
            {
                // Keeps the current folder and changes only the name, e.g. "C:\a\b.pjt" with
                // FileName set to "c.pjt" becomes "C:\a\c.pjt".
                FilePathAndName = FilePath + @"\" + value;
            }
        }

        /// <summary>
        /// VC.prj(VIEW_COMMON.pjt)ファイルアクセス用クラス　
        /// </summary>
        public P20VcFileIo1.CVcFileIo InpVcFileIo { get; set; }
        /// <summary>
        /// 一時保持用 VCファイルアクセスクラス
        /// </summary>
        public P20VcFileIo1.CVcFileIo TempVcFileIo { get; set; }
        /// <summary>
        /// ViewCommon 保持用クラス
        /// </summary>
        public P03VC1.CVC1 TempVc { get; set; }

        /// <summary>
        /// 描画設定データ本体(画面が開いている間は WaveFormFileStruct の中身と同一)
        /// </summary>
        public CDrawConfigData DrawConfigData { get; set; }

        /// <summary>
        /// モデル名
        /// </summary>
        public string ModelName { get; set; }

        /// <summary>
        /// 構築
        /// </summary>
        public CVCFile()
        {
            //VIEW_COMMONデータ
            FilePathAndName = "";
            // These stay null until Load succeeds, so Setup, ComSetDialog and the lookups need a
            // successful Load first.
            InpVcFileIo = null;
            TempVcFileIo = null;
            TempVc = null;

            //DrawConfig
            DrawConfigData = null;

            ModelName = "";
        }

        /// <summary>ロード</summary>
        public bool Load(string filePathAndName)     //filePath : フルネーム
        {
            //ロードファイルの存在チェック

            if (!File.Exists(filePathAndName))
            {
                // A missing file returns false and leaves the earlier path and objects as they
                // were.
                return false;
            }

            //ロード
            FilePathAndName = filePathAndName;
            //VcProFile 用
            InpVcFileIo = new P20VcFileIo1.CVcFileIo(FilePathAndName);
            // TempVc only receives the path here; its own Setup runs later, in this class's Setup.
            TempVc = new P03VC1.CVC1();
            TempVc.VcFilePath = FilePathAndName;
            return true;
        }

        /// <summary>VCコモンセットアップ</summary>
        public void Setup(FormMainFrame viewMainFrame)
        {
            // Throws NullReferenceException if Load has not returned true, because TempVc and
            // InpVcFileIo are still null.
            TempVc.Setup();

            //VC共通の設定
            //モデル名称
            ModelName = InpVcFileIo.ListVcModel[0].ModelName;
            //COMポート
            TempVc.Com.Set.Name = InpVcFileIo.VcConfig.Port;
            TempVc.Com.Set.BaudRate = InpVcFileIo.VcConfig.BaudRate;
            TempVc.Com.Set.DataBits = InpVcFileIo.VcConfig.DataBit;
            TempVc.Com.Set.Parity = InpVcFileIo.VcConfig.Parity;
            TempVc.Com.Set.StopBits = InpVcFileIo.VcConfig.StopBit;
            TempVc.Com.Set.RetryCount = InpVcFileIo.VcConfig.Retry;
            TempVc.Com.Set.SendInterval = InpVcFileIo.VcConfig.SendInterval;
            TempVc.Com.Set.TimeoutTime = InpVcFileIo.VcConfig.TimeOut;
            // The locale comes from the main frame's operation settings and is also copied into
            // DrawConfigData below.
            TempVc.Com.DispLocate = viewMainFrame.OperationSetting.LocaleCode;

            //DrawConfigData 初期化
            DrawConfigData = new CDrawConfigData();
            // Each Setup replaces DrawConfigData with a fresh object carrying only the port, baud
            // rate, locale, protocol and name from the file.
            DrawConfigData.m_set.Name = InpVcFileIo.VcConfig.Port;
            DrawConfigData.m_set.BaudRate = InpVcFileIo.VcConfig.BaudRate;
            DrawConfigData.iLocaleId = viewMainFrame.OperationSetting.LocaleCode;
            DrawConfigData.m_iProtocolId = InpVcFileIo.ProtocolId;
            DrawConfigData.m_strVcName = InpVcFileIo.VcName;
            DrawConfigData.Sort2OrderNo(InpVcFileIo);
        }

        /// <summary>通信条件を設定</summary>
        public bool ComSetDialog(string title, System.Drawing.Icon icon)
        {
            // Returns false without showing a dialog when TempVc.Com is null; TempVc itself must
            // already exist.
            bool ret = false;
            if (TempVc.Com != null)
            {
                //通信条件入力
                ret = TempVc.ComSetDialog(title, icon);    //モーダルダイアログ

                // Only a confirmed dialog copies the settings back and rewrites the file at
                // FilePathAndName; a cancel leaves the file untouched.
                if (ret)
                {
                    InpVcFileIo.VcConfig.Port = TempVc.Com.Set.Name;
                    InpVcFileIo.VcConfig.BaudRate = TempVc.Com.Set.BaudRate;
                    InpVcFileIo.VcConfig.DataBit = TempVc.Com.Set.DataBits;
                    InpVcFileIo.VcConfig.Parity = TempVc.Com.Set.Parity;
                    InpVcFileIo.VcConfig.StopBit = TempVc.Com.Set.StopBits;
                    InpVcFileIo.VcConfig.Retry = TempVc.Com.Set.RetryCount;
                    InpVcFileIo.VcConfig.SendInterval = TempVc.Com.Set.SendInterval;
                    InpVcFileIo.VcConfig.TimeOut = TempVc.Com.Set.TimeoutTime;

                    //ビューコモンファイル更新
                    InpVcFileIo.WriteVcProFile(FilePathAndName);
                }
            }
            return ret;
        }

        /// <summary>  入力項目IDから対応する項目番号を返す</summary>   
        public int GetItemNumFromStrId(string strId)
        {
            //項目名が一致する要素番号を検索 
            for (int num = 0; num < TempVc.CType[0].StrId.Length; num++)
            {
                if (TempVc.CType[0].StrId[num] == strId)
                {
                    return num;    // 項目番号 を戻す
                }
            }
            return -1;

        }
        /// <summary>入力項目IDから対応する項目名称を返す</summary>
        public string GetItemNameFromStrId(string strId)
        {
            //項目名が一致する要素番号を検索 
            for (int num = 0; num < TempVc.CType[0].StrId.Length; num++)
            {
                if (TempVc.CType[0].StrId[num] == strId)
                {
                    return TempVc.CType[0].ItemName[num];    // 項目名称 を戻す
                }
            }
            // An empty string means no ID matched, which callers cannot tell apart from an item
            // whose name is empty.
            return "";
        }
    }
}
