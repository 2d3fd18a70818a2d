/*
 * Writes one recipe entry as an Item element under a given parent, with its settings on an ItemAtr
 * child and the model type on an ItemModel child.
 */
using System.Xml;

namespace P20VcFileIo1
{
    internal class CVcRecipe
    {
        internal string m_strName = "";
        internal string m_strId = "";
        internal bool m_bEnable;
        internal int m_iUserLevel;
        internal int m_iProcAttrib;
        internal int m_iDecimalPoint = -1;  //-1 : 유효값 아님.
        internal bool m_bOnline;
        internal string m_strTypeName;
        internal int m_iTypeId;

        /// <summary>
        /// P_VC.xml Recipe Write
        /// </summary>
        internal bool WriteVcProfile(XmlDocument xmlDoc, XmlElement parentElem)
        {
            XmlElement item = xmlDoc.CreateElement("Item");
            item.SetAttribute("Name", this.m_strName);
            item.SetAttribute("Id", this.m_strId);
            if (m_bEnable) item.SetAttribute("IsEnable", "true");
            else item.SetAttribute("IsEnable", "false");

            XmlElement child1 = xmlDoc.CreateElement("ItemAtr");
            child1.SetAttribute("UserLevel", m_iUserLevel.ToString());
            child1.SetAttribute("ProcAttrib", m_iProcAttrib.ToString());
            // DecimalPoint is written only for values of 0 or more; IsOnline is set on the Item
            // element itself, not on ItemAtr as CVcModel does for page items.
            if (this.m_iDecimalPoint >= 0) child1.SetAttribute("DecimalPoint", this.m_iDecimalPoint.ToString());
            if (m_bOnline) item.SetAttribute("IsOnline", "true");
            else item.SetAttribute("IsOnline", "false");
            item.AppendChild(child1);

            // The model type name and id are written with every recipe entry in ItemModel.
            XmlElement child2 = xmlDoc.CreateElement("ItemModel");
            child2.SetAttribute("TypeName", this.m_strTypeName);
            child2.SetAttribute("TypeId", this.m_iTypeId.ToString());
            item.AppendChild(child2);
            parentElem.AppendChild(item);
            return true;
        }
    }
}
