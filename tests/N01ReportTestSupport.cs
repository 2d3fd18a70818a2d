using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using N01Report;
using Xunit;

namespace N01Report.Tests
{
    /// <summary>
    /// The N01Report tests show forms and message boxes and share the files under the start folder,
    /// so they run one after another.
    /// </summary>
    [CollectionDefinition("N01Report")]
    public class N01ReportCollection
    {
    }

    /// <summary>
    /// What the report tests share: the start folder the code reads and writes (Application.StartupPath;
    /// under `dotnet test` that is the test host's folder), a scratch folder, the log CSV as the
    /// program writes it, and a watcher that handles the dialogs opened by the code under test.
    /// </summary>
    public static class N01ReportTestSupport
    {
        public const int LOCALE_JA_JP = 1041;

        static N01ReportTestSupport()
        {
            // The code builds its paths with backslashes on Application.StartupPath (MONO_IOMAP=all);
            // it creates none of these folders itself.
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Report", "Project"));
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Report", "Form"));
            // A project file left by another run would be loaded instead of the defaults.
            File.Delete(Path.Combine(Application.StartupPath, "Report", "Project", "ReportProject.xml"));
            // The scratch folders of the previous run.
            if (Directory.Exists(ScratchRoot))
            {
                Directory.Delete(ScratchRoot, true);
            }
        }

        private static string ScratchRoot => Path.Combine(Path.GetTempPath(), "N01ReportTests");

        /// <summary>
        /// A new empty scratch folder for one test.
        /// </summary>
        public static string NewFolder()
        {
            string folder = Path.Combine(ScratchRoot, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// As FormMainFrame starts the report: the project path from OperationSetting (missing here,
        /// so the default project is written and read).
        /// </summary>
        public static CNwsReport NewReport(CNwsReport.ENUM_REPORT_MODE mode)
        {
            CNwsReport nwsReport = new CNwsReport(LOCALE_JA_JP, mode, true);
            nwsReport.LoadReportProjectFile(Path.Combine(NewFolder(), "ReportProject.xml"));
            return nwsReport;
        }

        /// <summary>
        /// Writes a log as CLogFile does for the Japanese locale (Shift_JIS): six header lines, then
        /// one record per entry, "yyyy/MM/dd,HH:mm:ss,ff" and the 8 pens (6 channels, low, high),
        /// one record per second.
        /// </summary>
        public static string WriteLog(string folder, IList<double[]> records)
        {
            string path = Path.Combine(folder, "NWS_20260105_100000_00000.csv");
            using (StreamWriter writer = new StreamWriter(path, false, Encoding.GetEncoding("shift_jis")))
            {
                writer.WriteLine("PROTEM Logging Tool File Format Version.,2");
                writer.WriteLine("Title:,リフロー測定");
                writer.WriteLine("Item No.:,,,0,0,0,0,0,0,0,0");
                writer.WriteLine("Ch No.:,,,1,2,3,4,5,6,7,8");
                writer.WriteLine("Item Name:,,,NWS,NWS,NWS,NWS,NWS,NWS,NWS,NWS");
                writer.WriteLine("Ch Name:,,,CH1,CH2,CH3,CH4,CH5,CH6,下限,上限");
                DateTime time = new DateTime(2026, 1, 5, 10, 0, 0);
                foreach (double[] record in records)
                {
                    writer.WriteLine(time.ToString("yyyy/MM/dd,HH:mm:ss,ff") + "," + string.Join(",", record.Select(value => value.ToString())) + ",0,300");
                    time = time.AddSeconds(1);
                }
            }
            return path;
        }

        /// <summary>
        /// A reflow-like profile, one record per second: every channel rises from 25 to its peak
        /// and falls back.
        /// </summary>
        public static List<double[]> Profile(params double[] peakArray)
        {
            List<double[]> records = new List<double[]>();
            for (int second = 0; second <= 20; second++)
            {
                double rate = (second <= 10) ? second / 10.0 : (20 - second) / 10.0;
                records.Add(peakArray.Select(peak => Math.Round(25 + (peak - 25) * rate, 1)).ToArray());
            }
            return records;
        }

        /// <summary>
        /// CStatisticResult.ResultData.DataBody: 9 result rows of 6 channels.
        /// </summary>
        public static List<List<double>> DataBody()
        {
            return Enumerable.Range(0, 9).Select(row => Enumerable.Range(0, 6).Select(ch => row * 10 + ch + 0.5).ToList()).ToList();
        }

        /// <summary>
        /// As FormMainFrame saves the graph before printing: a JPEG in the report folder. It goes
        /// through a FileStream: Bitmap.Save(string) hands the path to libgdiplus, which MONO_IOMAP
        /// does not map, so the backslashes would stay in the file name.
        /// </summary>
        public static string WriteGraphPicture(CNwsReport nwsReport)
        {
            string path = nwsReport.ReportFolderPath + "\\NWSMMtemp002.jpg";
            using (Bitmap bitmap = new Bitmap(640, 300))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                graphics.DrawLine(Pens.Blue, 0, 280, 320, 20);
                graphics.DrawLine(Pens.Blue, 320, 20, 640, 280);
                using (FileStream stream = File.Create(path))
                {
                    bitmap.Save(stream, ImageFormat.Jpeg);
                }
            }
            return path;
        }

        /// <summary>
        /// Texts of the cells of a grid, row by row.
        /// </summary>
        public static List<string[]> Cells(DataGridView dataGridView)
        {
            return dataGridView.Rows.Cast<DataGridViewRow>()
                .Select(row => row.Cells.Cast<DataGridViewCell>().Select(cell => cell.Value?.ToString() ?? "").ToArray())
                .ToList();
        }

        public static IEnumerable<T> Descendants<T>(Control control) where T : Control
        {
            foreach (Control child in control.Controls)
            {
                if (child is T found)
                {
                    yield return found;
                }
                foreach (T grandChild in Descendants<T>(child))
                {
                    yield return grandChild;
                }
            }
        }
    }

    /// <summary>
    /// Handles the windows that the code under test opens modally: a WinForms timer on the test's
    /// thread runs in their message loop, hands each open form to the test's handler, and closes
    /// message boxes (keeping their texts). After the time limit it closes every open form, so a
    /// test never waits on a person.
    /// </summary>
    public sealed class DialogWatcher : IDisposable
    {
        private readonly Timer m_timer;
        private readonly Action<Form> m_handler;
        private readonly DateTime m_deadline;

        public List<string> MessageTexts { get; } = new List<string>();
        public List<Exception> Errors { get; } = new List<Exception>();
        public bool IsTimedOut { get; private set; }

        /// <param name="handler">Gets each open form that is not a message box, on every tick.</param>
        public DialogWatcher(Action<Form> handler = null, int timeoutMilliseconds = 20000)
        {
            m_handler = handler;
            m_deadline = DateTime.Now.AddMilliseconds(timeoutMilliseconds);
            m_timer = new Timer { Interval = 100 };
            m_timer.Tick += OnTick;
            m_timer.Start();
        }

        private void OnTick(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                try
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        FieldInfo field = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        MessageTexts.Add((string)field?.GetValue(form) ?? form.Text);
                        form.Close();
                    }
                    else if (DateTime.Now > m_deadline)
                    {
                        IsTimedOut = true;
                        form.Close();
                    }
                    else if (m_handler != null)
                    {
                        m_handler(form);
                    }
                }
                catch (Exception ex)
                {
                    Errors.Add(ex);
                    form.Close();
                }
            }
        }

        public void Dispose()
        {
            m_timer.Stop();
            m_timer.Dispose();
        }
    }
}
