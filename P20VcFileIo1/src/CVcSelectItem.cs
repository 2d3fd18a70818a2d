/*
 * Holds one SelectItem entry: it inherits the item fields of CVcModel.CVcItem and adds a type
 * name, type id and channel count. ReadVcProfile parses an XML Item element, with ItemAtr and
 * ItemModel children, into a CVcSelectItem passed as an argument, not into the instance it is
 * called on. WriteVcProfile emits the same layout from this instance's own fields. The channel
 * count is never read from or written to XML; it changes only through its property or CopyObject.
 * The copy constructor carries over only the inherited fields, while CopyObject copies every
 * field.
 */
using System;
using System.Xml;

using P03VC1;
using P20VcFileIo1;


namespace P20VcFileIo1
{
    /// <summary>
    /// SelectItem設定ファイルから取得した情報と、データモデルから取得した情報を格納する
    /// </summary>
    public class CVcSelectItem : CVcModel.CVcItem
    {
        /// <summary>
        /// These three fields are declared here, not in the base class, so only CopyObject and the
        /// properties below reach all of them.
        /// </summary>
        string m_strTypeName;  // データモデルから取得
        int m_iTypeId;         // データモデルから取得
        int m_iChCount;        // データモデルから取得

        //SelectItem設定データ

        public string TypeName
        {
            get { return m_strTypeName; }
            set { m_strTypeName = value; }
        }
        public int TypeId
        {
            get { return m_iTypeId; }
            set { m_iTypeId = value; }
        }
        public int ChCount
        {
            get { return m_iChCount; }
            set { m_iChCount = value; }
        }
        public string strName
        {
            get { return m_strName; }
            set { m_strName = value; }
        }
        public string strId
        {
            get { return m_strId; }
            set { m_strId = value; }
        }

        public bool IsEnable
        {
            get { return m_bEnable; }
            set { m_bEnable = value; }
        }
        public bool IsOnline
        {
            get { return m_bOnline; }
            set { m_bOnline = value; }
        }
        /// <summary>
        /// コンストラクタ。
        /// </summary>
       public CVcSelectItem()
        {
        }

        /// <summary>
        /// SelectItem定義ファイルから切り出したCVcItemベースのコピーコンストラクタ。
        /// </summary>
        /// <param name="vcItem"></param>
        public CVcSelectItem(CVcModel.CVcItem vcItem)
        {
            // Only inherited fields are taken, so TypeName stays null and TypeId and ChCount stay
            // 0 until set separately.
            m_strName = vcItem.m_strName;
            m_strId = vcItem.m_strId;
            m_bEnable = vcItem.m_bEnable;
            m_iReadOnlyLevel = vcItem.m_iReadOnlyLevel;
            m_bRecipeTarget = vcItem.m_bRecipeTarget;
            m_bLoggerTarget = vcItem.m_bLoggerTarget;

            // Decimal points are copied value by value into this item's list, so later changes to
            // vcItem's list are not seen here.
            foreach (int ss in vcItem.m_listDecimalPoint)
            {
                m_listDecimalPoint.Add(ss);
            }
            m_bOnline = vcItem.m_bOnline;
        }


        /// <summary>
        /// 完全コピー。変数の値転送。
        /// </summary>
        /// <param name="selItem"></param>
        public void CopyObject(CVcSelectItem selItem)
        {
            m_bEnable = selItem.m_bEnable;
            m_bLoggerTarget = selItem.m_bLoggerTarget;
            m_bOnline = selItem.m_bOnline;
            m_bRecipeTarget = selItem.m_bRecipeTarget;
            m_iChCount = selItem.m_iChCount;
            m_iReadOnlyLevel = selItem.m_iReadOnlyLevel;
            m_iTypeId = selItem.m_iTypeId;
            // Clearing first makes the list equal to the source instead of appending to it. If
            // selItem is this same object, Clear also empties the source, and the list ends up
            // empty.
            m_listDecimalPoint.Clear();
            foreach (int ii in selItem.m_listDecimalPoint)
            {
                m_listDecimalPoint.Add(ii);
            }
            m_strId = selItem.m_strId;
            m_strName = selItem.m_strName;
            m_strTypeName = selItem.m_strTypeName;

        }


        /// <summary>
        /// 仮想コントローラSelectItem設定ファイルからの読み込み
        /// 仮想コントローラのチャンネル数等はファイルから読まない。
        /// </summary>
        /// <param name="itemNode"></param>
        /// <returns></returns>
        internal bool ReadVcProfile(XmlNode itemNode, CVcSelectItem VSItem)
        {
            // str always holds the attribute being read, so the catch message names the attribute
            // that failed.
            String str = "";

            XmlAttribute xmlAtt;

            // A missing attribute makes GetNamedItem return null, and the following .Value throws.
            // Fields assigned before that point keep their new values, and later ones are left
            // unchanged.
            try
            {
                //CVcItem
                if (itemNode.Name == "Item")
                {
                    XmlAttributeCollection attCol = itemNode.Attributes;
                    //Itemのアトリビュート

                    //Name
                    str = "Name";
                    xmlAtt = (XmlAttribute)attCol.GetNamedItem(str);
                    VSItem.m_strName = xmlAtt.Value;

                    //Id
                    str = "Id";
                    xmlAtt = (XmlAttribute)attCol.GetNamedItem(str);
                    VSItem.m_strId = xmlAtt.Value;

                    //Enable
                    str = "IsEnable";
                    xmlAtt = (XmlAttribute)attCol.GetNamedItem(str);
                    // The match ignores case through ToLower: "TRUE" gives true, but any other
                    // text such as "1" or "yes" gives false.
                    if (xmlAtt.Value.ToLower() == "true")
                    {
                        VSItem.m_bEnable = true;
                    }
                    else
                    {
                        VSItem.m_bEnable = false;
                    }

                    //アイテムのアトリビュート
                    foreach (XmlNode innerNode in itemNode.ChildNodes)
                    {
                        if (innerNode.Name == "ItemAtr")
                        {

                            XmlAttributeCollection innerAttr = innerNode.Attributes;

                            //ReadOnlyLevel
                            str = "ReadOnlyLevel";
                            xmlAtt = (XmlAttribute)innerAttr.GetNamedItem(str);
                            // TryParse writes 0 on failure without throwing, so "abc" sets the
                            // read-only level to 0.
                            Int32.TryParse(xmlAtt.Value, out VSItem.m_iReadOnlyLevel);

                            //RecipeTarget
                            str = "RecipeTarget";
                            xmlAtt = (XmlAttribute)innerAttr.GetNamedItem(str);
                            if (xmlAtt.Value.ToLower() == "true")
                            {
                                VSItem.m_bRecipeTarget = true;
                            }
                            else
                            {
                                VSItem.m_bRecipeTarget = false;
                            }

                            //LoggerTarget
                            str = "LoggerTarget";
                            xmlAtt = (XmlAttribute)innerAttr.GetNamedItem(str);
                            if (xmlAtt.Value.ToLower() == "true")
                            {
                                VSItem.m_bLoggerTarget = true;
                            }
                            else
                            {
                                VSItem.m_bLoggerTarget = false;
                            }

                            //DecimalPoint
                            str = "DecimalPoint";
                            xmlAtt = (XmlAttribute)innerAttr.GetNamedItem(str);
                            // The CSV text is handed to the base class's static helper, which
                            // works on VSItem's existing decimal-point list.
                            CVcModel.CVcItem.DecimalPointCSV2List(xmlAtt.Value, VSItem.m_listDecimalPoint);

                            //IsOnline
                            str = "IsOnline";
                            xmlAtt = (XmlAttribute)innerAttr.GetNamedItem(str);
                            if (xmlAtt.Value.ToLower() == "true")
                            {
                                VSItem.m_bOnline = true;
                            }
                            else
                            {
                                VSItem.m_bOnline = false;
                            }

                        }

                        //モデルのアトリビュート
                        if (innerNode.Name == "ItemModel")
                        {

                            XmlAttributeCollection innerAttr = innerNode.Attributes;

                            str = "TypeName";
                            xmlAtt = (XmlAttribute)innerAttr.GetNamedItem(str);
                            VSItem.m_strTypeName = xmlAtt.Value;

                            str = "TypeId";
                            xmlAtt = (XmlAttribute)innerAttr.GetNamedItem(str);
                            // As with ReadOnlyLevel, a non-numeric TypeId becomes 0.
                            Int32.TryParse(xmlAtt.Value, out VSItem.m_iTypeId);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The error is only shown in a message box and not rethrown, so a partly filled
                // VSItem is returned to the caller as a success.
                System.Windows.Forms.MessageBox.Show("P20VcFileIo1.dll CVcSelectItem.ReadVcProFile() : " +
                        str + " : " + e.Message);
            }

            // This returns true on every path, so the return value cannot signal a failure.
            return true;
        }

        /// <summary>
        /// 仮想コントローラSelectItem設定ファイルへの書き込み
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="parentElem"></param>
        /// <returns></returns>
        internal bool WriteVcProfile(XmlDocument xmlDoc, XmlElement parentElem)
        {
            // <Item>
            XmlElement itemElem = xmlDoc.CreateElement("Item");

            // Name
            itemElem.SetAttribute("Name", m_strName);

            // Id
            itemElem.SetAttribute("Id", m_strId);

            // Enable
            if (m_bEnable)
            {
                // Booleans are written as lowercase "true"/"false", which ReadVcProfile matches
                // after ToLower.
                itemElem.SetAttribute("IsEnable", "true");
            }
            else
            {
                itemElem.SetAttribute("IsEnable", "false");
            }

            // ItemAtr
            XmlElement itemAtrElem = xmlDoc.CreateElement("ItemAtr");

            // ReadOnlyLevel
            itemAtrElem.SetAttribute("ReadOnlyLevel", m_iReadOnlyLevel.ToString());

            // RecipeTarget
            if (m_bRecipeTarget)
            {
                itemAtrElem.SetAttribute("RecipeTarget", "true");
            }
            else
            {
                itemAtrElem.SetAttribute("RecipeTarget", "false");
            }

            // LoggerTarget
            if (m_bLoggerTarget)
            {
                itemAtrElem.SetAttribute("LoggerTarget", "true");
            }
            else
            {
                itemAtrElem.SetAttribute("LoggerTarget", "false");
            }

            // Decimalpoint
            string strdp = DecimalPointList2CSV(m_listDecimalPoint);
            // The inherited helper turns the decimal-point list into the text stored in the
            // DecimalPoint attribute.
            itemAtrElem.SetAttribute("DecimalPoint", strdp);

            // IsOnline
            if (m_bOnline)
            {
                itemAtrElem.SetAttribute("IsOnline", "true");
            }
            else
            {
                itemAtrElem.SetAttribute("IsOnline", "false");
            }

            // ItemAtr is attached before ItemModel is built. Since the reader matches children by
            // name, this order is not required for reading back.
            itemElem.AppendChild(itemAtrElem);

            //ItemModel
            XmlElement itemModelElem = xmlDoc.CreateElement("ItemModel");

            // TypeName
            itemModelElem.SetAttribute("TypeName", m_strTypeName);

            // TypeId
            itemModelElem.SetAttribute("TypeId", m_iTypeId.ToString());

            itemElem.AppendChild(itemModelElem);
            // Item is attached to the parent only once it is complete. parentElem must belong to
            // xmlDoc, because AppendChild rejects a node created by a different document.
            parentElem.AppendChild(itemElem);

            // Nothing here is caught, so exceptions from the XML calls reach the caller; otherwise
            // the result is always true.
            return true;
        }
    }
}
