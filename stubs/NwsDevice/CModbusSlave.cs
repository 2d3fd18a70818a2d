// Stand-in for the NWS wireless temperature module / field controllers on Modbus (no hardware here):
// the slave side that CModbus1 (RTU) and CModbusTcp1 (TCP) talk to. Function codes 03, 06, 10h and
// 08 (loopback echo) on the register model; an unknown register gives exception 02. RTU on
// stdin/stdout (socat puts it on a pty), TCP with the MBAP header on 127.0.0.1 only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace NwsDevice
{
	public class CModbusSlave
	{
		// An RTU frame whose length the function code does not tell (08, unknown codes) ends
		// after this much silence on the line.
		private const int RTU_SILENCE_MSEC = 20;

		private CNwsModel m_Model;
		private COptions m_Options;

		public CModbusSlave(CNwsModel model, COptions options)
		{
			m_Model = model;
			m_Options = options;
		}

		//==============================================================================
		// PDU (function code and data, without address and check)

		// The reply PDU for a request PDU, or null when the device keeps silent.
		public byte[] Answer(byte[] pdu)
		{
			if (m_Options.IsSilent)
			{
				return null;
			}
			if (0 < m_Options.ExceptionCode)
			{
				return new byte[] { (byte)(pdu[0] | 0x80), (byte)m_Options.ExceptionCode };
			}
			return Process(pdu);
		}

		private byte[] Process(byte[] pdu)
		{
			byte func = pdu[0];
			int address = (pdu.Length < 5) ? 0 : ((pdu[1] << 8) | pdu[2]);
			int count = (pdu.Length < 5) ? 0 : ((pdu[3] << 8) | pdu[4]);
			switch (func)
			{
				case 0x03:
					if ((pdu.Length != 5) || (count < 1) || (125 < count))
					{
						return Exception(func, 3);
					}
					byte[] reply = new byte[2 + 2 * count];
					reply[0] = func;
					reply[1] = (byte)(2 * count);
					for (int i = 0; i < count; i++)
					{
						ushort value;
						if (m_Model.Read((ushort)(address + i), out value) == false)
						{
							return Exception(func, 2);
						}
						reply[2 + 2 * i] = (byte)(value >> 8);
						reply[3 + 2 * i] = (byte)(value & 0xFF);
					}
					return reply;

				case 0x06:
					if (pdu.Length != 5)
					{
						return Exception(func, 3);
					}
					if (m_Model.IsWritable((ushort)address) == false)
					{
						return Exception(func, 2);
					}
					// Here "count" is the value to write
					m_Model.Write((ushort)address, (ushort)count);
					return pdu;

				case 0x10:
					if ((pdu.Length < 6) || (count < 1) || (123 < count) || (pdu[5] != 2 * count) || (pdu.Length != 6 + 2 * count))
					{
						return Exception(func, 3);
					}
					for (int i = 0; i < count; i++)
					{
						if (m_Model.IsWritable((ushort)(address + i)) == false)
						{
							return Exception(func, 2);
						}
					}
					for (int i = 0; i < count; i++)
					{
						m_Model.Write((ushort)(address + i), (ushort)((pdu[6 + 2 * i] << 8) | pdu[7 + 2 * i]));
					}
					return new byte[] { func, pdu[1], pdu[2], pdu[3], pdu[4] };

				case 0x08:
					// Loopback: the request comes back as it was sent
					return pdu;

				default:
					return Exception(func, 1);
			}
		}

		private static byte[] Exception(byte func, int code)
		{
			return new byte[] { (byte)(func | 0x80), (byte)code };
		}

		//==============================================================================
		// Modbus RTU on stdin/stdout

		public void RunRtu(CStdio io)
		{
			List<byte> frame = new List<byte>();
			while (true)
			{
				int rec = io.ReadByte((frame.Count == 0) ? Timeout.Infinite : RTU_SILENCE_MSEC);
				if (rec == CStdio.EOF)
				{
					return;
				}
				if (rec == CStdio.TIMEOUT)
				{
					HandleRtuFrame(frame.ToArray(), io);
					frame.Clear();
					continue;
				}
				frame.Add((byte)rec);
				if (frame.Count == GetRtuLength(frame))
				{
					HandleRtuFrame(frame.ToArray(), io);
					frame.Clear();
				}
			}
		}

		// Length of a request frame as its function code tells it; 0 while not known yet
		private static int GetRtuLength(List<byte> frame)
		{
			if (frame.Count < 2)
			{
				return 0;
			}
			switch (frame[1])
			{
				case 0x03:
				case 0x06:
					return 8;
				case 0x10:
					return (frame.Count < 7) ? 0 : (9 + frame[6]);
				default:
					return 0;
			}
		}

		private void HandleRtuFrame(byte[] frame, CStdio io)
		{
			// A bad CRC or another unit's address gets no answer, as on a real RTU line
			if (frame.Length < 4)
			{
				return;
			}
			ushort crc = GetCrc(frame, 0, frame.Length - 2);
			if ((frame[frame.Length - 2] != (crc & 0xFF)) || (frame[frame.Length - 1] != (crc >> 8)))
			{
				return;
			}
			if (frame[0] != m_Options.Unit)
			{
				return;
			}

			byte[] pdu = new byte[frame.Length - 3];
			Array.Copy(frame, 1, pdu, 0, pdu.Length);
			byte[] answer = Answer(pdu);
			if (answer == null)
			{
				return;
			}

			byte[] reply = new byte[answer.Length + 3];
			reply[0] = frame[0];
			Array.Copy(answer, 0, reply, 1, answer.Length);
			crc = GetCrc(reply, 0, reply.Length - 2);
			if (m_Options.IsBadCheck)
			{
				crc ^= 0xFFFF;
			}
			reply[reply.Length - 2] = (byte)(crc & 0xFF);
			reply[reply.Length - 1] = (byte)(crc >> 8);
			m_Options.Delay();
			io.Write(reply);
		}

		// CRC-16/MODBUS (init FFFF, reflected polynomial A001); sent low byte first
		public static ushort GetCrc(byte[] buffer, int start, int len)
		{
			ushort crc = 0xFFFF;
			for (int i = start; i < start + len; i++)
			{
				crc ^= buffer[i];
				for (int bit = 0; bit < 8; bit++)
				{
					crc = ((crc & 0x0001) != 0) ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
				}
			}
			return crc;
		}

		//==============================================================================
		// Modbus TCP (MBAP header) on 127.0.0.1

		public void RunTcp(int port)
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			// Tests wait for this line (and learn the port when 0 was asked for)
			Console.WriteLine("NwsDevice listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
			Console.Out.Flush();
			while (true)
			{
				TcpClient client = listener.AcceptTcpClient();
				Thread thread = new Thread(() => ServeTcp(client));
				thread.IsBackground = true;
				thread.Start();
			}
		}

		private void ServeTcp(TcpClient client)
		{
			using (client)
			{
				try
				{
					NetworkStream stream = client.GetStream();
					byte[] header = new byte[7];
					while (ReadFull(stream, header, 7))
					{
						int len = (header[4] << 8) | header[5];
						if ((len < 2) || (254 < len))
						{
							return;
						}
						byte[] pdu = new byte[len - 1];
						if (ReadFull(stream, pdu, pdu.Length) == false)
						{
							return;
						}
						// Not Modbus, or another unit: no answer
						if ((header[2] != 0) || (header[3] != 0) || (header[6] != m_Options.Unit))
						{
							continue;
						}
						byte[] answer = Answer(pdu);
						if (answer == null)
						{
							continue;
						}

						byte[] reply = new byte[7 + answer.Length];
						Array.Copy(header, reply, 7);
						if (m_Options.IsBadCheck)
						{
							// TCP has no CRC: a wrong transaction id fails the master's check instead
							reply[0] ^= 0xFF;
							reply[1] ^= 0xFF;
						}
						reply[4] = 0;
						reply[5] = (byte)(answer.Length + 1);
						Array.Copy(answer, 0, reply, 7, answer.Length);
						m_Options.Delay();
						stream.Write(reply, 0, reply.Length);
					}
				}
				catch (IOException)
				{
					// the master went away
				}
			}
		}

		private static bool ReadFull(Stream stream, byte[] buffer, int len)
		{
			int got = 0;
			while (got < len)
			{
				int n = stream.Read(buffer, got, len - got);
				if (n <= 0)
				{
					return false;
				}
				got += n;
			}
			return true;
		}
	}
}
