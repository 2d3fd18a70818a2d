using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;

namespace CALNEDOR.Tests
{
	/// <summary>
	/// Test plumbing shared by the tests that talk to the device stand-in (stubs/NwsDevice).
	/// StartSerial/StartRkc/StartTcp run stubs/start-device.sh in a folder of their own and
	/// Dispose stops what it started.
	///
	/// Serial tests open a pty, which Mono's SerialPort can do only with the pty shim loaded into
	/// the test host: run the tests with LD_PRELOAD set to the shim that start-device.sh builds,
	///   gcc -shared -fPIC -o stubs/bin/libptyshim.so stubs/ptyshim.c -ldl
	///   LD_PRELOAD=$PWD/stubs/bin/libptyshim.so MONO_IOMAP=all xvfb-run -a dotnet test tests
	/// </summary>
	public sealed class DeviceFixture : IDisposable
	{
		private static int m_Count;

		private int m_Pid;

		// The pty link (serial) or null
		public string Link { get; private set; }

		// The TCP port on 127.0.0.1 (tcp) or 0
		public int Port { get; private set; }

		// The folder of this device's link, PID file and log
		public string RunFolder { get; private set; }

		// The repository root, found from this file's own path
		public static string RepoRoot
		{
			get { return GetRepoRoot(); }
		}

		private static string GetRepoRoot([CallerFilePath] string path = "")
		{
			return Path.GetDirectoryName(Path.GetDirectoryName(path));
		}

		// Modbus RTU on a pty; args are start-device.sh options such as "--fault", "silent"
		public static DeviceFixture StartSerial(params string[] args)
		{
			return Start(false, args);
		}

		// The RKC protocol on a pty
		public static DeviceFixture StartRkc(params string[] args)
		{
			string[] all = new string[args.Length + 1];
			all[0] = "--rkc";
			args.CopyTo(all, 1);
			return Start(false, all);
		}

		// Modbus TCP on 127.0.0.1 at a free port
		public static DeviceFixture StartTcp(params string[] args)
		{
			string[] all = new string[args.Length + 2];
			all[0] = "--tcp";
			all[1] = "0";
			args.CopyTo(all, 2);
			return Start(true, all);
		}

		// A TCP port on 127.0.0.1 that nothing listens on
		public static int FreeTcpPort()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		// A folder of its own under /tmp for one test's files
		public static string NewRunFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), "calnedor-test-" + Process.GetCurrentProcess().Id + "-" + Interlocked.Increment(ref m_Count));
			Directory.CreateDirectory(folder);
			return folder;
		}

		private static DeviceFixture Start(bool isTcp, string[] args)
		{
			if (!isTcp && (Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").IndexOf("libptyshim", StringComparison.Ordinal) < 0)
			{
				throw new InvalidOperationException("Serial tests need the pty shim: run them with LD_PRELOAD=" + Path.Combine(RepoRoot, "stubs", "bin", "libptyshim.so") + " (see DeviceFixture.cs)");
			}
			DeviceFixture device = new DeviceFixture();
			device.RunFolder = NewRunFolder();
			string pidFile = Path.Combine(device.RunFolder, "device.pid");
			string arguments = "\"" + Path.Combine(RepoRoot, "stubs", "start-device.sh") + "\" --pidfile \"" + pidFile + "\"";
			if (!isTcp)
			{
				arguments += " --link \"" + Path.Combine(device.RunFolder, "vcom0") + "\"";
			}
			foreach (string arg in args)
			{
				arguments += " " + arg;
			}
			ProcessStartInfo info = new ProcessStartInfo("sh", arguments);
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			info.RedirectStandardError = true;
			info.EnvironmentVariables["RUN"] = device.RunFolder;
			// The device runs without the shim and without the test host's path mapping
			info.EnvironmentVariables.Remove("LD_PRELOAD");
			info.EnvironmentVariables.Remove("MONO_IOMAP");
			using (Process process = Process.Start(info))
			{
				string error = "";
				process.ErrorDataReceived += (sender, e) => { if (e.Data != null) error += e.Data + "\n"; };
				process.BeginErrorReadLine();
				string output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				foreach (string line in output.Split('\n'))
				{
					if (line.StartsWith("LINK=", StringComparison.Ordinal)) device.Link = line.Substring(5);
					if (line.StartsWith("PORT=", StringComparison.Ordinal)) device.Port = int.Parse(line.Substring(5));
					if (line.StartsWith("PID=", StringComparison.Ordinal)) device.m_Pid = int.Parse(line.Substring(4));
				}
				if (process.ExitCode != 0 || device.m_Pid == 0)
				{
					device.Dispose();
					throw new InvalidOperationException("start-device.sh " + string.Join(" ", args) + " failed:\n" + output + error);
				}
			}
			return device;
		}

		public void Dispose()
		{
			try
			{
				Process.GetProcessById(m_Pid).Kill();
			}
			catch (Exception)
			{
				// already gone
			}
			try
			{
				Directory.Delete(RunFolder, true);
			}
			catch (Exception)
			{
				// left for the system's /tmp cleaning
			}
		}
	}
}
