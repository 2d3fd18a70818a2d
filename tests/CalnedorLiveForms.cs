using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CALNEDOR.Tests
{
    /// <summary>
    /// The live windows' tests build the whole main window from the start files beside the test
    /// assembly and write to its Project folder, so they run one at a time.
    /// </summary>
    [CollectionDefinition(CalnedorLiveForms.COLLECTION)]
    public class CalnedorLiveForms : ICollectionFixture<CalnedorLiveForms.StartFolder>
    {
        /// <summary>
        /// The program reads its start files from Application.StartupPath, which under dotnet test
        /// is the test host's folder: the shipped files (copied beside the test assembly by the
        /// build) are put there afresh, so every run starts from them.
        /// </summary>
        public class StartFolder
        {
            public StartFolder()
            {
                foreach (string folder in new[] { "Project", "Report", "config", "Manual" })
                {
                    string source = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, folder);
                    string target = Path.Combine(Application.StartupPath, folder);
                    if (Directory.Exists(target))
                    {
                        Directory.Delete(target, true);
                    }
                    foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
                    {
                        string copy = target + file.Substring(source.Length);
                        Directory.CreateDirectory(Path.GetDirectoryName(copy));
                        File.Copy(file, copy);
                    }
                }
            }
        }

        public const string COLLECTION = "CALNEDOR start folder";

        /// <summary>A menu handler of the main window, as the menu item calls it.</summary>
        public static void Click(FormMainFrame main, string handler)
        {
            typeof(FormMainFrame).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { main, System.EventArgs.Empty });
        }

        /// <summary>A private field or property (a designer control, a form's private state).</summary>
        public static T Get<T>(object owner, string name)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            FieldInfo field = owner.GetType().GetField(name, flags);
            if (field != null)
            {
                return (T)field.GetValue(owner);
            }
            return (T)owner.GetType().GetProperty(name, flags).GetValue(owner);
        }
    }
}
