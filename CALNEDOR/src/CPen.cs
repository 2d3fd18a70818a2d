/*
 * Carries the settings of one pen as eleven mutable fields behind plain get/set properties with no
 * validation. DeepCopy copies every field into an existing object.
 * COperationSetting.UpdateIsDisplayEnable rewrites IsDisplayEnable on pens whose ItemNum is the
 * area low or area high item.
 */
using System.Drawing;

using P03VC1;


namespace CALNEDOR
{
    public class CPen
    {
        public const int AXIS_NUM_1 = 1;
        public const int AXIS_NUM_2 = 2;
        public const int AXIS_NUM_MAX = 1;

        private int m_ItemNum;
        private int m_ChNum;
        private int m_PenNum;
        private bool m_IsGraphEnable;
        private int m_GraphNum;
        private Color m_PlotColor;
        private int m_LineWidth;
        private int m_AxisNum;
        private bool m_IsDisplayEnable;
        private bool m_IsLogEnable;
        private bool m_IsAutoColor;

        /// <summary>
        /// Defaults: channel 1, the first axis, graph, display and auto color on, logging off, line
        /// width 1, and PlotColor as the default Color struct, which equals Color.Empty.
        /// </summary>
        public CPen()
        {
            m_ItemNum = 0;
            m_ChNum = 1;
            m_PenNum = 0;
            m_IsGraphEnable = true;
            m_GraphNum = 0;
            m_PlotColor = new Color();
            m_LineWidth = 1;
            m_AxisNum = AXIS_NUM_1; // 左右二つの座標軸が有り、どちらを使用しているか
            m_IsDisplayEnable = true;
            m_IsLogEnable = false;
            m_IsAutoColor = true;
        }




        public int ItemNum
        {
            get { return m_ItemNum; }
            set { m_ItemNum = value; }
        }

        public int ChNum
        {
            get { return m_ChNum; }
            set { m_ChNum = value; }
        }

        public int PenNum
        {
            get { return m_PenNum; }
            set { m_PenNum = value; }
        }

        public bool IsGraphEnable
        {
            get { return m_IsGraphEnable; }
            set { m_IsGraphEnable = value; }
        }

        public int GraphNum
        {
            get { return m_GraphNum; }
            set { m_GraphNum = value; }
        }

        public Color PlotColor
        {
            get { return m_PlotColor; }
            set { m_PlotColor = value; }
        }

        public int LineWidth
        {
            get { return m_LineWidth; }
            set { m_LineWidth = value; }
        }

        public int AxisNum
        {
            get { return m_AxisNum; }
            set { m_AxisNum = value; }
        }

        public bool IsDisplayEnable
        {
            get { return m_IsDisplayEnable; }
            set { m_IsDisplayEnable = value; }
        }

        public bool IsLogEnable
        {
            get { return m_IsLogEnable; }
            set { m_IsLogEnable = value; }
        }

        public bool IsAutoColor
        {
            get { return m_IsAutoColor; }
            set { m_IsAutoColor = value; }
        }

        /// <summary>
        /// Copies field by field into an existing dst instead of creating a new pen. Color is a
        /// struct, so the copy shares no state with src. Both arguments must be non-null, since a
        /// null one throws NullReferenceException.
        /// </summary>
        public static void DeepCopy(CPen dst, CPen src)
        {
            dst.ItemNum = src.ItemNum;
            dst.ChNum = src.ChNum;
            dst.PenNum = src.PenNum;
            dst.IsGraphEnable = src.IsGraphEnable;
            dst.GraphNum = src.GraphNum;
            dst.PlotColor = src.PlotColor;
            dst.LineWidth = src.LineWidth;
            dst.AxisNum = src.AxisNum;
            dst.IsDisplayEnable = src.IsDisplayEnable;
            dst.IsLogEnable = src.IsLogEnable;
            dst.IsAutoColor = src.IsAutoColor;
        }
    }
}
