// NwsDevice: stand-in for the NWS wireless temperature module and the field controllers that
// CALNEDOR talks to (there is no hardware here). One register model behind three framings:
//
//   mono NwsDevice.exe [--rtu]      Modbus RTU on stdin/stdout (default); put it on a pty with
//                                   socat pty,raw,echo=0,link=PATH EXEC:"mono NwsDevice.exe --unit 1"
//                                   prints "NwsDevice ready: rtu, unit 1" on stderr once it reads
//   mono NwsDevice.exe --tcp PORT   Modbus TCP on 127.0.0.1:PORT (0: any free port); prints
//                                   "NwsDevice listening on 127.0.0.1:PORT" once it accepts
//   mono NwsDevice.exe --rkc        RKC protocol (ANSI X3.28) on stdin/stdout
//
//   --unit N        slave / RKC address (default 1)
//   --block N       RKC: largest reply block in bytes before it is split with ETB (default 128)
//   --fault F       for tests, may be given more than once:
//                     silent       never answer
//                     badcrc       wrong CRC (RTU), wrong transaction id (TCP), wrong BCC (RKC polling)
//                     exception:N  Modbus: every request gets exception N; RKC: polling gets EOT,
//                                  selecting gets NAK
//                     delay:MS     answer MS milliseconds late
//
// stubs/start-device.sh starts it with socat and the pty shim; see there.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;
using System.Threading;

namespace NwsDevice
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			COptions options = new COptions();
			string mode = "rtu";
			int port = 0;
			try
			{
				for (int i = 0; i < args.Length; i++)
				{
					switch (args[i])
					{
						case "--rtu":
						case "--rkc":
							mode = args[i].Substring(2);
							break;
						case "--tcp":
							mode = "tcp";
							port = int.Parse(args[++i], CultureInfo.InvariantCulture);
							break;
						case "--unit":
							options.Unit = int.Parse(args[++i], CultureInfo.InvariantCulture);
							break;
						case "--block":
							options.BlockSize = int.Parse(args[++i], CultureInfo.InvariantCulture);
							break;
						case "--fault":
							options.AddFault(args[++i]);
							break;
						default:
							throw new ArgumentException(args[i]);
					}
				}
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine("NwsDevice: bad argument (" + ex.Message + ")");
				Console.Error.WriteLine("usage: NwsDevice.exe [--rtu | --rkc | --tcp PORT] [--unit N] [--block N] [--fault silent|badcrc|exception:N|delay:MS]...");
				return 2;
			}

			CNwsModel model = new CNwsModel();
			if (mode == "tcp")
			{
				new CModbusSlave(model, options).RunTcp(port);
				return 0;
			}

			// stdout is the line here, so the start script waits for this line on stderr
			CStdio io = new CStdio();
			Console.Error.WriteLine("NwsDevice ready: " + mode + ", unit " + options.Unit);
			if (mode == "rkc")
			{
				new CRkcSlave(model, options).Run(io);
			}
			else
			{
				new CModbusSlave(model, options).RunRtu(io);
			}
			return 0;
		}
	}

	// Command-line settings shared by the framings
	public class COptions
	{
		public int Unit = 1;
		public int BlockSize = 128;
		public bool IsSilent = false;
		public bool IsBadCheck = false;
		public int ExceptionCode = 0;
		public int DelayMsec = 0;

		public void AddFault(string fault)
		{
			string[] parts = fault.Split(':');
			switch (parts[0])
			{
				case "silent":
					IsSilent = true;
					break;
				case "badcrc":
					IsBadCheck = true;
					break;
				case "exception":
					ExceptionCode = int.Parse(parts[1], CultureInfo.InvariantCulture);
					break;
				case "delay":
					DelayMsec = int.Parse(parts[1], CultureInfo.InvariantCulture);
					break;
				default:
					throw new ArgumentException(fault);
			}
		}

		public void Delay()
		{
			if (0 < DelayMsec)
			{
				Thread.Sleep(DelayMsec);
			}
		}
	}

	// stdin/stdout as a byte line: a reader thread queues what arrives, so a read can time out
	public class CStdio
	{
		public const int TIMEOUT = -1;
		public const int EOF = -2;

		private BlockingCollection<int> m_Queue;
		private Stream m_Out;

		public CStdio()
		{
			m_Queue = new BlockingCollection<int>();
			m_Out = Console.OpenStandardOutput();
			Stream input = Console.OpenStandardInput();
			Thread thread = new Thread(() =>
			{
				byte[] buffer = new byte[256];
				int len;
				while (0 < (len = input.Read(buffer, 0, buffer.Length)))
				{
					for (int i = 0; i < len; i++)
					{
						m_Queue.Add(buffer[i]);
					}
				}
				m_Queue.Add(EOF);
			});
			thread.IsBackground = true;
			thread.Start();
		}

		// The next byte, TIMEOUT when none came within timeoutMsec, or EOF when stdin closed
		public int ReadByte(int timeoutMsec)
		{
			int rec;
			return m_Queue.TryTake(out rec, timeoutMsec) ? rec : TIMEOUT;
		}

		public void Write(byte[] buffer)
		{
			m_Out.Write(buffer, 0, buffer.Length);
			m_Out.Flush();
		}
	}
}
