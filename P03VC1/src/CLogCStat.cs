/*
 * Appends one tab-separated line per communication error record to a per-address log beside the VC
 * file, with send and receive bytes in hex; all appends share one lock per instance.
 */
using System;
using System.IO;
using System.Text;
using P04Com1;

namespace P03VC1
{
	/// <summary>
	/// コントローラごとの通信エラー履歴ファイル
	/// VCファイルと同じフォルダに「VCファイル名_CStatアドレス.log」として追記する
	/// 通信スレッドから呼ばれる
	/// </summary>
	public class CLogCStat
	{
		//オブジェクトアクセスロック用
		private Object m_Lock;

		private CVC1 m_Vc;

		public CLogCStat(CVC1 vc)
		{
			m_Lock = new Object();
			m_Vc = vc;
		}

		//アドレスのエラー履歴ファイル名
		private string GetLogFilePath(int address)
		{
			if (m_Vc.VcFilePath == "")
			{
				return "";
			}
			// Address 3 with VC file C:\vc\line.vcf gives C:\vc\line_CStat03.log; the "00" format
			// pads to two digits but does not cut longer numbers.
			return Path.GetDirectoryName(m_Vc.VcFilePath) + "\\" + Path.GetFileNameWithoutExtension(m_Vc.VcFilePath) + "_CStat" + address.ToString("00") + ".log";
		}

		//通信エラー1件をそのアドレスのエラー履歴ファイルに追記する
		public void AppendLogFile(CErrorLog.CRecord record)
		{
			string path = GetLogFilePath(record.Address);
			if (path == "")
			{
				return;
			}
			StringBuilder line = new StringBuilder();
			line.Append(record.Time.ToString("yyyy/MM/dd HH:mm:ss.fff"));
			line.Append("\t" + record.Address.ToString());
			line.Append("\t" + record.Result.ToString());
			line.Append("\t" + record.ExtResult.ToString());
			line.Append("\t" + record.ResultMessage);
			line.Append("\tSEND:");
			// Stops at the smaller of the recorded length and the buffer size, so an oversized
			// length cannot index past the array.
			for (int i = 0; i < record.SendLength && i < record.SendBuffer.Length; i++)
			{
				line.Append(" " + record.SendBuffer[i].ToString("X2"));
			}
			line.Append("\tREC:");
			for (int i = 0; i < record.RecLength && i < record.RecBuffer.Length; i++)
			{
				line.Append(" " + record.RecBuffer[i].ToString("X2"));
			}
			lock (m_Lock)
			{
				try
				{
					// On failure the record is dropped; nothing is retried.
					File.AppendAllText(path, line.ToString() + Environment.NewLine, Encoding.UTF8);
				}
				catch (Exception)
				{
					//書き込めなくても通信は続ける
				}
			}
		}
	}
}
