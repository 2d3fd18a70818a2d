/*
 * Holds the program's logging, view and pen configuration objects together with the shared logger,
 * and opens at most one live window each for editing the log and pen settings. The constructor
 * makes sure the logger's configuration folder exists before it builds the three configuration
 * objects, and each of them is handed this instance. Static helpers store colors as XML attributes
 * and keep numeric low/high pairs ordered and inside RANGE_LOW..RANGE_HIGH at a chosen number of
 * decimal places. For that, gainDP and minDP act as lookup tables indexed by the decimal count.
 */
using System.Drawing;
using System.Xml;
using System.IO;
using System.Windows.Forms;

using N02NwsSetting;

namespace CALNEDOR
{
    /// <summary>
    /// Cfg
    /// </summary>
    public class CCfg
    {
        /// <summary>
        /// Scale factor for each decimal count from 0 to 4, that is 10 to the power dp. Values are
        /// multiplied by it and truncated to long, so comparisons are made in whole steps of the
        /// chosen precision.
        /// </summary>
        static double[] gainDP = new double[] { 1, 10, 100, 1000, 10000 };

        /// <summary>
        /// Smallest step for each decimal count from 0 to 4, the reciprocal of the matching gainDP
        /// entry.
        /// </summary>
        static double[] minDP = new double[] { 1, 1E-1, 1E-2, 1E-3, 1E-4 };

        /// <summary>
        /// RANGE_LOW
        /// </summary>
        public const double RANGE_LOW = -10000;

        /// <summary>
        /// RANGE_HIGH
        /// </summary>
        public const double RANGE_HIGH = 10000;

        /// <summary>
        /// INTERVAL_MAX
        /// </summary>
        public const double INTERVAL_MAX = 5000;

        /// <summary>
        /// Logger
        /// </summary>
        private CLogger2 m_Logger;

        /// <summary>
        /// LogCfg
        /// </summary>
        private CLogCfg m_LogCfg;

        /// <summary>
        /// ViewCfg
        /// </summary>
        private CViewCfg m_ViewCfg;

        /// <summary>
        /// PenCfg
        /// </summary>
        private CPenCfg m_PenCfg;

        /// <summary>
        /// LogCfgForm
        /// </summary>
        private CLogCfgForm1 m_LogCfgForm;

        /// <summary>
        ///     PenCfgForm
        /// </summary>
        private CPenCfgForm1 m_PenCfgForm;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="logger">logger</param>
        public CCfg(CLogger2 logger)
        {
            this.m_Logger = logger;
            // The folder is created before the configuration objects are built, so it is already
            // there if they use it; CreateDirectory also creates any missing parent folders.
            if (!Directory.Exists(this.m_Logger.CfgFolderPath))
            {
                Directory.CreateDirectory(this.m_Logger.CfgFolderPath);
            }

            // Each configuration object receives this instance, so it can reach the logger and the
            // other settings through it.
            this.m_LogCfg = new CLogCfg(this);
            this.m_ViewCfg = new CViewCfg(this);
            this.m_PenCfg = new CPenCfg(this);
            // The forms stay null until first shown, because ShowLogCfgForm and ShowPenCfgForm
            // create them on demand.
            this.m_LogCfgForm = null;
            this.m_PenCfgForm = null;
        }

        /// <summary>
        /// Logger
        /// </summary>
        public CLogger2 Logger
        {
            get
            {
                return this.m_Logger;
            }

            set
            {
                this.m_Logger = value;
            }
        }

        /// <summary>
        /// PenCfg
        /// </summary>
        public CPenCfg PenCfg
        {
            get
            {
                return this.m_PenCfg;
            }

            set
            {
                this.m_PenCfg = value;
            }
        }

        /// <summary>
        /// LogCfg
        /// </summary>
        public CLogCfg LogCfg
        {
            get
            {
                return this.m_LogCfg;
            }

            set
            {
                this.m_LogCfg = value;
            }
        }

        /// <summary>
        /// ViewCfg
        /// </summary>
        public CViewCfg ViewCfg
        {
            get
            {
                return this.m_ViewCfg;
            }

            set
            {
                this.m_ViewCfg = value;
            }
        }

        /// <summary>
        /// PenCfgForm
        /// </summary>
        public CPenCfgForm1 PenCfgForm
        {
            get
            {
                return this.m_PenCfgForm;
            }

            set
            {
                this.m_PenCfgForm = value;
            }
        }

        /// <summary>
        ///     LogCfgForm
        /// </summary>        
        public CLogCfgForm1 LogCfgForm
        {
            get
            {
                return this.m_LogCfgForm;
            }

            set
            {
                this.m_LogCfgForm = value;
            }
        }

        /// <summary>
        /// ShowLogCfgForm
        /// </summary>
        /// <param name="text">text</param>
        public void ShowLogCfgForm(string text)
        {
            // Only one log settings window is kept. A new one is made when none exists or the old
            // one has been disposed, and the caption is applied only then. Otherwise the existing
            // window is brought to the front and the given text is ignored.
            if (this.m_LogCfgForm == null || this.m_LogCfgForm.IsDisposed)
            {
                this.m_LogCfgForm = new CLogCfgForm1(this);
                this.m_LogCfgForm.Text = text;
                this.m_LogCfgForm.Show();
            }
            else
            {
                // Any exception from Activate is discarded, so a failure to bring the window
                // forward does not reach the caller.
                try
                {
                    this.m_LogCfgForm.Activate();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// DisposeLogCfgForm
        /// </summary>
        public void DisposeLogCfgForm()
        {
            // The field keeps pointing at the disposed form. ShowLogCfgForm checks IsDisposed, so
            // the next show builds a fresh window.
            if (this.m_LogCfgForm != null)
            {
                this.m_LogCfgForm.Dispose();
            }
        }

        /// <summary>
        /// ShowPenCfgForm
        /// </summary>
        /// <param name="text">text</param>
        public void ShowPenCfgForm(string text)
        {
            // The same single-window rule as ShowLogCfgForm, applied to the pen settings window.
            if (this.m_PenCfgForm == null || this.m_PenCfgForm.IsDisposed)
            {
                this.m_PenCfgForm = new CPenCfgForm1(this);
                this.m_PenCfgForm.Text = text;
                this.m_PenCfgForm.Show();
            }
            else
            {
                try
                {
                    this.m_PenCfgForm.Activate();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// DisposePenCfgForm
        /// </summary>
        public void DisposePenCfgForm()
        {
            // As with the log form, the disposed reference is kept and recognised later through
            // IsDisposed.
            if (this.m_PenCfgForm != null)
            {
                this.m_PenCfgForm.Dispose();
            }
        }

        /// <summary>
        /// SetAttributeColor
        /// </summary>
        /// <param name="node">node</param>
        /// <param name="color">color</param>
        public static void SetAttributeColor(XmlElement node, Color color)
        {
            // Only red, green and blue are written, as decimal attributes. Alpha is not stored, so
            // GetAttributeColor returns an opaque color.
            node.SetAttribute("Red", color.R.ToString());
            node.SetAttribute("Green", color.G.ToString());
            node.SetAttribute("Blue", color.B.ToString());
        }

        /// <summary>
        /// GetAttributeColor
        /// </summary>
        /// <param name="node">node</param>
        /// <returns>Color</returns>
        public static Color GetAttributeColor(XmlElement node)
        {
            int red;
            // A missing or non-numeric attribute leaves that component at 0, so an element with no
            // color attributes reads back as black. A number outside 0 to 255 parses, but
            // Color.FromArgb then throws ArgumentException.
            int.TryParse(node.GetAttribute("Red"), out red);

            int green;
            int.TryParse(node.GetAttribute("Green"), out green);
            
            int blue;
            int.TryParse(node.GetAttribute("Blue"), out blue);

            return Color.FromArgb(red, green, blue);
        }

        /// <summary>
        /// RoundLow
        /// </summary>
        /// <param name="dp">dp</param>
        /// <param name="lowIn">lowIn</param>
        /// <param name="highIn">高いin</param>
        /// <param name="lowOut">lowOut</param>
        /// <param name="highOut">高いOut</param>
        /// <returns>changed</returns>
        public static bool RoundLow(int dp, double lowIn, double highIn, out double lowOut, out double highOut)
        {
            // Returns true only when the pair needed no adjustment, since each correction below
            // sets this to false. When high is not above low, this variant lowers low and keeps
            // high. Example, dp 1, low 5.0 and high 5.0: both scale to 50, so low becomes (50 - 1)
            // / 10 = 4.9 and the result is false.
            bool changed = true;
            double gainDP = GetGainDP(dp);

            if ((long)(highIn * gainDP) <= (long)(lowIn * gainDP))
            {
                lowIn = ((long)(highIn * gainDP) - 1) / gainDP;
                changed = false;
            }

            // A low below the range is raised to RANGE_LOW, and if high is then not above it, high
            // is put one step higher. Example, dp 0, low -20000 and high -15000: the result is low
            // -10000 and high -9999.
            if ((long)(lowIn * gainDP) < (long)(RANGE_LOW * gainDP))
            {
                lowIn = RANGE_LOW;
                if ((long)(highIn * gainDP) <= (long)(lowIn * gainDP))
                {
                    highIn = ((long)(lowIn * gainDP) + 1) / gainDP;
                }

                changed = false;
            }

            // A high above the range is cut to RANGE_HIGH, and low is pushed one step below it if
            // needed. Example, dp 0, low 12000 and high 15000: the result is low 9999 and high
            // 10000.
            if ((long)(RANGE_HIGH * gainDP) < (long)(highIn * gainDP))
            {
                highIn = RANGE_HIGH;
                if ((long)(highIn * gainDP) <= (long)(lowIn * gainDP))
                {
                    lowIn = ((long)(highIn * gainDP) - 1) / gainDP;
                }

                changed = false;
            }

            lowOut = lowIn;
            highOut = highIn;

            return changed;
        }

        /// <summary>
        /// RoundHigh
        /// </summary>
        /// <param name="dp">dp</param>
        /// <param name="lowIn">lowIn</param>
        /// <param name="highIn">高いin</param>
        /// <param name="lowOut">lowOut</param>
        /// <param name="highOut">高いOut</param>
        /// <returns>changed</returns>
        public static bool RoundHigh(int dp, double lowIn, double highIn, out double lowOut, out double highOut)
        {
            // Same checks as RoundLow, except the first one: when high is not above low, high is
            // raised to one step above low. Example, dp 2, low 3.00 and high 2.50: they scale to
            // 300 and 250, so high becomes 301 / 100 = 3.01 and the result is false.
            bool changed = true;

            double gainDP = GetGainDP(dp);

            if ((long)(highIn * gainDP) <= (long)(lowIn * gainDP))
            {
                highIn = ((long)(lowIn * gainDP) + 1) / gainDP;
                changed = false;
            }

            if ((long)(lowIn * gainDP) < (long)(RANGE_LOW * gainDP))
            {
                lowIn = RANGE_LOW;
                if ((long)(highIn * gainDP) <= (long)(lowIn * gainDP))
                {
                    highIn = ((long)(lowIn * gainDP) + 1) / gainDP;
                }

                changed = false;
            }

            if ((long)(RANGE_HIGH * gainDP) < (long)(highIn * gainDP))
            {
                highIn = RANGE_HIGH;
                if ((long)(highIn * gainDP) <= (long)(lowIn * gainDP))
                {
                    lowIn = ((long)(highIn * gainDP) - 1) / gainDP;
                }

                changed = false;
            }

            lowOut = lowIn;
            highOut = highIn;

            return changed;
        }

        /// <summary>
        /// GetGainDP
        /// </summary>
        /// <param name="dp">dp</param>
        /// <returns>GainDP</returns>
        public static double GetGainDP(int dp)
        {
            // dp is clamped to 0..4 so that every int maps to an entry of gainDP. For example, dp
            // 7 uses 10000 and dp -1 uses 1.
            if (dp < 0)
            {
                dp = 0;
            }
            else if (dp > 4)
            {
                dp = 4;
            }

            return gainDP[dp];
        }

        /// <summary>
        /// GetMinDP
        /// </summary>
        /// <param name="dp">dp</param>
        /// <returns>MinDP</returns>
        public static double GetMinDP(int dp)
        {
            // Same clamp as GetGainDP, so dp 6 gives 0.0001.
            if (dp < 0)
            {
                dp = 0;
            }
            else if (dp > 4)
            {
                dp = 4;
            }

            return minDP[dp];
        }

        /// <summary>
        /// RoundDouble
        /// </summary>
        /// <param name="value">value</param>
        /// <param name="dp">dp</param>
        /// <returns>value</returns>
        public static double RoundDouble(double value, int dp)
        {
            // Truncates toward zero rather than rounding. With dp 1, 12.345 becomes (long)123.45 =
            // 123 and then 12.3, and -12.345 becomes -12.3.
            value = (long)(value * GetGainDP(dp)) / GetGainDP(dp);
            return value;
        }

        /// <summary>
        /// ShallowCopy
        /// </summary>
        /// <param name="dst">dst</param>
        /// <param name="src">src</param>
        public static void ShallowCopy(CCfg dst, CCfg src)
        {
            // The logger and the two form references end up shared between dst and src. The three
            // configuration objects are filled in place through their DeepCopy methods, so dst
            // keeps its own instances of them.
            dst.Logger = src.Logger;

            CLogCfg.DeepCopy(dst.LogCfg, src.LogCfg);
            CViewCfg.DeepCopy(dst.ViewCfg, src.ViewCfg);
            CPenCfg.DeepCopy(dst.PenCfg, src.PenCfg);

            dst.LogCfgForm = src.LogCfgForm;
            dst.PenCfgForm = src.PenCfgForm;
        }
    }
}
