/*
 * Talks Modbus to a six-channel measuring device through a CComOneModbus link, mirrors its
 * registers in properties named after their addresses, and divides raw readings by each channel's
 * decimal-point coefficient. ReadControllerConfigration sets the coefficients and SamplingSecond
 * that later scaling and timing use. ReadPv reads live values and then the status registers, which
 * are read in round-robin. A logging session runs StartLogging, then repeated ReadLoggingData
 * polls that grow MRA0090_LoggingData up to the device's current sample number, then
 * StopLoggingWithComplement, which asks the device again for samples still marked invalid. Every
 * command write goes through WriteCommand, which waits for the ready register to read 0 before and
 * after writing.
 */
using P04Com1;
using P06Modbus1;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace CALNEDOR
{
	/// <summary>
	/// 視界計通信クラス
	/// </summary>
	public class CNwsCom
	{
		#region インナークラス

		/// <summary>
		/// ロギングデータ
		/// </summary>
		public class CLoggingData
		{
			/// <summary>
			/// データ有効
			/// </summary>
			public bool IsValid { get; set; }
			/// <summary>
			/// 現在値
			/// </summary>
			public double[] Data { get; set; }
			/// <summary>
			/// ロギング時間
			/// </summary>
			public DateTime Time { get; set; }

			/// <summary>
			/// コンストラクタ
			/// </summary>
			public CLoggingData()
			{
				// A fresh entry is invalid with all channels zero. StartLogging uses one as the
				// index 0 placeholder, and GetSamePreviousLoggingData returns one when it finds no
				// earlier valid entry.
				IsValid = false;
				Data = new double[NWS_CH_MAX];
				for (int i = 0; i < NWS_CH_MAX; i++)
				{
					Data[i] = 0;
				}
				// new DateTime() is DateTime.MinValue; callers overwrite Time once the sample's
				// position is known.
				Time = new DateTime();
			}

			/// <summary>
			/// コンストラクタ（コピー）
			/// </summary>
			public CLoggingData(CLoggingData ancestors)
			{
				IsValid = ancestors.IsValid;
				// Allocates a new array so the copy's channel values are independent of the
				// source. Time is not copied, so ReadLoggingData sets it on each gap entry it
				// creates.
				Data = new double[NWS_CH_MAX];
				for (int i = 0; i < NWS_CH_MAX; i++)
				{
					Data[i] = ancestors.Data[i];
				}
			}
		}

		/// <summary>
		/// 表示 小数点位置
		/// </summary>
		public class CDecimalPoint
		{
			/// <summary>
			/// 表示 小数点位置データ
			/// </summary>
			public static double[] CoefficientByDecimalPoint = new double[]
			{
				1, 10, 100, 1000, 10000
			};

			/// <summary>
			/// 表示 小数点位置
			/// </summary>
			private ushort _Data;

			/// <summary>
			/// 表示 小数点位置
			/// </summary>
			public ushort Data
			{
				get { return _Data; }
				set
				{
					_Data = value;
					// Positions 0 to 4 map to divisors 1 to 10000 and any larger value falls back
					// to 1. For example, Data = 3 gives 1000, while Data = 7 gives 1.
					if (_Data < CoefficientByDecimalPoint.Length)
					{
						Coefficient = CoefficientByDecimalPoint[value];
					}
					else
					{
						Coefficient = 1;
					}
				}
			}
			/// <summary>
			/// 小数点位置による係数
			/// </summary>
			public double Coefficient { get; private set; }

			/// <summary>
			/// コンストラクタ
			/// </summary>
			public CDecimalPoint()
			{
				// Starts at one decimal place, divisor 10, until ReadControllerConfigration stores
				// the device's value.
				Data = 1;
				Coefficient = 10;
			}
		}
		#endregion インナークラス

		#region 定数

		/// <summary>
		/// チャンネル数
		/// </summary>
		public const int NWS_CH_MAX = 6;

		/// <summary>
		/// レジスタアドレス
		/// </summary>
		public const ushort REGISTER0000_PV = 0x0000;
		/// <summary>
		/// レジスタアドレス
		/// </summary>
		public const ushort REGISTER0008_SENSOR = 0x0008;
		/// <summary>
		/// レジスタアドレス
		/// </summary>
		public const ushort REGISTER0010_BATTERY = 0x0010;
		/// <summary>
		/// レジスタアドレス
		/// </summary>
		public const ushort REGISTER0018_WIRELESS = 0x0018;
		/// <summary>
		/// レジスタアドレス
		/// </summary>
		public const ushort REGISTER0020_ERROR_CODE = 0x0020;
		/// <summary>
		/// レジスタアドレス
		/// </summary>
		public const ushort REGISTER0021_SENSOR_READY = 0x0021;
		/// <summary>
		/// レジスタアドレス
		/// </summary>
		public const ushort REGISTER0022_DECIMAL_POINT = 0x0022;
		/// <summary>
		/// レジスタアドレス
		/// </summary>
		public const ushort REGISTER0084_LOGGING_DATA_COUNT = 0x0084;
		/// <summary>
		/// レジスタアドレス
		/// </summary>
		public const ushort REGISTER008A_LOGGING_CURRENT_NUMBER = 0x008A;
		/// <summary>
		/// レジスタアドレス
		/// </summary>
		public const ushort REGISTER0090_LOGGING_DATA = 0x0090;
		/// <summary>
		/// レジスタアドレス
		/// </summary>
		public const ushort REGISTER0118_SAMPLING_TIME = 0x0118;
		/// <summary>
		/// レジスタアドレス
		/// </summary>
		public const ushort REGISTER0153_SAMPLING_TIME_UNIT = 0x0153;
		/// <summary>
		/// レジスタアドレス
		/// </summary>
		public const ushort REGISTER02F2_LOGGING_MODE = 0x02F2;
		/// <summary>
		/// レジスタアドレス
		/// </summary>
		public const ushort REGISTER02F8_LOGGING_COMMAND = 0x02F8;
		/// <summary>
		/// レジスタアドレス
		/// </summary>
		public const ushort REGISTER02FE_LOGGING_READ_NUMBER = 0x02FE;

		/// <summary>
		/// ロギングコマンド
		/// </summary>
		public const ushort LOGGING_COMMAND0_STOP = 0;
		/// <summary>
		/// ロギングコマンド
		/// </summary>
		public const ushort LOGGING_COMMAND1_START = 1;
		/// <summary>
		/// ロギングコマンド
		/// </summary>
		public const ushort LOGGING_COMMAND2_COMPLEMENT = 2;
		#endregion 定数

		#region メンバー

		/// <summary>
		/// PV（現在値）
		/// </summary>
		public double[] MRA0000_Pv { get; private set; }
		/// <summary>
		/// センサ エラー
		/// </summary>
		public ushort[] MRA0008_SensorError { get; private set; }
		/// <summary>
		/// バッテリ（電池電圧）
		/// </summary>
		public ushort MRA0010_Battery { get; private set; }
		/// <summary>
		/// 無線品質
		/// </summary>
		public ushort MRA0018_Wireless { get; private set; }
		/// <summary>
		/// エラーコード デバイス側のコード
		/// </summary>
		public ushort MRA0020_ErrorCode { get; private set; }
		/// <summary>
		/// センサ動作状態
		/// </summary>
		public ushort MRA0021_SensorReady { get; private set; }
		/// <summary>
		/// 表示 小数点位置
		/// </summary>
		public CDecimalPoint[] MRA0022_DecimalPoint { get; private set; }
		/// <summary>
		/// ロギングデータ数
		/// </summary>
		public ushort MRA0084_LoggingDataCount { get; private set; }
		/// <summary>
		/// ロギングデータ番号（いま保存しているデータ番号）
		/// </summary>
		public ushort MRA008A_LoggingCurrentNumber { get; private set; }
		/// <summary>
		/// ロギングデータ
		/// </summary>
		public List<CLoggingData> MRA0090_LoggingData { get; private set; }
		/// <summary>
		/// 移動平均周期
		/// </summary>
		public ushort MRA0118_SamplingTime { get; set; }
		/// <summary>
		/// 移動平均時間単位
		/// </summary>
		public ushort MRA0153_SamplingTimeUnit { get; set; }
		/// <summary>
		/// ロギングモード
		/// </summary>
		public ushort MRA02F2_LoggingMode { get; set; }
		/// <summary>
		/// ロギング指令
		/// </summary>
		public ushort MRA02F8_LoggingCommand { get; set; }
		/// <summary>
		/// ロギングデータ読込番号
		/// </summary>
		public ushort MRA02FE_LoggingReadNumber { get; set; }

		/// <summary>
		/// ロギング開始時間
		/// </summary>
		public DateTime LoggingStartTime { get; set; }
		/// <summary>
		/// 基準線判定開始行
		/// </summary>
		public int NumberOfReferenceLineStart { get; set; }
		/// <summary>
		/// 補間ロギング保存周期
		/// </summary>
		public double SamplingSecond { get; set; }
		/// <summary>
		/// 通信回数 4のとき取得
		/// </summary>
		private int ReadControllerStatusCounter { get; set; }
		/// <summary>
		/// 最初のロギングデータ
		/// </summary>
		private bool IsGetFirstLoggingData { get; set; }

		#endregion メンバー

		#region 構築、消滅

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CNwsCom()
		{
			MRA0000_Pv = new double[NWS_CH_MAX];
			MRA0008_SensorError = new ushort[NWS_CH_MAX];
			MRA0010_Battery = 0;
			MRA0018_Wireless = 0;
			MRA0020_ErrorCode = 0;
			// Any nonzero value makes ReadLoggingData return early, so logging reads stay off
			// until WaitForSettingFinish stores a 0 read from the device.
			MRA0021_SensorReady = 0xFF;
			MRA0022_DecimalPoint = new CDecimalPoint[NWS_CH_MAX];
			MRA0084_LoggingDataCount = 0;
			MRA008A_LoggingCurrentNumber = 0;
			MRA0090_LoggingData = new List<CLoggingData>();
			MRA0118_SamplingTime = 1;
			MRA0153_SamplingTimeUnit = 1;
			MRA02F2_LoggingMode = 0;
			MRA02F8_LoggingCommand = 0;
			MRA02FE_LoggingReadNumber = 0;
			for (int i = 0; i < NWS_CH_MAX; i++)
			{
				MRA0000_Pv[i] = 0;
				MRA0008_SensorError[i] = 0;
				// Each channel gets its own CDecimalPoint instance, so channels can be scaled
				// differently.
				MRA0022_DecimalPoint[i] = new CDecimalPoint();
			}
			LoggingStartTime = DateTime.Now;
			NumberOfReferenceLineStart = 0;
			// One second per sample until ReadControllerConfigration derives the real period;
			// GetTotalTime and both wait timeouts use this value.
			SamplingSecond = 1;
			ReadControllerStatusCounter = 0;
			IsGetFirstLoggingData = false;
		}
		#endregion 構築、消滅

		#region 共有メソッド

		/// <summary>
		/// 通信モジュール通信開始
		/// </summary>
		/// <param name="vc"></param>
		/// <returns></returns>
		public static bool Connect(P03VC1.CVC1 vc)
		{
			//コネクション開始
			vc.Connect();

			//タイムアウトしたらコネクション失敗
			int loopTimeout = (vc.CType[0].InitialOrderList.Length * vc.Com.Set.TimeoutTime + 1) * 10;

			// Polls every 100 ms until ComTaskNumMax reads -1, and loopTimeout counts those ticks.
			// For example, 3 initial orders with TimeoutTime 2 give (3*2+1)*10 = 70 ticks, about 7
			// seconds of sleeping, before disconnecting and returning false.
			while (vc.ComTaskNumMax != -1)
			{
				Thread.Sleep(100);
				if (loopTimeout > 0)
				{
					loopTimeout--;
				}
				else
				{
					vc.Disconnect();
					return false;
				}
			}

			//通信結果
			return vc.IsActCom;
		}

		/// <summary>
		/// コントローラからレジスタの読み込み（設定、ロギング条件設定）
		/// </summary>
		/// <returns></returns>
		public bool ReadControllerConfigration(CComOneModbus comOneModbus, int deviceAddress)
		{
			//戻り値
			bool is_modbus_success = true;

			//レジスタ
			ushort[] data;

			//データ形式	
			comOneModbus.ReadCom(REGISTER0022_DECIMAL_POINT, out data, deviceAddress, NWS_CH_MAX);
			// The decimal points are read first. Here and in each later step, a failure skips the
			// remaining steps and leaves the earlier stored values in place.
			if (comOneModbus.ComResult == CComOneModbus.ENUM_COM_RESULT.NO_ERROR)
			{
				for (int i = 0; i < NWS_CH_MAX; i++)
				{
					MRA0022_DecimalPoint[i].Data = data[i];
				}
			}
			else
			{
				is_modbus_success = false;
			}

			//移動平均周期
			if (is_modbus_success)
			{
				// Runs only after the block read succeeded, which is what gives data an array to
				// reuse; the single register lands in slot 0.
				comOneModbus.ReadCom(REGISTER0118_SAMPLING_TIME, out data[0], deviceAddress);
				if (comOneModbus.ComResult == CComOneModbus.ENUM_COM_RESULT.NO_ERROR)
				{
					MRA0118_SamplingTime = data[0];
				}
				else
				{
					is_modbus_success = false;
				}
			}

			//時間単位
			if (is_modbus_success)
			{
				comOneModbus.ReadCom(REGISTER0153_SAMPLING_TIME_UNIT, out data[0], deviceAddress);
				if (comOneModbus.ComResult == CComOneModbus.ENUM_COM_RESULT.NO_ERROR)
				{
					MRA0153_SamplingTimeUnit = data[0];
				}
				else
				{
					is_modbus_success = false;
				}
			}

			//補間ロギング保存周期
			if (is_modbus_success)
			{
				// Converts the period into seconds by unit code: 0 is tenths, 2 is minutes, and 1
				// or any unrecognised code is seconds. For example, time 5 with unit 2 gives 300
				// s, and with unit 0 gives 0.5 s.
				switch (MRA0153_SamplingTimeUnit)
				{
					case 0:		// 0.1秒
						SamplingSecond = MRA0118_SamplingTime * 0.1;
						break;
					case 1:		// 1秒
					default:
						SamplingSecond = MRA0118_SamplingTime * 1.0;
						break;
					case 2:		// 1分
						SamplingSecond = MRA0118_SamplingTime * 60.0;
						break;
				}
			}
			return is_modbus_success;
		}

		/// <summary>
		/// コントローラからレジスタの読み込み（状態など）
		/// </summary>
		/// <returns></returns>
		public bool ReadControllerStatusAll(CComOneModbus comOneModbus, int deviceAddress)
		{
			bool result = true;
			// Four calls move the round-robin counter through all four status registers once,
			// whichever register it starts on. The first failed read stops the loop and returns
			// false.
			for (int i = 0; i < 4; i++)
			{
				result &= ReadControllerStatus(comOneModbus, deviceAddress);
				if (result == false)
				{
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// コントローラからレジスタの読み込み（状態など）
		/// </summary>
		/// <returns></returns>
		public bool ReadControllerStatus(CComOneModbus comOneModbus, int deviceAddress)
		{
			//レジスタ
			ushort[] data = new ushort[NWS_CH_MAX];
			bool is_modbus_success = true;
			// Each call reads one status register and moves the counter on even when the read
			// fails, so a failing register does not block the others. The order is sensor errors,
			// battery, wireless, error code, then back to the start.
			switch (ReadControllerStatusCounter)
			{
				case 0:
					//センサエラー
					comOneModbus.ReadCom(REGISTER0008_SENSOR, out data, deviceAddress, NWS_CH_MAX);
					if (comOneModbus.ComResult == CComOneModbus.ENUM_COM_RESULT.NO_ERROR)
					{
						// Replaces the whole array with the one returned by the read instead of
						// copying into the existing one.
						MRA0008_SensorError = data;
					}
					else
					{
						is_modbus_success = false;
					}
					ReadControllerStatusCounter = 1;
					break;
				case 1:
					//バッテリ
					comOneModbus.ReadCom(REGISTER0010_BATTERY, out data[0], deviceAddress);
					if (comOneModbus.ComResult == CComOneModbus.ENUM_COM_RESULT.NO_ERROR)
					{
						MRA0010_Battery = data[0];
					}
					else
					{
						is_modbus_success = false;
					}
					ReadControllerStatusCounter = 2;
					break;
				case 2:
					//無線品質
					comOneModbus.ReadCom(REGISTER0018_WIRELESS, out data[0], deviceAddress);
					if (comOneModbus.ComResult == CComOneModbus.ENUM_COM_RESULT.NO_ERROR)
					{
						MRA0018_Wireless = data[0];
					}
					else
					{
						is_modbus_success = false;
					}
					ReadControllerStatusCounter = 3;
					break;
				case 3:
					//エラーコード
					comOneModbus.ReadCom(REGISTER0020_ERROR_CODE, out data[0], deviceAddress);
					if (comOneModbus.ComResult == CComOneModbus.ENUM_COM_RESULT.NO_ERROR)
					{
						MRA0020_ErrorCode = data[0];
					}
					else
					{
						is_modbus_success = false;
					}
					ReadControllerStatusCounter = 0;
					break;
			}
			return is_modbus_success;
		}

		/// <summary>
		/// ロギング初期化
		/// </summary>
		/// <returns></returns>
		public bool InitializeLogging(CComOneModbus comOneModbus, int deviceAddress)
		{
			//戻り値
			bool is_modbus_success = true;

			//ロギング指令を停止
			is_modbus_success = WriteCommand(LOGGING_COMMAND0_STOP, comOneModbus, deviceAddress);
			// Each step runs only if the previous one succeeded: write the stop command, clear the
			// mode register, then wait for the device to report ready.
			if (is_modbus_success)
			{
				//ロギングモードを情報を0クリア
				is_modbus_success = comOneModbus.WriteCom(REGISTER02F2_LOGGING_MODE, 0, deviceAddress);
			}
			if ((is_modbus_success)
				&& (comOneModbus.ComResult != CComOneModbus.ENUM_COM_RESULT.NO_ERROR))
			{
				is_modbus_success = false;
			}
			if (is_modbus_success)
			{
				//ロギング指令を停止反映待ち
				is_modbus_success = WaitForSettingFinish(comOneModbus, deviceAddress);
			}
			if (is_modbus_success)
			{
				// The local copy of the mode is updated only after the device has reported ready.
				MRA02F2_LoggingMode = 0;
			}
			// Callers get true only if all of the steps above succeeded.
			return is_modbus_success;
		}

		/// <summary>
		/// 現在値 取得
		/// </summary>
		/// <returns></returns>
		public bool ReadPv(CComOneModbus comOneModbus, int deviceAddress)
		{
			bool is_modbus_success;

			//レジスタ
			ushort[] data;
			comOneModbus.ReadCom(REGISTER0000_PV, out data, deviceAddress, NWS_CH_MAX);
			if (comOneModbus.ComResult == CComOneModbus.ENUM_COM_RESULT.NO_ERROR)
			{
				for (int i = 0; i < NWS_CH_MAX; i++)
				{
					// Raw counts are divided by each channel's coefficient; for example, raw 1234
					// with decimal point 2 gives 12.34.
					MRA0000_Pv[i] = data[i] / MRA0022_DecimalPoint[i].Coefficient;
				}
				is_modbus_success = true;
			}
			else
			{
				is_modbus_success = false;
			}

			//センサ状態取得
			if (is_modbus_success)
			{
				// Live values are followed by one full pass over the status registers, so a status
				// read failure also fails this call.
				is_modbus_success = ReadControllerStatusAll(comOneModbus, deviceAddress);
			}
			return is_modbus_success;
		}

		/// <summary>
		/// ロギング開始
		/// </summary>
		/// <returns></returns>
		public bool StartLogging(CComOneModbus comOneModbus, int deviceAddress)
		{
			//保存データ
			MRA0090_LoggingData = new List<CLoggingData>();
			// Index 0 is a placeholder so that a list index equals the device's logging number.
			// Gap filling and complement both work from index 1.
			MRA0090_LoggingData.Add(new CLoggingData());
			MRA008A_LoggingCurrentNumber = 0;

			//ロギング指令
			var result = WriteCommand(LOGGING_COMMAND1_START, comOneModbus, deviceAddress);

			//開始時間記録（インディケーターを開始ボタン直後から表示する為、ここで記録）
			LoggingStartTime = DateTime.Now;
			// The start time is only a first estimate. Because IsGetFirstLoggingData is cleared,
			// ReadData moves the start time back once the first real sample arrives.
			MRA0090_LoggingData[0].Time = LoggingStartTime;

			//最初のロギングデータ
			IsGetFirstLoggingData = false;
			return result;
		}

		/// <summary>
		/// ロギング終了
		/// </summary>
		/// <returns></returns>
		public bool StopLogging(CComOneModbus comOneModbus, int deviceAddress)
		{
			//ロギング指令
			return WriteCommand(LOGGING_COMMAND0_STOP, comOneModbus, deviceAddress);
		}

		/// <summary>
		/// ロギング終了（補完込み）
		/// </summary>
		/// <returns></returns>
		public bool StopLoggingWithComplement(CComOneModbus comOneModbus, int deviceAddress, out int getDataCount)
		{
			// Counts entries from index 1 up that are still marked invalid; index 0 is skipped
			// because it is StartLogging's placeholder.
			getDataCount = 0;

			//補完ロギング
			int complementCount = 0;
			for (int i = 1; i < MRA0090_LoggingData.Count; i++)
			{
				if (MRA0090_LoggingData[i].IsValid == false)
				{
					complementCount++;
				}
			}

			// With nothing missing, the complement command is skipped. In every case the method
			// ends by writing the stop command and returns only that write's result.
			if (0 < complementCount)
			{
				//ロギング指令
				bool is_modbus_success = WriteCommand(LOGGING_COMMAND2_COMPLEMENT, comOneModbus, deviceAddress);
				if (is_modbus_success)
				{
					FormProgressBar1 progressBar = new FormProgressBar1(CText1.TextMessage.NwsComProgressComplement, 0, complementCount);
					// The progress window appears only when more than one sample has to be
					// fetched.
					if (1 < complementCount)
					{
						progressBar.Show();
					}

					for (int i = 1; i < MRA0090_LoggingData.Count; i++)
					{
						if (MRA0090_LoggingData[i].IsValid == false)
						{
							bool is_get_data;
							// The first failed exchange ends the pass. getDataCount counts each
							// call that returned true, including calls where Complement ran out of
							// time without a matching sample.
							if (Complement(comOneModbus, deviceAddress, i, out is_get_data) == false)
							{
								break;
							}
							else
							{
								getDataCount++;
								progressBar.UpdateView(getDataCount);
							}
						}
					}
					if (1 < complementCount)
					{
						progressBar.Close();
					}
				}
			}
			//ロギング指令
			return WriteCommand(LOGGING_COMMAND0_STOP, comOneModbus, deviceAddress);
		}

		/// <summary>
		/// 補完ロギング
		/// </summary>
		/// <param name="number"></param>
		/// <param name="isGetData"></param>
		/// <returns></returns>
		private bool Complement(CComOneModbus comOneModbus, int deviceAddress, int number, out bool isGetData)
		{
			//戻り値
			bool is_modbus_success = true;

			isGetData = false;

			//補間ロギング番号を指定
			comOneModbus.WriteCom(REGISTER02FE_LOGGING_READ_NUMBER, (ushort)number, deviceAddress);
			// Tells the device which sample number to replay; a failed write skips the wait and
			// returns false.
			if (comOneModbus.ComResult != CComOneModbus.ENUM_COM_RESULT.NO_ERROR)
			{
				is_modbus_success = false;
			}

			//取得するデータ番号を保管
			if (is_modbus_success)
			{
				MRA02FE_LoggingReadNumber = (ushort)number;
			}
			if (is_modbus_success)
			{
				//補間ロギングが指定したデータ番号になるまで待つ
				ushort[] data = new ushort[NWS_CH_MAX];

				//時間計測（サンプリング周期の2倍（秒）+0.5（秒））
				long waitMilliseconds = GetWaitTimeForNwsCom(SamplingSecond);
				Stopwatch stopWatch = new Stopwatch();
				stopWatch.Start();
				// Polls the current-number register until it equals the requested number, for at
				// most GetWaitTimeForNwsCom (for example, 2500 ms at a 1 s period). If time runs
				// out, the entry stays invalid and the method still returns true with isGetData
				// false.
				do
				{
					//データ番号読込（データ番号だけを読み出す）
					comOneModbus.ReadCom(REGISTER008A_LOGGING_CURRENT_NUMBER, out data[0], deviceAddress);
					if (comOneModbus.ComResult == CComOneModbus.ENUM_COM_RESULT.NO_ERROR)
					{
						if (number == data[0])
						{
							//データ
							comOneModbus.ReadCom(REGISTER0090_LOGGING_DATA, out data, deviceAddress, NWS_CH_MAX);
							// The entry's time is set from its sample number whether or not the
							// data read succeeds.
							TimeSpan span = GetTotalTime(number);
							MRA0090_LoggingData[number].Time = LoggingStartTime + span;
							if (comOneModbus.ComResult == CComOneModbus.ENUM_COM_RESULT.NO_ERROR)
							{
								MRA0090_LoggingData[number].IsValid = true;
								for (int i = 0; i < NWS_CH_MAX; i++)
								{
									MRA0090_LoggingData[number].Data[i] = data[i] / MRA0022_DecimalPoint[i].Coefficient;
								}
								isGetData = true;
								break;
							}
							else
							{
								// A failed data read zeroes the entry and marks it invalid before
								// returning false.
								MRA0090_LoggingData[number].IsValid = false;
								for (int i = 0; i < NWS_CH_MAX; i++)
								{
									MRA0090_LoggingData[number].Data[i] = 0;
								}
								is_modbus_success = false;
								break;
							}
						}
					}
					else
					{
						is_modbus_success = false;
						break;
					}
				} while (stopWatch.ElapsedMilliseconds < waitMilliseconds);
				stopWatch.Stop();
			}
			return is_modbus_success;
		}

		/// <summary>
		/// ロギングデータ読込
		/// </summary>
		/// <returns></returns>
		public bool ReadLoggingData(CComOneModbus comOneModbus, int deviceAddress, out bool isGetData)
		{
			// Returns true without touching the device unless the last stored ready value was 0
			// and the last command written was start, so a poll outside a running session does
			// nothing.
			isGetData = false;

			//ロギング状態を計測時のみに限定する為、
			//表示器で表示しているロギング指令、センサ通信状態をチェック
			if ((MRA0021_SensorReady != 0) || (1 != MRA02F8_LoggingCommand))
			{
				return true;
			}

			bool is_modbus_success;

			ushort result;
			comOneModbus.ReadCom(REGISTER008A_LOGGING_CURRENT_NUMBER, out result, deviceAddress);
			// The device's current logging number decides the path: a changed number leads to a
			// data read, and an unchanged one leads to an idle poll.
			if (comOneModbus.ComResult == CComOneModbus.ENUM_COM_RESULT.NO_ERROR)
			//保存しているロギングデータ番号を読込できた
			{
				// Any change counts as progress, including a smaller number. The list is extended
				// only when the number exceeds its last index.
				if (MRA008A_LoggingCurrentNumber != result)
				//保存しているロギングデータ番号から進んでいる
				{
					//保存しているロギングデータ番号を保管
					MRA008A_LoggingCurrentNumber = result;

					//ロギングデータを2サンプリング前のデータで埋める
					CLoggingData sampling = GetSamePreviousLoggingData(
						MRA008A_LoggingCurrentNumber);
					// Gap entries copy the latest earlier valid sample but stay invalid, so
					// StopLoggingWithComplement fetches them again. For example, with entries 0 to
					// 3 and the device at 6, entries 4, 5 and 6 are added at 3, 4 and 5 sampling
					// periods after the start.
					sampling.IsValid = false;
					for (int i = MRA0090_LoggingData.Count; i <= MRA008A_LoggingCurrentNumber; i++)
					{
						CLoggingData inter = new CLoggingData(sampling);
						TimeSpan span = GetTotalTime(i);
						inter.Time = LoggingStartTime + span;
						MRA0090_LoggingData.Add(inter);
					}
					// The entry for the current number now exists, so ReadData overwrites it with
					// the real reading.
					is_modbus_success = ReadData(comOneModbus, deviceAddress);
					if (is_modbus_success)
					{
						isGetData = true;
					}
				}
				else
				//保存しているロギングデータ番号から進んでいない
				{
					// On an idle poll, one status register is refreshed instead. Its result is
					// ignored, so each status value is updated about every fourth idle poll.
					ReadControllerStatus(comOneModbus, deviceAddress);
					is_modbus_success = true;
				}
			}
			else
			{
				is_modbus_success = false;
			}

			//ロギングデータ数
			if (is_modbus_success)
			{
				// The data count is read after either branch, but only if everything before it
				// succeeded.
				comOneModbus.ReadCom(REGISTER0084_LOGGING_DATA_COUNT, out result, deviceAddress);
				if (comOneModbus.ComResult == CComOneModbus.ENUM_COM_RESULT.NO_ERROR)
				{
					MRA0084_LoggingDataCount = result;
				}
				else
				{
					is_modbus_success = false;
				}
			}
			return is_modbus_success;
		}

		/// <summary>
		/// データ読込
		/// </summary>
		/// <returns></returns>
		private bool ReadData(CComOneModbus comOneModbus, int deviceAddress)
		{
			bool is_modbus_success;
			ushort[] data;
			comOneModbus.ReadCom(REGISTER0090_LOGGING_DATA, out data, deviceAddress, NWS_CH_MAX);
			if (comOneModbus.ComResult == CComOneModbus.ENUM_COM_RESULT.NO_ERROR)
			{
				//計測開始時刻取得
				if (IsGetFirstLoggingData == false)
				{
					// The first successful sample re-anchors the start time to now minus that
					// sample's offset; for example, sample 5 at a 1 s period gives now minus 4 s.
					IsGetFirstLoggingData = true;
					TimeSpan span = GetTotalTime(MRA008A_LoggingCurrentNumber);
					LoggingStartTime = DateTime.Now - span;
				}

				// This indexing relies on ReadLoggingData having already grown the list far enough
				// to hold the current number.
				MRA0090_LoggingData[MRA008A_LoggingCurrentNumber].IsValid = true;
				for (int i = 0; i < NWS_CH_MAX; i++)
				{
					MRA0090_LoggingData[MRA008A_LoggingCurrentNumber].Data[i] = data[i] / MRA0022_DecimalPoint[i].Coefficient;
				}
				is_modbus_success = true;
			}
			else
			{
				// A failed read leaves this entry invalid with zeroed channels, so complement will
				// request it again.
				MRA0090_LoggingData[MRA008A_LoggingCurrentNumber].IsValid = false;
				for (int i = 0; i < NWS_CH_MAX; i++)
				{
					MRA0090_LoggingData[MRA008A_LoggingCurrentNumber].Data[i] = 0;
				}
				is_modbus_success = false;
			}
			// The time is recomputed after any re-anchoring, so this entry uses the updated start
			// time.
			TimeSpan span2 = GetTotalTime(MRA008A_LoggingCurrentNumber);
			MRA0090_LoggingData[MRA008A_LoggingCurrentNumber].Time = LoggingStartTime + span2;
			return is_modbus_success;
		}

		/// <summary>
		/// 計測経過時間取得
		/// </summary>
		/// <param name="samplingCount"></param>
		/// <returns></returns>
		private TimeSpan GetTotalTime(int samplingCount)
		{
			//0オリジンで加算
			//　0＋サンプリング時間　サンプリング時間
			//　1＋サンプリング時間　サンプリング時間 ×　2
			if (0 < samplingCount)
			{
				// Numbers 0 and 1 both map to zero elapsed time, and any larger n maps to n-1
				// periods.
				samplingCount--;
			}

			//補間ロギング周期で経過時間取得
			int ss = (int)(samplingCount * SamplingSecond);
			// Splits the elapsed time into whole seconds and milliseconds. For example, count 3 at
			// 0.1 s becomes 2 * 0.1 = 0.2 s, which is 0 s and 200 ms.
			int ms = (int)(((samplingCount * SamplingSecond) % 1) * 1000);
			return new TimeSpan(0, 0, 0, ss, ms);
		}

		/// <summary>
		/// 2サンプリング前のデータで RES_INFO_NUM までのデータを埋める
		/// </summary>
		/// <param name="number"></param>
		/// <returns></returns>
		private CLoggingData GetSamePreviousLoggingData(int number)
		{
			//引数のナンバーが保存数を超えている場合
			//保存最大数までずらす
			if (MRA0090_LoggingData.Count <= number)
			{
				// Clamps to the last stored index, so a number past the end starts the search from
				// the newest entry.
				number = MRA0090_LoggingData.Count - 1;
			}

			//過去（numberがゼロになるまで）に向かって
			//有効な数値を見つける
			while (0 < number)
			{
				// Walks back toward index 1 and never examines index 0. If no valid entry is
				// found, a fresh zeroed entry is returned. The result is always a copy, so the
				// caller's changes do not reach stored entries.
				if (MRA0090_LoggingData[number].IsValid)
				{
					return new CLoggingData(MRA0090_LoggingData[number]);
				}
				number--;
			}
			return new CLoggingData();
		}

		private bool WriteCommand(ushort command, CComOneModbus comOneModbus, int deviceAddress)
		{
			// Waits for ready before writing, writes, checks the result, pauses 200 ms, then waits
			// for ready again. Any failing step returns false at once.
			if (WaitForSettingFinish(comOneModbus, deviceAddress) == false)
			{
				return false;
			}
			if (comOneModbus.WriteCom(REGISTER02F8_LOGGING_COMMAND, command, deviceAddress) == false)
			{
				return false;
			}
			if (comOneModbus.ComResult != CComOneModbus.ENUM_COM_RESULT.NO_ERROR)
			{
				return false;
			}

			//一度ディレイ数値を送ると、ディレイ数値確定まで1秒を実際はオーバーする。
			Thread.Sleep(200);
			if (WaitForSettingFinish(comOneModbus, deviceAddress) == false)
			{
				return false;
			}
			// The command is recorded only after the device reports ready again; ReadLoggingData
			// reads only while this holds the start command.
			MRA02F8_LoggingCommand = command;
			return true;
		}

		/// <summary>
		/// ロギング計測開始・停止反映待ち
		/// </summary>
		/// <returns></returns>
		private bool WaitForSettingFinish(CComOneModbus comOneModbus, int deviceAddress)
		{
			//カーソル鳴りっぱ
			Cursor old_cursor = Cursor.Current;
			// The wait cursor is shown for the whole poll and restored on both the timeout path
			// and the failed-read path.
			Cursor.Current = Cursors.WaitCursor;

			//戻り値
			bool is_modbus_success = true;

			//時間計測（サンプリング周期の2倍（秒）+0.5（秒））
			long waitMilliseconds = GetWaitTimeForNwsCom(SamplingSecond);
			Stopwatch stopWatch = new Stopwatch();
			stopWatch.Start();
			// Reads the ready register until it returns 0. The time limit is checked before each
			// read, so at least one read happens; for example, at 0.1 s sampling the limit is 700
			// ms.
			do
			{
				//2サンプリング周期の時間を待機しても反映されなかった
				if (waitMilliseconds < stopWatch.ElapsedMilliseconds)
				{
					is_modbus_success = false;
					break;
				}
				ushort result;
				comOneModbus.ReadCom(REGISTER0021_SENSOR_READY, out result, deviceAddress);
				if (comOneModbus.ComResult != CComOneModbus.ENUM_COM_RESULT.NO_ERROR)
				//READ失敗
				{
					is_modbus_success = false;
					break;
				}
				// Each value read is stored, so ReadLoggingData's ready check sees the latest
				// reading even after a timeout.
				MRA0021_SensorReady = result;
			} while (MRA0021_SensorReady != 0);
			stopWatch.Stop();

			//カーソル鳴りっぱ解除
			Cursor.Current = old_cursor;
			return is_modbus_success;
		}

		/// <summary>
		/// NWS通信で計測を待機する時間の取得（ミリ秒）
		/// </summary>
		/// <param name="samplingSecond"></param>
		/// <returns></returns>
		private long GetWaitTimeForNwsCom(double samplingSecond)
		{
			// Two sampling periods plus half a second: 1 s gives 2500 ms, and 60 s gives 120500
			// ms.
			return (long)(samplingSecond * 2 * 1000) + 500;
		}
		#endregion 共有メソッド
	}
}
