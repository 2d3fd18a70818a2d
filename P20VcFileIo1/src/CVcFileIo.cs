/*
 * Builds a virtual controller layout by grouping devices into per-model entries backed by
 * controller profile files, and can save that layout to XML and reload it. One constructor groups
 * a live device list by model type id and the other reloads a saved profile; both first read a
 * locale-specific catalog that maps type ids to controller profile file names. SetVcProfile then
 * flattens the models and the select items into the node, item, channel and data tables of a CVC1
 * object. SelectItemNameTop, SelectItemNameCnt and ChMaxCount only hold values once SetVcProfile
 * has run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using P03VC1;
using System.Reflection;
using System.IO;


namespace P20VcFileIo1
{
    /// <summary>
    /// Owns the configuration, the model list and the select-item list. The position of a model in
    /// m_listVcModel is the model number used in vc.ModelNo, vc.CType, vc.DispCh and vc.Data.
    /// </summary>
    public class CVcFileIo
    {
        /// <summary>
        /// VcName, ProtocolId and VcPort read through this reference, so they throw until it is
        /// set; both constructors set it.
        /// </summary>
        CVcConfig m_VcConfig;

        public CVcConfig VcConfig
        {
            get { return m_VcConfig; }
            set { m_VcConfig = value; }
        }

        public string VcName
        {
            get { return m_VcConfig.VcName; }
            set { m_VcConfig.VcName = value; }
        }
        public int ProtocolId
        {
            get { return m_VcConfig.ProtocolId; }
        }
        public string VcPort
        {
            get { return m_VcConfig.Port; }
        }
        /// <summary>
        /// Holds one entry per distinct model type id, in the order the first device of each type
        /// id was met or the order of the saved file.
        /// </summary>
        List<CVcModel> m_listVcModel = null;
        public List<CVcModel> ListVcModel
        {
            get { return m_listVcModel; }
        }
        /// <summary>
        /// Extra item rows that SetVcProfile appends after every model item in vc.ItemName and
        /// vc.Data.
        /// </summary>
        List<CVcSelectItem> m_listVcSelectItem = null;
        public List<CVcSelectItem> ListVcSelectItem
        {
            get { return m_listVcSelectItem; }
            set { m_listVcSelectItem = value; }
        }

        /// <summary>
        /// Index in vc.ItemName of the first select item, equal to the total number of model items.
        /// </summary>
        int m_iSelectItemNameTop = 0;
        public int SelectItemNameTop
        {
            get { return m_iSelectItemNameTop; }
        }

        int m_iSelectItemNameCnt = 0;
        public int SelectItemNameCnt
        {
            get { return m_iSelectItemNameCnt; }
        }

        /// <summary>
        /// Sum of RecipeItemCount over the models loaded by ReadVcProFile; the device-list
        /// constructor leaves it at 0.
        /// </summary>
        int m_iRecipItemCount = 0;
        public int RecipeItemCount
        {
            get { return m_iRecipItemCount; }
            set { m_iRecipItemCount = value; }
        }

        /// <summary>
        /// Maps a model type id to a controller profile file name under config\Controller. A lookup
        /// with an id missing from the catalog throws KeyNotFoundException, which the callers
        /// catch.
        /// </summary>
        Dictionary<int, string> m_dicCntFileName = new Dictionary<int, string>();

        public Dictionary<int, string> DicCntFileName
        {
            get { return m_dicCntFileName; }
        }

        /// <summary>
        /// Display names of protocol ids 0, 1 and 2, taken from the catalog's Protocol elements.
        /// </summary>
        string m_strProtocolName0LORBEDEX = null;
        string m_strProtocolName1MOD = null;
        string m_strProtocolName2MODTCP = null;

        /// <summary>
        /// Folder of the executing assembly; the catalog and the controller profiles are read from
        /// its config\Controller subfolder.
        /// </summary>
        string m_dllPath = null;

        /// <summary>
        /// Running counter passed through every AddDevice call, so numbering carries on from one
        /// model to the next rather than restarting per model.
        /// </summary>
        int m_iOrderNo = 0;

        /// <summary>
        /// Largest total channel count of any single model. It is the second dimension of vc.DispCh
        /// and vc.Data, and it is only ever raised.
        /// </summary>
        int m_iChMax = 0;
        public int ChMaxCount
        {
            get { return m_iChMax; }
        }

        /// <summary>
        /// Model items in the same order as they are written to vc.ItemName, appended by
        /// SetVcProfile.
        /// </summary>
        internal List<CVcModel.CVcItem> m_listVcItem = new List<CVcModel.CVcItem>();

        public List<CVcModel.CVcItem> ListVcItem
        {
            get { return m_listVcItem; }
        }

        /// <summary>
        /// The catalog must be read before the loop because each new type id is looked up in it.
        /// Example: devices with type ids 5, 7, 5 give two models, and the model for id 5 ends up
        /// holding two devices. If the lookup or the profile load fails, a message is shown and
        /// that device is skipped. A later device with the same id then tries to create the model
        /// again.
        /// </summary>
        public CVcFileIo(CVcConfig vcConfig, List<CDevInfo> listDevInfo)
        {
            // The assembly location gives m_dllPath, the base for every profile path below.
            System.IO.FileInfo f = new System.IO.FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            m_dllPath = f.DirectoryName;

            m_VcConfig = vcConfig;

            //機種コード対応プロファイルファイル名テーブル作成ここに入れる
            ReadCntProfileCatalog(m_dllPath);

            m_listVcModel = new List<CVcModel>();
            m_listVcSelectItem = new List<CVcSelectItem>();

            //機器情報プロファイルの数だけforする
            foreach (CDevInfo dev in listDevInfo)
            {

                //バーチャルコントローラの機種要素（セレクトコード）から含まれるかを検索する
                bool bFind = false;
                // Linear search; a device joins the first model whose TypeId equals its model id.
                foreach (CVcModel c in m_listVcModel)
                {
                    //既存バーチャコンの機種要素に指定のタイプIDがあった場合は、それに機器を追加
                    if (dev.m_iModelId == c.TypeId)
                    {
                        // AddDevice returns the next order number, which is stored back for the
                        // next device.
                        m_iOrderNo = c.AddDevice(dev, m_iOrderNo);
                        bFind = true;
                        break;
                    }
                }
                //なかった場合
                if (bFind == false)
                {
                    // The dictionary lookup throws for a type id missing from the catalog, and the
                    // CVcModel constructor can fail on the profile file; both land in the catch
                    // below.
                    try
                    {
                        //タイプIDに対応するコントローラファイル名を入手する
                        string cntFileName = m_dicCntFileName[dev.m_iModelId];
                        //新しいVC内機種要素に機器プロファイル参照しながらコントローラプロファイルを読み込み作成する
                        CVcModel newModel = new CVcModel(m_dllPath + "\\config\\Controller\\" + cntFileName, vcConfig.ProtocolId);
                        //アイテム定義パスと先頭IDによりアイテム表示ページ位置情報を作成する
                        newModel.CreateDefaultPageDefine(vcConfig.ProtocolId);
                        //タブタイトル文字列配列により、左右スキャン間隔タブのコント数を決定する
                        newModel.CreateDefaultTabChDefine();
                        //新しいモデル要素に機器要素を加える
                        m_iOrderNo = newModel.AddDevice(dev, m_iOrderNo);
                        // The model is added only after all of its setup steps succeeded, so a
                        // model that failed partway never enters the list.
                        m_listVcModel.Add(newModel);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("P20VcFileIo1.dll CVcFileIo() 新たな機種のコントローラ追加失敗" + ex.Message);
                    }
                }
            }
        }
        /// <summary>
        /// The lists must exist before ReadVcProFile runs, because it clears and refills them.
        /// m_VcConfig is created inside ReadVcProFile.
        /// </summary>
        public CVcFileIo(string strVcProfilePath)
        {
            System.IO.FileInfo f = new System.IO.FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            m_dllPath = f.DirectoryName;
            m_listVcModel = new List<CVcModel>();
            m_listVcSelectItem = new List<CVcSelectItem>();
            ReadVcProFile(strVcProfilePath);
        }
        //保存されていたバーチャコン構成情報をC1DLLの形式に変換して、コントローラへ送る
        public void SetVcProfile(CVC1 vc)
        {
            //コンフィグ設定
            m_VcConfig.SetVcConfig(vc);

            //表示アイテムテーブルの作成
            //アイテム表示ノードおよびノード数をカウント
            int iItemNodeNum = 0;
            // A first pass counts every node and the items held in end nodes, so the arrays can be
            // allocated before anything is filled. Only end nodes carry items.
            int iModelItemNum = 0;
            foreach (CVcModel model in m_listVcModel)
            {
                foreach (CVcModel.CVcItemNode node in model.ListVcItemNode)
                {
                    iItemNodeNum++;
                    //アイテムノードの末端ならばアイテム数を算出
                    if (node.IsItemEndNode == true)
                    {
                        iModelItemNum += node.m_listVcItem.Count;
                    }
                }
            }
            //アイテムノードを表示する
            vc.ItemNode = new CItemNode[iItemNodeNum];
            // ItemNodeNumMax and ItemNameNumMax hold last indices, not counts; with no nodes this
            // gives -1.
            vc.ItemNodeNumMax = iItemNodeNum - 1;

            // Example with 30 model items and 5 select items: the backup profile gets 35 slots,
            // SpcUse gets 830 and the other case gets 230. The select items go into the slots
            // right after the model items, so those extra slots must cover
            // m_listVcSelectItem.Count.
            if (VcName == CDefine.BACKUPWORKPROFILE)
            {
                // This profile name gets arrays sized to the model items plus the select items
                // appended below.
                vc.ItemName = new string[iModelItemNum + m_listVcSelectItem.Count];
                vc.IsItemNameOnline = new bool[iModelItemNum + m_listVcSelectItem.Count];
                vc.ModelNo = new int[iModelItemNum + m_listVcSelectItem.Count];
            }
            else if (VcConfig.SpcUse)
            {
                vc.ItemName = new string[iModelItemNum + 100 + 100 + 600];
                vc.IsItemNameOnline = new bool[iModelItemNum + 100 + 100 + 600];
                vc.ModelNo = new int[iModelItemNum + 100 + 100 + 600];
            }
            else
            {

                vc.ItemName = new string[iModelItemNum + 100 + 100];
                vc.IsItemNameOnline = new bool[iModelItemNum + 100 + 100];
                vc.ModelNo = new int[iModelItemNum + 100 + 100];
            }
            // ItemNameNumMax starts at the last model item index. The select-item loop raises it
            // by one per item, so it ends at the last filled slot.
            vc.ItemNameNumMax = iModelItemNum - 1;

            //アイテム名称一覧をC1DLLへ情報反映させるループ
            int iItemTop = 0;
            // iItemTop runs across all models, so each model's ItemTop is the global index of its
            // first item. iNodeNum fills vc.ItemNode in the same order as the counting pass.
            int iNodeNum = 0;
            for (int i = 0; i < m_listVcModel.Count; i++)
            {
                CVcModel model = m_listVcModel[i];
                CVC1.CModelInfo modelInfo = new CVC1.CModelInfo();
                modelInfo.ChCount = model.ModelChCount;

                // Channel numbering starts at 0 within every model.
                modelInfo.ChTop = 0;
                modelInfo.ItemTop = iItemTop;

                // Counts only this model's items, for modelInfo.ItemCount.
                int iItemCount = 0;
                for (int j = 0; j < model.ListVcItemNode.Count; j++)
                {
                    CVcModel.CVcItemNode vcItemNode = model.ListVcItemNode[j];
                    CItemNode C1Node = new CItemNode();
                    C1Node.ItemNodeName = vcItemNode.ItemNodeName;
                    C1Node.IsEditable = false;
                    C1Node.ItemNodeLevel = vcItemNode.ItemNodeLevel;
                    C1Node.IsItemEndNode = vcItemNode.IsItemEndNode;
                    // An end node points at a run of ItemNumLen names starting at ItemNumTop;
                    // other nodes get a length of 0.
                    if (vcItemNode.IsItemEndNode == true)
                    {
                        C1Node.ItemNumLen = vcItemNode.m_listVcItem.Count;
                        C1Node.ItemNumTop = iItemTop;
                        for (int k = 0; k < vcItemNode.m_listVcItem.Count; k++)
                        {
                            CVcModel.CVcItem vcItem = vcItemNode.m_listVcItem[k];

                            vc.ItemName[iItemTop] = vcItem.m_strName;
                            // Records the model's index in m_listVcModel so each item name can be
                            // traced back to its model.
                            vc.ModelNo[iItemTop] = i;
                            vc.IsItemNameOnline[iItemTop] = vcItem.m_bOnline;
                            m_listVcItem.Add(vcItem);
                            iItemTop++;
                            iItemCount++;
                        }
                    }
                    else
                    {
                        C1Node.ItemNumLen = 0;
                    }
                    vc.ItemNode[iNodeNum++] = C1Node;
                }
                modelInfo.ItemCount = iItemCount;
                vc.ModelInfo.Add(modelInfo);
            }

            //選択アイテムを表示アイテムテーブルに追加するループ
            m_iSelectItemNameTop = iItemTop;
            // Select items continue from iItemTop. GetModelNo gives -1 for a type id with no
            // model; the message is shown, but -1 is still stored as the model number.
            m_iSelectItemNameCnt = m_listVcSelectItem.Count;
            for (int i = 0; i < m_listVcSelectItem.Count; i++)
            {
                CVcSelectItem selItem = m_listVcSelectItem[i];
                vc.ItemName[iItemTop] = selItem.m_strName;
                int iModelNo = GetModelNo(selItem.TypeId);
                if (iModelNo < 0)
                    MessageBox.Show("CVcFileIo.SetVcProfile(CVC1 vc) ModelNoエラー");
                vc.ModelNo[iItemTop] = iModelNo;
                // Select items are marked online regardless of any model state.
                vc.IsItemNameOnline[iItemTop] = true;
                vc.ItemNameNumMax++;
                iItemTop++;
            }

            //それぞれのモデルの制御要素の設定
            vc.CType = new CCType[m_listVcModel.Count];
            // Each model's controller file fills the CCType at the same index. UpdateDispCh and
            // SetVcData read these objects, so this loop must run before them.
            for (int i = 0; i < m_listVcModel.Count; i++)
            {
                vc.CType[i] = new CCType();
                m_listVcModel[i].CntFile.SetVcProfile(vc.CType[i]);
            }

            //機種要素ごとにコントローラ表示を機種コントローラ合計チャンネル数にするとき
            vc.DispChNumMax = new int[m_listVcModel.Count];
            // A model's channel count is the sum of its devices' channel counts. Example: devices
            // with 4 and 8 channels give 12, so DispChNumMax is 11 and m_iChMax becomes at least
            // 12.
            for (int i = 0; i < m_listVcModel.Count; i++)
            {
                CVcModel model = m_listVcModel[i];
                int iChCountModel = 0;
                for (int j = 0; j < model.ListVcDevice.Count; j++)
                {
                    iChCountModel += model.ListVcDevice[j].m_iChannelCount;;
                }
                vc.DispChNumMax[i] = iChCountModel - 1;
                if (m_iChMax < iChCountModel)
                    m_iChMax = iChCountModel;
            }

            //表示チャンネルテーブルを追加する
            vc.DispCh = new CDispCh[m_listVcModel.Count, m_iChMax];
            // Runs only after vc.CType and the DispCh array exist. SetVcData also depends on
            // m_iChMax having been computed above.
            UpdateDispCh(vc);

            //コントローラデータテーブル(vc.Data[i,j])を作成する
            SetVcData(vc);
        }
        /// <summary>
        /// Returns the index of the first model with this type id, or -1 if none.
        /// </summary>
        private int GetModelNo(int iTypeId)
        {
            for (int i = 0; i < m_listVcModel.Count; i++)
            {
                if (m_listVcModel[i].TypeId == iTypeId)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Same search as GetModelNo, but returns the model itself or null.
        /// </summary>
        private CVcModel GetModelObject(int iTypeId)
        {
            foreach (CVcModel model in m_listVcModel)
            {
                if (model.TypeId == iTypeId)
                {
                    return model;
                }
            }
            return null;
        }
        /// <summary>
        /// Fills row i of vc.DispCh with every channel of every device of model i, in device order.
        /// iTotalCh is the column, so columns past the model's total channel count stay null.
        /// </summary>
        public void UpdateDispCh(CVC1 vc)
        {
            //モデルごとにコントローラ／表示チャンネルテーブルを作成するループ
            for (int i = 0; i < m_listVcModel.Count; i++)
            {
                CVcModel model = m_listVcModel[i];
                int iTotalCh = 0;

                //機種要素内に含まれる機器要素ごとにコントローラチャンネルテーブルに、
                //機器要素が持つチャンネル数分の表示チャンネルテーブルを作るループ
                for (int j = 0; j < model.ListVcDevice.Count; j++)
                {
                    CVcModel.CDevice dev = model.ListVcDevice[j];
                    for (int k = 0; k < dev.m_listVcChItem.Count; k++)
                    {
                        CVcModel.CChItem ch = dev.m_listVcChItem[k];
                        CDispCh item = new CDispCh();
                        item.DispChName = ch.m_strChName;
                        int iAdd;
                        // TryParse leaves iAdd at 0 when the device address is not a number.
                        Int32.TryParse(dev.AddressString, out iAdd);
                        item.ControllerAddress = iAdd;
                        item.ControllerCh = ch.m_iCntCh;
                        item.ControllerTypeId = model.TypeId;
                        // The channel shares the CCType object created for its model in
                        // SetVcProfile.
                        item.CType = vc.CType[i];
                        item.DispChName = ch.m_strChName;
                        vc.DispCh[i, iTotalCh++] = item;
                    }
                }
            }
        }
        /// <summary>
        /// Copies configuration values back from the CVC1 object into m_VcConfig.
        /// </summary>
        public void GetVcConfig(CVC1 vc)
        {
            m_VcConfig.GetVcConfig(vc);
        }
        /// <summary>
        /// Rows match the item-name sizing in SetVcProfile: the backup profile gets exactly the
        /// filled rows, and the other cases keep 800 or 200 spare rows. Columns are m_iChMax.
        /// </summary>
        private void SetVcData(CVC1 vc)
        {
            if (VcName == CDefine.BACKUPWORKPROFILE)
            {
                vc.Data = new CData[vc.ItemNameNumMax + 1, m_iChMax];
            }
            else if (VcConfig.SpcUse)
            {
                vc.Data = new CData[vc.ItemNameNumMax + 1 + 100 + 100 + 600, m_iChMax];
            }
            else
            {
                vc.Data = new CData[vc.ItemNameNumMax + 1 + 100 + 100, m_iChMax];
            }
            // iModelNum indexes vc.CType, iItemNum is the Data row, and iCh is the column within
            // that row.
            int iModelNum = 0;
            int iItemNum = 0;
            int iCh = 0;

            foreach (CVcModel model in m_listVcModel)
            {
                foreach (CVcModel.CVcItemNode vcItemNode in model.ListVcItemNode)
                {
                    if (vcItemNode.IsItemEndNode)
                    {
                        foreach (CVcModel.CVcItem vcItem in vcItemNode.m_listVcItem)
                        {
                            // The column restarts at 0 for each item row.
                            iCh = 0;
                            // Looks up the item's id in this model's controller file; the result
                            // is -1 when the item has no controller item.
                            int iItemNo = this.GetItemNo(vcItem.m_strId, model);
                            // Model items fill only ModelChCount columns; the rest of the row up
                            // to m_iChMax stays null.
                            for (int iModelCh = 0; iModelCh < model.ModelChCount; iModelCh++)
                            {
                                //データテーブルをアイテム、チャンネルごとに上のアイテム情報から作る
                                CData cdata = new CData();
                                SetCData(cdata, vcItem, iItemNo, model, iModelCh, false);
                                vc.Data[iItemNum, iCh] = cdata;
                                iCh++;
                            }
                            if (iItemNo >= 0)
                            {
                                // DispItemNum maps a controller item number back to its Data row.
                                // If two items share an id, the later row wins.
                                vc.CType[iModelNum].DispItemNum[iItemNo] = iItemNum;
                            }
                            iItemNum++;
                        }
                    }
                }
                iModelNum++;
            }
            foreach (CVcSelectItem selItem in m_listVcSelectItem)
            {
                // FindIndex returns -1 when no model matches. Such a row gets disabled cells with
                // no controller item.
                int iModelNo = m_listVcModel.FindIndex(model => model.TypeId == selItem.TypeId);
                // A select item's id is looked up in the controller file of its own model.
                int iItemNo = iModelNo < 0 ? -1 : GetItemNo(selItem.m_strId, m_listVcModel[iModelNo]);
                iCh = 0;
                // Unlike model items, select-item rows fill every column up to m_iChMax.
                for (int iChNum = 0; iChNum < m_iChMax; iChNum++)
                {
                    CData cdata = new CData();
                    SetCData(cdata, selItem, iItemNo, iModelNo < 0 ? null : m_listVcModel[iModelNo], iChNum, false);
                    vc.Data[iItemNum, iCh] = cdata;
                    iCh++;
                }
                if (iItemNo >= 0)
                {
                    // Lets the controller item find this select row too, overwriting any model row
                    // stored for the same number.
                    vc.CType[iModelNo].DispItemNum[iItemNo] = iItemNum;
                }
                iItemNum++;
            }
        }
        /// <summary>
        /// The ids "--", "FFFF" and "ffff" mean no controller item. Any other id missing from the
        /// controller's id table makes the lookup throw, which the bare catch turns into -1.
        /// </summary>
        public int GetItemNo(string strId, CVcModel model)
        {
            int iItemNo = -1;
            if (strId == "--" || strId == "FFFF" || strId == "ffff")
                return -1;
            try
            {
                iItemNo = model.CntFile.m_dicIdNum[strId];
            }
            catch
            {
                iItemNo = -1;
            }
            return iItemNo;
        }
        /// <summary>
        /// With a valid item number, the cell takes its attributes from the controller item. A
        /// negative number gives a disabled, read-only cell with no controller item; its
        /// DecimalPoint, DispInfo and CycleGroupNum are left as they were.
        /// </summary>
        public void SetCData(CData cdata, CVcModel.CVcItem vcItem, int iItemNo, CVcModel model, int iCh, bool bDefault)
        {
            if (iItemNo >= 0)
            {
                cdata.ControllerItemNum = iItemNo;
                CCntItem cntItem = model.CntFile.m_ListCntItem[iItemNo];
                cdata.CycleGroupNum = 0;
                // A channel beyond the item's decimal-point list gets 0. A stored -1 defers to the
                // controller item; any other stored value is used as is.
                if (vcItem.m_listDecimalPoint.Count > iCh)
                {
                    if(vcItem.m_listDecimalPoint[iCh]== -1)
                    {
                        //アイテムごとの小数点位置の設定
                        if (cntItem.m_bIsDecPointIndirect)
                        {
                            //Indirectのとき
                            int iDecPointItemNo = -1;
                            // In the indirect case, the decimal point comes from another item,
                            // whose id is m_iDecimalPoint written as four uppercase hex digits
                            // (0x12 becomes "0012"). If that id resolves to item 37, DecimalPoint
                            // becomes 10037; an unknown id gives 0.
                            string strId = cntItem.m_iDecimalPoint.ToString("X4");
                            //机器型号对应，按机身型号来查找ID号对应的ItemNo
                            iDecPointItemNo = GetItemNo(strId, model);
                            if (iDecPointItemNo >= 0)
                            {
                                cdata.DecimalPoint = 10000 + iDecPointItemNo;
                            }
                            else
                                cdata.DecimalPoint = 0;
                        }
                        else
                        {
                            //Directのとき
                            cdata.DecimalPoint = cntItem.m_iDecimalPoint;
                        }
                    }
                    else
                    {
                         cdata.DecimalPoint = vcItem.m_listDecimalPoint[iCh];
                    }
                }
                else
                {
                    cdata.DecimalPoint = 0;
                }
                cdata.DispInfo1 = cntItem.m_iStrDispInfo1;
                cdata.DispInfo2 = cntItem.m_iStrDispInfo2;
                cdata.IsEnable = cntItem.m_bIsEnable;
                cdata.IsWrite = cntItem.m_bIsWrite;
                cdata.LoggerPenDefault = cntItem.LoggerPenDefault;
                // Every call in this file passes false, so cells start with an empty string.
                if (bDefault)
                    cdata.Str = cntItem.m_strDefaultValue;
                else
                    cdata.Str = ""; //後でデバイスの情報を加工して表示する場合に。
            }
            else
            {
                cdata.ControllerItemNum = -1;
                cdata.IsEnable = false;
                cdata.IsWrite = false;
                // Stored as the lower-case text "false".
                cdata.LoggerPenDefault = false.ToString().ToLower();
                cdata.ProcAttrib = 0;
                cdata.Str = "";
            }
        }
        /// <summary>
        /// Writes the declaration and the VirtualControllerProfile root, then the configuration, a
        /// ModelRoot holding each model and a SelectRoot holding each select item. ReadVcProFile
        /// reads back the same ModelRoot/Model and SelectRoot paths.
        /// </summary>
        public bool WriteVcProFile(string vcFilePath)
        {
            XmlDocument doc = new XmlDocument();
            //XML宣言の追加
            XmlDeclaration decl = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(decl);

            //ルート要素の追加
            XmlElement root = doc.CreateElement("VirtualControllerProfile");
            doc.AppendChild(root);

            //Configuration要素の追加
            m_VcConfig.WriteVcProfile(doc, root);

            //ModelRoot 要素の追加
            XmlElement modelRoot = doc.CreateElement("ModelRoot");
            root.AppendChild(modelRoot);

            //Model ノードの追加
            foreach (CVcModel model in m_listVcModel)
            {
                //Model 要素にModelInfo要素とItemRoot要素を加える
                model.WriteVcProfile(doc, modelRoot);
            }

            //SelectRoot 要素の追加
            XmlElement selectRoot = doc.CreateElement("SelectRoot");
            root.AppendChild(selectRoot);

            //ItemインスタンスごとにSelectItem要素
            foreach (CVcSelectItem selItem in m_listVcSelectItem)
            {
                selItem.WriteVcProfile(doc, selectRoot);
            }
            // A failed save returns false, so callers can tell whether the file was written.
            try
            {
                //保存 
                doc.Save(vcFilePath);
            }
            catch
            {
                // Any exception from Save, such as a bad path or a denied write, ends in false.
                return false;
            }

            return true;
        }
        /// <summary>
        /// A load failure only shows a message; reading then goes on with the empty document. The
        /// configuration must be read before the catalog, because the catalog file name comes from
        /// its Locate value. Errors are shown in message boxes, and the method returns true in
        /// every case.
        /// </summary>
        private bool ReadVcProFile(string vcFilePath)
        {
            string strXmlPath = "";
            //ファイル読み込み
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(vcFilePath);
            }
            catch (Exception ex)
            {
                MessageBox.Show("P20VcFileIo1.dll ReadVcProFile() " + ex.Message);
            }
            m_VcConfig = new CVcConfig();
            m_VcConfig.ReadVcProfile(doc);
            //機種コード対応プロファイルファイル名テーブル作成ここに入れる
            ReadCntProfileCatalog(m_dllPath);
            try
            {
                // Clearing the list and resetting the counters makes a reload replace the earlier
                // state instead of adding to it.
                m_listVcModel.Clear();
                m_iOrderNo = 0;
                m_iRecipItemCount = 0;

                strXmlPath = "VirtualControllerProfile/ModelRoot/Model";
                XmlNodeList Nodes = doc.SelectNodes(strXmlPath);
                foreach (XmlNode node in Nodes)
                {
                    XmlAttributeCollection coll = node.Attributes;
                    strXmlPath = "TypeId";
                    int iTypeId;
                    // A Model element without a TypeId attribute throws here. Like a type id
                    // missing from the catalog on the next line, it ends the loop in the catch
                    // below, and only the models read before it are kept.
                    Int32.TryParse(coll.GetNamedItem(strXmlPath).Value, out iTypeId);
                    string cntFileName = m_dicCntFileName[iTypeId];

                    // Model 要素（VC機種情報）をVC選択された通信プロトコルとVCプロファイルファイルから作成
                    CVcModel m = new CVcModel(m_dllPath + "\\config\\Controller\\" + cntFileName, m_VcConfig.ProtocolId);
                    //Model 要素にModelInfo要素とItemRoot要素を加え、Device要素をプロファイルから作成
                    m.ReadVcProfile(doc, node);
                    // Recipe items are summed over all the models read.
                    m_iRecipItemCount += m.RecipeItemCount;
                    m_listVcModel.Add(m);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("P20VcFileIo1.dll CVcFileIo.ReadVcProFile() : " + strXmlPath + " : " + ex.Message);
            }

            try
            {
                // A missing SelectRoot throws on ChildNodes and leaves the list empty. Only items
                // whose ReadVcProfile returns true are kept, each with m_bEnable already set to
                // true.
                m_listVcSelectItem.Clear();
                strXmlPath = "VirtualControllerProfile/SelectRoot";
                foreach (XmlNode n0 in doc.SelectSingleNode(strXmlPath).ChildNodes)
                {
                    CVcSelectItem vcSelItem = new CVcSelectItem();
                    vcSelItem.m_bEnable = true;
                    if (vcSelItem.ReadVcProfile(n0, vcSelItem))
                        m_listVcSelectItem.Add(vcSelItem);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("P20VcFileIo1.dll CVcFileIo.ReadVcProFile() : " + strXmlPath + " : " + ex.Message);
            }
            return true;
        }

        /// <summary>
        /// Reads P0702N1Catalog followed by the configured locale and .xml from config\Controller,
        /// so m_VcConfig must be set first. If the file fails to load, a message is shown and the
        /// dictionary keeps its earlier entries. strXmlPath tracks the current attribute so the
        /// error message can name it.
        /// </summary>
        internal void ReadCntProfileCatalog(string strDllPath)
        {
            string strXmlPath = "";
            //コントローラプロファイルカタログファイルを選択できるすべてのロケールファイル
            string strCatalogFileName = string.Format("P0702N1Catalog{0}.xml", m_VcConfig.Locate);
            string strCatPathFileName = strDllPath + "\\config\\Controller\\" + strCatalogFileName;

            Int32 iTypeCode;
            string strDispName;

            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(strCatPathFileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show("P20VcFileIo1.dll CVcFileIo.ReadCntProfileCatalog() " + ex.Message);
                return;
            }

            try
            {
                m_dicCntFileName.Clear();
                strXmlPath = "/ControllerProfileCatalog";
                XmlAttribute attr;
                foreach (XmlNode Node in doc.SelectSingleNode(strXmlPath).ChildNodes)
                {
                    //ProfileName要素に機種コードとプロファイルファイル名を記録
                    if (Node.Name == "Controller")
                    {
                        XmlAttributeCollection Attributes = Node.Attributes;
                        strXmlPath = "TypeId";
                        attr = (XmlAttribute)Attributes.GetNamedItem(strXmlPath);
                        // A TypeId that is not numeric parses to 0.
                        Int32.TryParse(attr.Value, out iTypeCode);
                        strXmlPath = "ProfileName";
                        attr = (XmlAttribute)Attributes.GetNamedItem(strXmlPath);
                        // Add throws on a duplicate TypeId; the catch then stops reading the rest
                        // of the catalog, keeping the entries added so far.
                        m_dicCntFileName.Add(iTypeCode, attr.Value);
                    }
                    //通信プロトコルにより機器型式に対応
                    if (Node.Name == "Protocol")
                    {
                        strXmlPath = "ProtocolId";
                        Int32.TryParse(((XmlElement)Node).GetAttribute(strXmlPath), out iTypeCode);
                        strXmlPath = "DispName";
                        strDispName = ((XmlElement)Node).GetAttribute(strXmlPath);
                        //コントローラでは0、1、2、のみ使用
                        switch (iTypeCode)
                        {
                            case 0: m_strProtocolName0LORBEDEX = strDispName; break;
                            case 1: m_strProtocolName1MOD = strDispName; break;
                            case 2: m_strProtocolName2MODTCP = strDispName; break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("P20VcFileIo1.dll CVcFileIo.ReadCntProfileCatalog() : " + strXmlPath + " : " + ex.Message);
            }
        }
    }
}
