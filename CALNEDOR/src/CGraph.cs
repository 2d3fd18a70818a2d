/*
 * Holds plain settings for a chart with a time-based X axis and two value axes, Y and Y2, each
 * with its own range and major-grid settings. The constructor fills in defaults, the properties
 * read and write the backing fields with no checks, and DeepCopy copies every setting from one
 * instance into another. Instances share no state, and the only order of calls needed is to
 * construct an instance before using it.
 */
namespace CALNEDOR
{
	public class CGraph
	{
		/// <summary>
		/// Mode values used by both the range-mode and the grid-mode fields of each axis. The
		/// constructor sets both Y modes and Y2RangeMode to MODE_1_AUTO, but sets
		/// Y2RangeMajorGridMode to MODE_0_NONE.
		/// </summary>
		public const int MODE_0_NONE = 0;
		public const int MODE_1_AUTO = 1;
		public const int MODE_2_FIX = 2;

		/// <summary>
		/// Unit for XRange. With the defaults (unit MINUTE and XRange 10), the X span reads as ten
		/// minutes.
		/// </summary>
		public const int X_RANGE_UNIT_0_SEC = 0;
		public const int X_RANGE_UNIT_1_MINUTE = 1;
		public const int X_RANGE_UNIT_2_HOUR = 2;
		public const int X_RANGE_UNIT_3_DAY = 3;

		/// <summary>
		/// Line-type values for the two major-grid line-type fields. Both axes default to
		/// LINE_TYPE_0_SOLID.
		/// </summary>
		public const int LINE_TYPE_0_SOLID = 0;
		public const int LINE_TYPE_1_DOT = 1;
		public const int LINE_TYPE_2_DASH = 2;

		public const int PEN_COUNT_LIM = 200;

		private int m_NumericAreaSize;
		private System.Drawing.Color m_AxisColor;
		private System.Drawing.Color m_BackColor;

		private bool m_IsNumericEnable;
		private int m_PenColorMode;

		private int m_XRangeUnit;
		private int m_XRange;

		/// <summary>
		/// YRangeLow and YRangeHigh default to 0.0 and 100.0. Nothing in this class keeps Low below
		/// High, so a reversed pair is stored as given.
		/// </summary>
		private int m_YRangeMode;
		private double m_YRangeLow;
		private double m_YRangeHigh;
		private int m_YRangeDP;

		private int m_YRangeMajorGridMode;
		private double m_YRangeMajorGridInterval;
		private int m_YRangeMajorGridLineType;

		/// <summary>
		/// The Y2 fields mirror the Y fields and have the same defaults, except for the grid mode.
		/// </summary>
		private int m_Y2RangeMode;
		private double m_Y2RangeLow;
		private double m_Y2RangeHigh;
		private int m_Y2RangeDP;

		private int m_Y2RangeMajorGridMode;
		private double m_Y2RangeMajorGridInterval;
		private int m_Y2RangeMajorGridLineType;

		private bool m_IsEnable;

		/// <summary>
		/// Sets every field to a default. IsEnable starts false, so a new instance stays disabled
		/// until a caller sets it.
		/// </summary>
		public CGraph()
		{
			m_NumericAreaSize = 270;
			m_AxisColor = System.Drawing.Color.Black;
			m_BackColor = System.Drawing.Color.White;

			m_IsNumericEnable = true;
			m_PenColorMode = 2;

			m_XRangeUnit = X_RANGE_UNIT_1_MINUTE;
			m_XRange = 10;

			m_YRangeMode = MODE_1_AUTO;
			m_YRangeLow = 0.0;
			m_YRangeHigh = 100.0;
			m_YRangeDP = 1;

			m_YRangeMajorGridMode = MODE_1_AUTO;
			m_YRangeMajorGridInterval = 10.0;
			m_YRangeMajorGridLineType = LINE_TYPE_0_SOLID;

			m_Y2RangeMode = MODE_1_AUTO;
			m_Y2RangeLow = 0.0;
			m_Y2RangeHigh = 100.0;
			m_Y2RangeDP = 1;

			m_Y2RangeMajorGridMode = MODE_0_NONE;
			m_Y2RangeMajorGridInterval = 10.0;
			m_Y2RangeMajorGridLineType = LINE_TYPE_0_SOLID;

			m_IsEnable = false;
		}

		/// <summary>
		/// Every setter stores its value unchanged, with no range check. For example, an XRangeUnit
		/// of 7 or a negative XRange is kept exactly as written.
		/// </summary>
		public int NumericAreaSize { get { return m_NumericAreaSize; } set { m_NumericAreaSize = value; } }

		public System.Drawing.Color AxisColor { get { return m_AxisColor; } set { m_AxisColor = value; } }
		public System.Drawing.Color BackColor { get { return m_BackColor; } set { m_BackColor = value; } }

		public bool IsNumericEnable { get { return m_IsNumericEnable; } set { m_IsNumericEnable = value; } }
		public int PenColorMode { get { return m_PenColorMode; } set { m_PenColorMode = value; } }

		public int XRangeUnit { get { return m_XRangeUnit; } set { m_XRangeUnit = value; } }
		public int XRange { get { return m_XRange; } set { m_XRange = value; } }

		public int YRangeMode { get { return m_YRangeMode; } set { m_YRangeMode = value; } }
		public double YRangeLow { get { return m_YRangeLow; } set { m_YRangeLow = value; } }
		public double YRangeHigh { get { return m_YRangeHigh; } set { m_YRangeHigh = value; } }
		public int YRangeDP { get { return m_YRangeDP; } set { m_YRangeDP = value; } }

		public int YRangeMajorGridMode { get { return m_YRangeMajorGridMode; } set { m_YRangeMajorGridMode = value; } }
		public double YRangeMajorGridInterval { get { return m_YRangeMajorGridInterval; } set { m_YRangeMajorGridInterval = value; } }
		public int YRangeMajorGridLineType { get { return m_YRangeMajorGridLineType; } set { m_YRangeMajorGridLineType = value; } }

		public int Y2RangeMode { get { return m_Y2RangeMode; } set { m_Y2RangeMode = value; } }
		public double Y2RangeLow { get { return m_Y2RangeLow; } set { m_Y2RangeLow = value; } }
		public double Y2RangeHigh { get { return m_Y2RangeHigh; } set { m_Y2RangeHigh = value; } }
		public int Y2RangeDP { get { return m_Y2RangeDP; } set { m_Y2RangeDP = value; } }

		public int Y2RangeMajorGridMode { get { return m_Y2RangeMajorGridMode; } set { m_Y2RangeMajorGridMode = value; } }
		public double Y2RangeMajorGridInterval { get { return m_Y2RangeMajorGridInterval; } set { m_Y2RangeMajorGridInterval = value; } }
		public int Y2RangeMajorGridLineType { get { return m_Y2RangeMajorGridLineType; } set { m_Y2RangeMajorGridLineType = value; } }

		public bool IsEnable { get { return m_IsEnable; } set { m_IsEnable = value; } }

		/// <summary>
		/// Copies all 22 settings from src into dst through the properties. Every field is an int,
		/// double, bool or Color struct, so after the call dst shares no state with src. A null
		/// argument throws NullReferenceException on the first access. Any field added to the class
		/// also needs a line here; otherwise a copy keeps dst's old value for that field.
		/// </summary>
		public static void DeepCopy(CGraph dst, CGraph src)
		{
			dst.NumericAreaSize = src.NumericAreaSize;
			dst.AxisColor = src.AxisColor;
			dst.BackColor = src.BackColor;

			dst.IsNumericEnable = src.IsNumericEnable;
			dst.PenColorMode = src.PenColorMode;

			dst.XRangeUnit = src.XRangeUnit;
			dst.XRange = src.XRange;

			dst.YRangeMode = src.YRangeMode;
			dst.YRangeLow = src.YRangeLow;
			dst.YRangeHigh = src.YRangeHigh;
			dst.YRangeDP = src.YRangeDP;

			dst.YRangeMajorGridMode = src.YRangeMajorGridMode;
			dst.YRangeMajorGridInterval = src.YRangeMajorGridInterval;
			dst.YRangeMajorGridLineType = src.YRangeMajorGridLineType;

			dst.Y2RangeMode = src.Y2RangeMode;
			dst.Y2RangeLow = src.Y2RangeLow;
			dst.Y2RangeHigh = src.Y2RangeHigh;
			dst.Y2RangeDP = src.Y2RangeDP;

			dst.Y2RangeMajorGridMode = src.Y2RangeMajorGridMode;
			dst.Y2RangeMajorGridInterval = src.Y2RangeMajorGridInterval;
			dst.Y2RangeMajorGridLineType = src.Y2RangeMajorGridLineType;

			dst.IsEnable = src.IsEnable;
		}
	}
}
