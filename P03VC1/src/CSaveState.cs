/*
 * Builds an XML snapshot of the VC in memory, in this order: configuration, connection settings,
 * controller states, then registered tasks. It writes the document once at the end. Save returns
 * false only when that final write fails; errors while reading the VC state propagate to the
 * caller. The folder and file name are fixed in the constructor.
 */
using System;
using System.Xml;

namespace P03VC1
{
	/// <summary>
	/// 通信状態ファイル
	/// VCの構成、通信条件、コントローラごとの通信状態、登録中の通信タスクをXMLで書き出す
	/// </summary>
	public class CSaveState
	{
		private CVC1	m_Vc;
		private string	m_FolderPath;
		private string	m_FileName;

		public CSaveState(CVC1 vc, string folderPath, string fileName)
		{
			m_Vc = vc;
			m_FolderPath = folderPath;
			m_FileName = fileName;
		}

		//書き出す。書けなければ false
		public bool Save()
		{
			XmlDocument doc = new XmlDocument();
			doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
			XmlElement root = doc.CreateElement("ComState");
			// The snapshot time is local time, to the second.
			root.SetAttribute("Time", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
			doc.AppendChild(root);

			XmlElement config = doc.CreateElement("Config");
			config.SetAttribute("VcName", m_Vc.Config.VcName);
			config.SetAttribute("Locate", m_Vc.Config.Locate.ToString());
			config.SetAttribute("ProtocolId", m_Vc.Config.ProtocolId.ToString());
			config.SetAttribute("ProtocolName", m_Vc.ProtocolName);
			config.SetAttribute("IsActCom", m_Vc.IsActCom.ToString());
			config.SetAttribute("ErrorCounter", m_Vc.ErrorCounter.ToString());
			root.AppendChild(config);

			XmlElement set = doc.CreateElement("ComSet");
			// Only the Modbus/TCP protocol ID writes the TCP settings; every other ID, including
			// unknown ones, writes the serial port settings.
			switch (m_Vc.Config.ProtocolId)
			{
				case CVC1.PROTOCOL_ID_2_MODBUSTCP:
					// A null IP address is written as an empty attribute rather than failing.
					set.SetAttribute("IP", (m_Vc.VcTcpIp1Set.IpAddress == null) ? "" : m_Vc.VcTcpIp1Set.IpAddress.ToString());
					set.SetAttribute("TCP", m_Vc.VcTcpIp1Set.TcpPort.ToString());
					set.SetAttribute("TimeOut", m_Vc.VcTcpIp1Set.TimeoutTime.ToString());
					set.SetAttribute("Retry", m_Vc.VcTcpIp1Set.RetryCount.ToString());
					break;
				default:
					set.SetAttribute("Port", m_Vc.VcComSet.Name);
					set.SetAttribute("BaudRate", m_Vc.VcComSet.BaudRate.ToString());
					set.SetAttribute("DataBit", m_Vc.VcComSet.DataBits.ToString());
					set.SetAttribute("Parity", m_Vc.VcComSet.Parity.ToString());
					set.SetAttribute("StopBit", m_Vc.VcComSet.StopBits.ToString());
					set.SetAttribute("SendInterval", m_Vc.VcComSet.SendInterval.ToString());
					set.SetAttribute("TimeOut", m_Vc.VcComSet.TimeoutTime.ToString());
					set.SetAttribute("Retry", m_Vc.VcComSet.RetryCount.ToString());
					break;
			}
			root.AppendChild(set);

			XmlElement stats = doc.CreateElement("ControllerStates");
			// With no controller states the element is still written, just empty.
			if (m_Vc.CStat != null)
			{
				foreach (CCStat cStat in m_Vc.CStat)
				{
					XmlElement stat = doc.CreateElement("Controller");
					stat.SetAttribute("Address", cStat.Address.ToString());
					stat.SetAttribute("TypeId", cStat.TypeId.ToString());
					stat.SetAttribute("ComResult", cStat.ComResult.ToString());
					stat.SetAttribute("ComExtResult", cStat.ComExtResult.ToString());
					stat.SetAttribute("ResultMessage", cStat.ResultMessage);
					// Display channels are joined with commas; for example, 1, 2 and 5 become
					// "1,2,5".
					stat.SetAttribute("DispCh", string.Join(",", cStat.DispCh));
					stats.AppendChild(stat);
				}
			}
			root.AppendChild(stats);

			XmlElement tasks = doc.CreateElement("ComTasks");
			// The bound is inclusive, so slots 0 through ComTaskNumMax are visited. Empty slots
			// are skipped, and the slot index is not written, so TaskId identifies each written
			// task.
			for (int i = 0; i <= m_Vc.ComTaskNumMax; i++)
			{
				CComTask comTask = m_Vc.ComTask[i];
				if (comTask == null)
				{
					continue;
				}
				XmlElement task = doc.CreateElement("ComTask");
				task.SetAttribute("TaskId", comTask.TaskId.ToString());
				task.SetAttribute("Level", comTask.Level.ToString());
				task.SetAttribute("IsLoop", comTask.IsLoop.ToString());
				task.SetAttribute("IsWrite", comTask.IsWrite.ToString());
				task.SetAttribute("ItemNumTop", comTask.ItemNumTop.ToString());
				task.SetAttribute("ItemNumLen", comTask.ItemNumLen.ToString());
				task.SetAttribute("ChNumTop", comTask.ChNumTop.ToString());
				task.SetAttribute("ChNumLen", comTask.ChNumLen.ToString());
				task.SetAttribute("CycleTime", comTask.CycleTime.ToString());
				task.SetAttribute("Result", comTask.Result.ToString());
				tasks.AppendChild(task);
			}
			root.AppendChild(tasks);

			try
			{
				// Trailing backslashes are trimmed before one is added, so C:\out and C:\out\ both
				// give C:\out\ followed by the file name.
				doc.Save(m_FolderPath.TrimEnd('\\') + "\\" + m_FileName);
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}
	}
}
