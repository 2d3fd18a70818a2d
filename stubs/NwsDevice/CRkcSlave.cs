// Stand-in for a field controller on the RKC protocol (ANSI X3.28) that CLorbedexCom1 speaks; there
// is no hardware here. Runs on stdin/stdout (socat puts it on a pty) and serves a few items from the
// register model:
//   M1  measured value ch1-6 (the NWS PVs 0x0000-0x0005), channel data, read only
//   S1  set value ch1-6, channel data, read/write (kept by the model, not in the NWS registers)
//   T1  sampling period (NWS register 0x0118), a single value, read/write
// Values are plain decimal text with the channel's decimal places (0x0022-0x0027), e.g. "25.3".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading;

namespace NwsDevice
{
	public class CRkcSlave
	{
		private const byte STX = 0x02;
		private const byte ETX = 0x03;
		private const byte EOT = 0x04;
		private const byte ENQ = 0x05;
		private const byte ACK = 0x06;
		private const byte NAK = 0x15;
		private const byte ETB = 0x17;

		// Receive states
		private const int STATUS0_IDLE = 0;		// between messages
		private const int STATUS1_ADDRESS = 1;	// after EOT: two address digits
		private const int STATUS2_ID = 2;		// identifier up to ENQ (polling) or STX (selecting)
		private const int STATUS3_TEXT = 3;		// selecting text up to ETX/ETB
		private const int STATUS4_BCC = 4;		// BCC after ETX/ETB

		private CNwsModel m_Model;
		private COptions m_Options;
		private CStdio m_Io;

		private int m_Status;
		private bool m_IsForMe;
		private List<byte> m_Head;
		private List<byte> m_Text;
		private StringBuilder m_SelectText;
		private bool m_IsSelectBlock;
		private Queue<byte[]> m_PollBlocks;

		public CRkcSlave(CNwsModel model, COptions options)
		{
			m_Model = model;
			m_Options = options;
			m_Status = STATUS0_IDLE;
			m_IsForMe = false;
			m_Head = new List<byte>();
			m_Text = new List<byte>();
			m_SelectText = new StringBuilder();
			m_IsSelectBlock = false;
			m_PollBlocks = new Queue<byte[]>();
		}

		public void Run(CStdio io)
		{
			m_Io = io;
			while (true)
			{
				int rec = io.ReadByte(Timeout.Infinite);
				if (rec == CStdio.EOF)
				{
					return;
				}
				Receive((byte)rec);
			}
		}

		private void Receive(byte rec)
		{
			// EOT always starts a new message (and drops what was left of the last one)
			if (rec == EOT)
			{
				m_Status = STATUS1_ADDRESS;
				m_Head.Clear();
				m_IsSelectBlock = false;
				m_PollBlocks.Clear();
				return;
			}

			switch (m_Status)
			{
				case STATUS0_IDLE:
					if ((rec == ACK) && (0 < m_PollBlocks.Count))
					{
						// The master asks for the next block of a reply that ended with ETB
						Send(m_PollBlocks.Dequeue());
					}
					else if ((rec == STX) && m_IsSelectBlock)
					{
						// The next block of a selecting message, without EOT, address or identifier
						m_Text.Clear();
						m_Status = STATUS3_TEXT;
					}
					break;

				case STATUS1_ADDRESS:
					m_Head.Add(rec);
					if (m_Head.Count == 2)
					{
						// The address as CLorbedexCom1 sends it: two digits, tens first
						m_IsForMe = (m_Head[0] == (byte)((m_Options.Unit / 10) | 0x30))
							&& (m_Head[1] == (byte)((m_Options.Unit % 10) | 0x30));
						m_Head.Clear();
						m_Status = STATUS2_ID;
					}
					break;

				case STATUS2_ID:
					if (rec == ENQ)
					{
						m_Status = STATUS0_IDLE;
						if (m_IsForMe)
						{
							Poll(Encoding.ASCII.GetString(m_Head.ToArray()));
						}
					}
					else if (rec == STX)
					{
						m_Text.Clear();
						m_SelectText.Clear();
						m_Status = STATUS3_TEXT;
					}
					else
					{
						m_Head.Add(rec);
					}
					break;

				case STATUS3_TEXT:
					m_Text.Add(rec);
					if ((rec == ETX) || (rec == ETB))
					{
						m_Status = STATUS4_BCC;
					}
					break;

				case STATUS4_BCC:
					m_Status = STATUS0_IDLE;
					if (m_IsForMe)
					{
						SelectBlock(rec);
					}
					break;
			}
		}

		//==============================================================================
		// Polling: EOT a1 a0 id ENQ -> STX id data ETX BCC (ETB blocks when long), or EOT

		private void Poll(string id)
		{
			List<string> items = GetItems(id);
			if ((items == null) || (0 < m_Options.ExceptionCode))
			{
				Send(new byte[] { EOT });
				return;
			}

			// Blocks of at most BlockSize bytes (STX text ETX/ETB BCC); a block that goes on in the
			// next one ends with its comma before ETB, and the next block has no identifier, as
			// CLorbedexCom1 writes its own selecting blocks.
			string text = id;
			bool hasItem = false;
			for (int i = 0; i < items.Count; i++)
			{
				string item = items[i] + ((i < items.Count - 1) ? "," : "");
				if (hasItem && (m_Options.BlockSize < text.Length + item.Length + 3))
				{
					m_PollBlocks.Enqueue(MakeBlock(text, ETB));
					text = "";
				}
				text += item;
				hasItem = true;
			}
			m_PollBlocks.Enqueue(MakeBlock(text, ETX));
			Send(m_PollBlocks.Dequeue());
		}

		// The item's values as sent: "01 25.0" ... for channel data, else the single value
		private List<string> GetItems(string id)
		{
			List<string> items = new List<string>();
			switch (id)
			{
				case "M1":
				case "S1":
					for (int ch = 0; ch < CNwsModel.CH_MAX; ch++)
					{
						double value = (id == "M1") ? m_Model.GetPv(ch) : m_Model.GetSv(ch);
						items.Add((ch + 1).ToString("00") + " " + value.ToString("F" + m_Model.GetDecimalPoint(ch), CultureInfo.InvariantCulture));
					}
					return items;
				case "T1":
					ushort period;
					m_Model.Read(CNwsModel.REG0118_SAMPLING_TIME, out period);
					items.Add(period.ToString(CultureInfo.InvariantCulture));
					return items;
				default:
					return null;
			}
		}

		private byte[] MakeBlock(string text, byte end)
		{
			byte[] block = new byte[text.Length + 3];
			block[0] = STX;
			Encoding.ASCII.GetBytes(text, 0, text.Length, block, 1);
			block[block.Length - 2] = end;
			block[block.Length - 1] = GetBcc(block, 1, block.Length - 2);
			if (m_Options.IsBadCheck)
			{
				block[block.Length - 1] ^= 0xFF;
			}
			return block;
		}

		//==============================================================================
		// Selecting: EOT a1 a0 STX id data ETX BCC -> ACK or NAK (each ETB block gets its ACK)

		private void SelectBlock(byte bcc)
		{
			byte[] text = m_Text.ToArray();
			byte end = text[text.Length - 1];
			if ((GetBcc(text, 0, text.Length) != bcc) || (0 < m_Options.ExceptionCode))
			{
				m_IsSelectBlock = false;
				Send(new byte[] { NAK });
				return;
			}
			m_SelectText.Append(Encoding.ASCII.GetString(text, 0, text.Length - 1));
			m_IsSelectBlock = (end == ETB);
			if (m_IsSelectBlock)
			{
				Send(new byte[] { ACK });
			}
			else
			{
				Send(new byte[] { Select(m_SelectText.ToString()) ? ACK : NAK });
			}
		}

		// Applies "S101 30.0,02 31.5" or "T15"; false (NAK) for a read-only or unknown item or bad data
		private bool Select(string text)
		{
			double value;
			if (text.StartsWith("T1"))
			{
				if ((double.TryParse(text.Substring(2), NumberStyles.Float, CultureInfo.InvariantCulture, out value) == false)
					|| (value < 0) || (ushort.MaxValue < value))
				{
					return false;
				}
				m_Model.Write(CNwsModel.REG0118_SAMPLING_TIME, (ushort)Math.Round(value));
				return true;
			}
			if (text.StartsWith("S1") == false)
			{
				return false;
			}

			Dictionary<int, double> values = new Dictionary<int, double>();
			foreach (string part in text.Substring(2).Split(','))
			{
				int space = part.IndexOf(' ');
				int ch;
				if ((space <= 0)
					|| (int.TryParse(part.Substring(0, space), out ch) == false) || (ch < 1) || (CNwsModel.CH_MAX < ch)
					|| (double.TryParse(part.Substring(space + 1), NumberStyles.Float, CultureInfo.InvariantCulture, out value) == false))
				{
					return false;
				}
				values[ch - 1] = value;
			}
			foreach (KeyValuePair<int, double> pair in values)
			{
				m_Model.SetSv(pair.Key, pair.Value);
			}
			return true;
		}

		//==============================================================================

		// XOR of the bytes after STX up to and including ETX/ETB
		private static byte GetBcc(byte[] buffer, int start, int len)
		{
			byte bcc = 0;
			for (int i = start; i < start + len; i++)
			{
				bcc ^= buffer[i];
			}
			return bcc;
		}

		private void Send(byte[] buffer)
		{
			if (m_Options.IsSilent)
			{
				return;
			}
			m_Options.Delay();
			m_Io.Write(buffer);
		}
	}
}
