/*
 * Holds one project loaded from an XML file. Load reads the file with XmlSerializer into the
 * nested CProjectFile tree and records the file's full path. FilePath and FileName are not stored
 * separately: both are computed from FilePathAndName, and setting either one rebuilds it. The
 * nested CProjectFile types decide the XML layout of elements and attributes.
 */
using System;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;


namespace CALNEDOR
{
    public class CProject
    {
        /// <summary>
        /// Stays null from construction until a Load call succeeds, and a failed Load leaves it as
        /// it was.
        /// </summary>
        public CProject.CProjectFile ProjectFile
        {
            get;
            set;
        }
        /// <summary>
        /// Set to empty strings by the constructor; Load does not change this or FolderName.
        /// </summary>
        public string FolderPath
        {
            get;
            set;
        }
        public string FolderName
        {
            get;
            set;
        }
        /// <summary>
        /// The only stored form of the path; FilePath and FileName read and rewrite it.
        /// </summary>
        public string FilePathAndName
        {
            get;
            set;
        }
        public string FilePath
        {
            get
            {
                return Path.GetDirectoryName(FilePathAndName);
            }
            set
            {
                // Keeps the current file name and swaps the directory, e.g. "C:\a\b.xml" with
                // "D:\x" becomes "D:\x\b.xml".
                FilePathAndName = value + @"\" + this.FileName;
            }
        }
        public string FileName
        {
            get
            {
                return Path.GetFileName(FilePathAndName);
            }
            set
            {
                // Keeps the current directory and swaps the name, e.g. "C:\a\b.xml" with "c.xml"
                // becomes "C:\a\c.xml".
                FilePathAndName = FilePath + @"\" + value;
            }
        }

        public CProject()
        {
            ProjectFile = null;

            FolderPath = "";
            FolderName = "";
            FilePathAndName = "";
        }

        public bool Load(string filePathAndName)
        {
            // A missing file returns false before any state is touched.
            if (File.Exists(filePathAndName) == false)
            {
                return false;
            }

            bool blResult;
            StreamReader reader = null;

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(CProject.CProjectFile));
                reader = new StreamReader(filePathAndName, Encoding.UTF8);
                // ProjectFile is assigned only after Deserialize returns, so a parse error leaves
                // the previous content in place.
                ProjectFile = (CProject.CProjectFile)serializer.Deserialize(reader);

                // The path is recorded only on success, so a failed load keeps the old path and
                // content together.
                FilePathAndName = filePathAndName;

                blResult = true;
            }
            catch
            {
                // Any exception from opening or parsing ends up here and becomes a false result.
                blResult = false;
            }
            finally
            {
                // reader is still null when the StreamReader constructor itself threw.
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return blResult;
        }

        //	プロジェクトファイル
        [XmlRoot("ProjectFile")]
        public class CProjectFile
        {
            /// <summary>
            /// Keeps the int default of 0 when the XML has no Version element.
            /// </summary>
            public int Version
            {
                get;
                set;
            }
            public CProject Project
            {
                get;
                set;
            }
            public CVirtualController VirtualController
            {
                get;
                set;
            }

            /// <summary>
            /// This nested CProject hides the outer class name inside CProjectFile, which is why
            /// the outer code writes CProject.CProjectFile.
            /// </summary>
            public class CProject
            {
                public string Update
                {
                    get;
                    set;
                }
                public string ProjectName
                {
                    get;
                    set;
                }

                public CWindow Window
                {
                    get;
                    set;
                }
                public class CWindow
                {
                    /// <summary>
                    /// These three values are read as attributes of one element, e.g. &lt;Window
                    /// Status="..." SizeX="800" SizeY="600"/&gt;.
                    /// </summary>
                    [System.Xml.Serialization.XmlAttribute("Status")]
                    public string Status
                    {
                        get;
                        set;
                    }
                    [System.Xml.Serialization.XmlAttribute("SizeX")]
                    public int SizeX
                    {
                        get;
                        set;
                    }
                    [System.Xml.Serialization.XmlAttribute("SizeY")]
                    public int SizeY
                    {
                        get;
                        set;
                    }
                }
            }

            //	仮想コントローラ
            public class CVirtualController
            {
                public string VcName
                {
                    get;
                    set;
                }
                public string ReferenceDataPath
                {
                    get;
                    set;
                }
            }

        }
    }
}
