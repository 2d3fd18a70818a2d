// Stand-in for the NWS wireless temperature module (six channels) and the field controllers that
// CALNEDOR talks to; there is no hardware here. This is the device's register model, shared by the
// Modbus RTU, Modbus TCP and RKC framings. It runs on its own clock: the values are worked out
// from the time elapsed since start-up whenever a request reads them.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace NwsDevice
{
	public class CNwsModel
	{
		//==============================================================================
		// Constants

		public const int CH_MAX = 6;

		// Register addresses (CNwsCom.cs)
		public const ushort REG0000_PV = 0x0000;
		public const ushort REG0008_SENSOR = 0x0008;
		public const ushort REG0010_BATTERY = 0x0010;
		public const ushort REG0018_WIRELESS = 0x0018;
		public const ushort REG0020_ERROR_CODE = 0x0020;
		public const ushort REG0021_SENSOR_READY = 0x0021;
		public const ushort REG0022_DECIMAL_POINT = 0x0022;
		public const ushort REG0084_LOGGING_DATA_COUNT = 0x0084;
		public const ushort REG008A_LOGGING_CURRENT_NUMBER = 0x008A;
		public const ushort REG0090_LOGGING_DATA = 0x0090;
		public const ushort REG0118_SAMPLING_TIME = 0x0118;
		public const ushort REG0153_SAMPLING_TIME_UNIT = 0x0153;
		public const ushort REG02F2_LOGGING_MODE = 0x02F2;
		public const ushort REG02F8_LOGGING_COMMAND = 0x02F8;
		public const ushort REG02FE_LOGGING_READ_NUMBER = 0x02FE;

		// The sensor reports busy (0x0021 = 1) this long after every logging command.
		private const double BUSY_SECOND = 0.3;
		// During complement a requested sample shows up in 0x008A/0x0090 after this delay.
		private const double READ_NUMBER_DELAY_SECOND = 0.25;

		//==============================================================================
		// Fields

		private object m_Lock;
		private Stopwatch m_Clock;

		// Registers that keep what is written: status (so a test can inject a state), decimal
		// points, sampling period and the logging registers.
		private Dictionary<ushort, ushort> m_Reg;

		// Logged samples in degC, sample n at index n-1
		private List<double[]> m_Samples;
		private bool m_IsLogging;
		private double m_NextSampleSecond;
		private double m_BusyUntilSecond;
		private ushort m_CurrentNumber;
		private int m_RequestedNumber;
		private double m_RequestDueSecond;

		// Set values of the controllers (RKC item S1); not part of the NWS register map
		private double[] m_Sv;

		//==============================================================================
		// Constructor

		public CNwsModel()
		{
			m_Lock = new object();
			m_Clock = Stopwatch.StartNew();
			m_Reg = new Dictionary<ushort, ushort>();
			for (int i = 0; i < CH_MAX; i++)
			{
				m_Reg[(ushort)(REG0008_SENSOR + i)] = 0;
				m_Reg[(ushort)(REG0022_DECIMAL_POINT + i)] = 1;
			}
			m_Reg[REG0010_BATTERY] = 2;				// 2: plenty of battery
			m_Reg[REG0018_WIRELESS] = 2;			// 2: wireless good, strong signal
			m_Reg[REG0020_ERROR_CODE] = 0;
			m_Reg[REG0118_SAMPLING_TIME] = 1;
			m_Reg[REG0153_SAMPLING_TIME_UNIT] = 1;	// 0: 0.1 s, 1: 1 s, 2: 1 min
			m_Reg[REG02F2_LOGGING_MODE] = 0;
			m_Reg[REG02F8_LOGGING_COMMAND] = 0;
			m_Reg[REG02FE_LOGGING_READ_NUMBER] = 0;

			m_Samples = new List<double[]>();
			m_IsLogging = false;
			m_NextSampleSecond = 0;
			m_BusyUntilSecond = 0;
			m_CurrentNumber = 0;
			m_RequestedNumber = -1;
			m_Sv = new double[CH_MAX];
		}

		//==============================================================================
		// Registers

		// Reads one register; false for an address the device does not have.
		public bool Read(ushort address, out ushort value)
		{
			lock (m_Lock)
			{
				double now = Update();
				value = 0;
				if ((REG0000_PV <= address) && (address < REG0000_PV + CH_MAX))
				{
					int ch = address - REG0000_PV;
					value = ToRaw(GetTemperature(ch, now), ch);
				}
				else if ((REG0090_LOGGING_DATA <= address) && (address < REG0090_LOGGING_DATA + CH_MAX))
				{
					int ch = address - REG0090_LOGGING_DATA;
					if (0 < m_CurrentNumber)
					{
						value = ToRaw(m_Samples[m_CurrentNumber - 1][ch], ch);
					}
				}
				else if (address == REG0021_SENSOR_READY)
				{
					value = (ushort)((now < m_BusyUntilSecond) ? 1 : 0);
				}
				else if (address == REG0084_LOGGING_DATA_COUNT)
				{
					value = (ushort)m_Samples.Count;
				}
				else if (address == REG008A_LOGGING_CURRENT_NUMBER)
				{
					value = m_CurrentNumber;
				}
				else
				{
					return m_Reg.TryGetValue(address, out value);
				}
				return true;
			}
		}

		public bool IsWritable(ushort address)
		{
			lock (m_Lock)
			{
				return m_Reg.ContainsKey(address);
			}
		}

		// Writes one register (check IsWritable first). The logging command and the read number
		// also act on the logging.
		public void Write(ushort address, ushort value)
		{
			lock (m_Lock)
			{
				double now = Update();
				m_Reg[address] = value;
				if (address == REG02F8_LOGGING_COMMAND)
				{
					m_BusyUntilSecond = now + BUSY_SECOND;
					m_RequestedNumber = -1;
					m_IsLogging = (value == 1);
					if (m_IsLogging)
					{
						// Start: clear the counters; sample 1 is taken as soon as the sensor is ready
						m_Samples.Clear();
						m_CurrentNumber = 0;
						m_NextSampleSecond = m_BusyUntilSecond;
					}
				}
				else if ((address == REG02FE_LOGGING_READ_NUMBER) && (m_Reg[REG02F8_LOGGING_COMMAND] == 2))
				{
					m_RequestedNumber = value;
					m_RequestDueSecond = now + READ_NUMBER_DELAY_SECOND;
				}
			}
		}

		//==============================================================================
		// RKC items

		public double GetPv(int ch)
		{
			lock (m_Lock)
			{
				return GetTemperature(ch, Update());
			}
		}

		public double GetSv(int ch)
		{
			lock (m_Lock)
			{
				return m_Sv[ch];
			}
		}

		public void SetSv(int ch, double value)
		{
			lock (m_Lock)
			{
				m_Sv[ch] = value;
			}
		}

		public int GetDecimalPoint(int ch)
		{
			lock (m_Lock)
			{
				return GetDigits(ch);
			}
		}

		//==============================================================================
		// Clock

		// Brings the logging up to the present and returns the present in seconds since start.
		private double Update()
		{
			double now = m_Clock.Elapsed.TotalSeconds;
			while (m_IsLogging && (m_NextSampleSecond <= now))
			{
				double[] sample = new double[CH_MAX];
				for (int ch = 0; ch < CH_MAX; ch++)
				{
					sample[ch] = GetTemperature(ch, m_NextSampleSecond);
				}
				m_Samples.Add(sample);
				m_CurrentNumber = (ushort)m_Samples.Count;
				m_NextSampleSecond += GetSamplingSecond();
			}
			if ((0 <= m_RequestedNumber) && (m_RequestDueSecond <= now))
			{
				// A number that was never logged is not reported, so the program's wait runs out
				if ((1 <= m_RequestedNumber) && (m_RequestedNumber <= m_Samples.Count))
				{
					m_CurrentNumber = (ushort)m_RequestedNumber;
				}
				m_RequestedNumber = -1;
			}
			return now;
		}

		// Sampling period from 0x0118 and its unit 0x0153, as CNwsCom works it out
		private double GetSamplingSecond()
		{
			double unit;
			switch (m_Reg[REG0153_SAMPLING_TIME_UNIT])
			{
				case 0:
					unit = 0.1;
					break;
				case 2:
					unit = 60.0;
					break;
				default:
					unit = 1.0;
					break;
			}
			return Math.Max(0.1, m_Reg[REG0118_SAMPLING_TIME] * unit);
		}

		// Each channel drifts slowly around 25 degC: 25.0 + 0.1 * ch +/- 0.5 over a 10 s cycle
		private static double GetTemperature(int ch, double second)
		{
			return 25.0 + 0.1 * ch + 0.5 * Math.Sin(2.0 * Math.PI * second / 10.0 + ch);
		}

		// Decimal places of a channel: 0x0022.. holds 0-4, anything else counts as 0 (as in CNwsCom)
		private int GetDigits(int ch)
		{
			ushort dp = m_Reg[(ushort)(REG0022_DECIMAL_POINT + ch)];
			return (dp <= 4) ? dp : 0;
		}

		private ushort ToRaw(double temperature, int ch)
		{
			double raw = Math.Round(temperature * Math.Pow(10, GetDigits(ch)));
			return (ushort)Math.Max(0, Math.Min(ushort.MaxValue, raw));
		}
	}
}
