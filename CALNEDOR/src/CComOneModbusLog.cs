/*
 * Writes a CSV communication log that takes turns between two files in the application's startup
 * folder. StartLogging picks the target file and writes a header. AppendRecord then adds one line
 * per call. When logging is disabled, every method returns true and does not touch the disk.
 */
using System;
using System.IO;
using System.Text;

namespace CALNEDOR {
	public class CComOneModbusLog {
		private const string FILEA_NAME = "CALNEDOR_ComLogA.csv";

		private const string FILEB_NAME = "CALNEDOR_ComLogB.csv";

		public bool IsEnableLogging { get; set; }

		private string FilePathAndName { get; set; }

		public CComOneModbusLog() {
			this.IsEnableLogging = false;
			this.FilePathAndName = "";
		}

		public bool StartLogging(bool isEnableLogging) {
			this.IsEnableLogging = isEnableLogging;
			if (!this.IsEnableLogging) {
				return true;
			}
			try {
				string fileAPath = System.Windows.Forms.Application.StartupPath + "\\" + FILEA_NAME;
				string fileBPath = System.Windows.Forms.Application.StartupPath + "\\" + FILEB_NAME;
				if (File.Exists(fileAPath)) {
					if (File.Exists(fileBPath)) {
						// If both files exist, the one with the older last-write time is
						// overwritten, and B wins a tie. For example, if A was written after B, B
						// is deleted and reused, so at most two logs exist.
						if (DateTime.Compare(File.GetLastWriteTime(fileAPath), File.GetLastWriteTime(fileBPath)) >= 0) {
							this.FilePathAndName = fileBPath;
						}
						else {
							this.FilePathAndName = fileAPath;
						}
						File.Delete(this.FilePathAndName);
					}
					else {
						this.FilePathAndName = fileBPath;
					}
				}
				else {
					this.FilePathAndName = fileAPath;
				}
				this.AppendText("Date,Time,Item");
				return true;
			}
			catch {
				return false;
			}
		}

		public void StopLogging() {
		}

		public bool AppendRecord(DateTime time, string item) {
			if (!this.IsEnableLogging) {
				return true;
			}
			// "d" and "T" are the current culture's short date and long time patterns, and the
			// milliseconds go in their own field.
			return this.AppendText(string.Concat(time.ToString("d"), ",", time.ToString("T"), ",", time.Millisecond.ToString(), ",", item));
		}

		private bool AppendText(string text) {
			if (!this.IsEnableLogging) {
				return true;
			}
			try {
				// Each line opens the file in append mode with Shift JIS encoding and closes it
				// again, so no handle stays open between calls. Any I/O error returns false.
				StreamWriter streamWriter = new StreamWriter(this.FilePathAndName, true, Encoding.GetEncoding("shift_jis"));
				streamWriter.WriteLine(text);
				streamWriter.Close();
				return true;
			}
			catch {
				return false;
			}
		}
	}
}
