/*
 * Stands in for the device when none is attached. ModbusReadData fills Val of the shared CModbus1
 * according to its ValId, ModbusWriteData stores written logging registers, and both set
 * ModbusResult to 1. Two register sets are kept: NwsMultiData holds counters that advance at most
 * once per wall-clock second while logging runs. NwsComData holds the values actually reported,
 * which follow those counters with random stalls driven by SamplingMissCounter. Stopwatches
 * restarted by writes time the sensor-ready pulse, the delay before a stop takes effect and the
 * jump of the current number to the read number.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using P06Modbus1;

namespace CALNEDOR
{
    /// <summary>
    /// Nws-less Simulation
    /// </summary>
    public class CNwsLessSimulation
    {
        /// <summary>
        /// CModbusRegisterData
        /// </summary>
        private class CModbusRegisterData
        {
            /// <summary>
            /// MRA0021_センサREADY
            /// </summary>
            public ushort MRA0021_SensorReady { get; set; }

            /// <summary>
            /// MRA0084_ロギングデータ数 ※旧名称：サンプリング終了データ数
            /// </summary>
            public ushort MRA0084_LoggingDataCount { get; set; }

            /// <summary>
            /// MRA008A_ロギング現在番号 ※旧名称：サンプリング番号
            /// </summary>
            public ushort MRA008A_LoggingCurrentNumber { get; set; }

            /// <summary>
            /// MRA02F8_ロギング指令
            /// </summary>
            public ushort MRA02F8_LoggingCommand { get; set; }

            /// <summary>
            /// MRA02FE_ロギング読込番号 ※旧：サンプリング読込番号
            /// </summary>
            public ushort MRA02FE_LoggingReadNumber { get; set; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public CModbusRegisterData()
            {
                // All simulated registers start at zero, so before any logging command the sensor
                // reports not ready and both counts read 0.
                this.MRA0021_SensorReady = 0;
                this.MRA0084_LoggingDataCount = 0;
                this.MRA008A_LoggingCurrentNumber = 0;
                this.MRA02F8_LoggingCommand = 0;
                this.MRA02FE_LoggingReadNumber = 0;
            }
        }

        /// <summary>
        /// Sensor ready turns on 100 ms after a logging command write and off again after 2000 ms
        /// plus up to 499 ms.
        /// </summary>
        private const int DELAY_TIME_SENSOR_READY_FROMZERO = 100;
        private const int DELAY_TIME_SENSOR_READY_TOZERO = 2000;
        /// <summary>
        /// Base wait between jumps of the current number to the read number, lengthened by a random
        /// 0 to 249 ms on each check.
        /// </summary>
        private const int DELAY_TIME_READ_NUMBER = 250; // 重要値、接続先での調整が必要かも


        /// <summary>
        /// Modbus応答値
        /// </summary>
        public int ModbusResult { get; set; }

        /// <summary>
        /// vcに渡す初期順列Listを置き換えて保管する配列
        /// </summary>
        public int[] OriginalInitialOrderList { get; set; }

        private P06Modbus1.CModbus1 Modbus { get; set; }

        /// <summary>
        /// NWSレジスタ値管理クラス
        /// </summary>
        private CModbusRegisterData NwsComData { get; set; }

        /// <summary>
        /// 複数ch用のレジスタ内容
        /// </summary>
        private CModbusRegisterData NwsMultiData { get; set; }

        /// <summary>
        /// DateTime 秒が変わった時のみサンプリング番号を増加させるための比較用変数
        /// </summary>
        private DateTime LastTime { get; set; }

        /// <summary>
        /// センサレディ系の遅延時間計測用
        /// </summary>
        private Stopwatch DelayTimerSensorReady { get; set; }

        /// <summary>
        /// 読込番号到達の遅延時間計測用
        /// </summary>
        private Stopwatch DelayTimerReadNumber { get; set; }

        /// <summary>
        /// ロギング開始指令の処理待ち遅延時間計測用
        /// </summary>
        private Stopwatch DelayTimerLoggingStart { get; set; }

        /// <summary>
        /// 意図的に抜けやヌケ番号を作る模擬用
        /// </summary>
        private int SamplingMissCounter { get; set; }

        /// <summary>
        /// 意図的な遅れをなくす
        /// </summary>
        private bool IsNoMistakesSampling { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="modbus">modbus</param>
        public CNwsLessSimulation(P06Modbus1.CModbus1 modbus)
        {
            this.Modbus = modbus;
            this.ModbusResult = 0;
            this.OriginalInitialOrderList = null;

            this.NwsComData = new CModbusRegisterData();
            this.NwsMultiData = new CModbusRegisterData();
            this.LastTime = DateTime.Now;

            this.DelayTimerSensorReady = new Stopwatch();
            this.DelayTimerReadNumber = new Stopwatch();
            this.DelayTimerLoggingStart = new Stopwatch();

            this.SamplingMissCounter = 0;
            this.IsNoMistakesSampling = false;
        }

        /// <summary>
        /// VC.Config()直前に模擬omsの値で置き換え
        /// </summary>
        /// <param name="initialOrderList">initial Order List</param>
        /// <returns>置換後にVCに渡す配列</returns>
        public int[] ReplaceVcToSimulation(int[] initialOrderList)
        {
            // Stores the list and returns the same array unchanged.
            this.OriginalInitialOrderList = initialOrderList;
            return this.OriginalInitialOrderList;
        }

        /// <summary>
        /// VC.CloseCom()直後に本来の値に戻す
        /// </summary>
        /// <returns>本来の値に戻したVCに渡す値をもとの配列</returns>
        public int[] ReplaceVcToOriginal()
        {
            // Returns the array stored by ReplaceVcToSimulation, or null if that was never called.
            return this.OriginalInitialOrderList;
        }

        /// <summary>
        /// Modbus読込
        /// </summary>
        public void ModbusReadData()
        {
            Random random = new Random();

            DateTime nowTime = DateTime.Now;
            // Only the Second field is compared, so two reads exactly a whole minute apart do not
            // advance the counters.
            if (nowTime.Second != this.LastTime.Second)
            {
                this.LastTime = nowTime;
                // Counting runs only while logging command 1 is in force and sensor ready has
                // dropped back to 0, which happens about 2 s after the command write.
                if (this.NwsComData.MRA0021_SensorReady == 0 && this.NwsComData.MRA02F8_LoggingCommand == 1)
                {
                    // debug counter up

                    if (this.NwsMultiData.MRA0084_LoggingDataCount < this.NwsMultiData.MRA008A_LoggingCurrentNumber)
                    {
                        // The data count trails the current number by one. Starting from 0 and 0,
                        // the first tick gives 0 and 1, and the next gives 1 and 2.
                        this.NwsMultiData.MRA0084_LoggingDataCount++;
                    }

                    this.NwsMultiData.MRA008A_LoggingCurrentNumber++;
                }

                if (this.IsNoMistakesSampling == true)
                {
                    this.NwsComData.MRA0084_LoggingDataCount = this.NwsMultiData.MRA0084_LoggingDataCount;
                    this.NwsComData.MRA008A_LoggingCurrentNumber = this.NwsMultiData.MRA008A_LoggingCurrentNumber;
                }
                else
                {
                    // A negative counter freezes the reported values while the internal counters
                    // keep running. For example, -3 holds them for three ticks (-3, -2, -1), and
                    // at 0 they jump to the internal values.
                    if (this.SamplingMissCounter >= 0)
                    {
                        this.NwsComData.MRA0084_LoggingDataCount = this.NwsMultiData.MRA0084_LoggingDataCount;
                        this.NwsComData.MRA008A_LoggingCurrentNumber = this.NwsMultiData.MRA008A_LoggingCurrentNumber;
                    }

                    // NwsMultiData・・・複数ch用に番号は保持しておく

                    if (this.SamplingMissCounter > 0)
                    {
                        // A non-zero counter moves one step toward 0 per tick. At 0 a new value
                        // from -10 to 19 is drawn, so positive draws give runs of normal updates
                        // and negative draws give stalls.
                        this.SamplingMissCounter--;
                    }
                    else if (this.SamplingMissCounter < 0)
                    {
                        this.SamplingMissCounter++;
                    }
                    else
                    {
                        this.SamplingMissCounter = random.Next(-10, 20);
                    }
                }
            }

            // ロギング開始または終了コマンドを受けてから何かしらの処理がされるまでの応答遅れを模擬
            if (DELAY_TIME_SENSOR_READY_TOZERO + random.Next(0, 500) < this.DelayTimerLoggingStart.ElapsedMilliseconds)
            {
                // This stopwatch is started only by a stop command (2), and stopping it freezes
                // its elapsed time. Because the threshold is redrawn on each read, later reads
                // enter this branch only when the new threshold falls below that frozen value.
                this.DelayTimerLoggingStart.Stop();
                if (this.NwsComData.MRA02F8_LoggingCommand == 2)
                {
                    if (DELAY_TIME_READ_NUMBER + random.Next(0, DELAY_TIME_READ_NUMBER) < this.DelayTimerReadNumber.ElapsedMilliseconds)
                    {
                        // After a stop, the reported current number is set to the last written
                        // read number once every 250 to 499 ms, and the timer restarts after each
                        // jump. This happens only if a read number was written, since that write
                        // starts the timer.
                        this.DelayTimerReadNumber.Restart();

                        this.NwsComData.MRA008A_LoggingCurrentNumber = this.NwsComData.MRA02FE_LoggingReadNumber;
                    }
                }
                else
                {
                    // Any command other than 2 stops the read-number timer but keeps its elapsed
                    // time.
                    this.DelayTimerReadNumber.Stop();
                }
            }

            // Timed from the last logging command write, ready is 1 between 100 and 2000 ms. From
            // 2000 ms it stays unchanged until the random extra of up to 499 ms passes, and then
            // it becomes 0 and the timer stops. Before any write the elapsed time is 0, so ready
            // stays 0.
            long elapsedMilliseconds = this.DelayTimerSensorReady.ElapsedMilliseconds;
            if (DELAY_TIME_SENSOR_READY_FROMZERO < elapsedMilliseconds && elapsedMilliseconds < DELAY_TIME_SENSOR_READY_TOZERO)
            {
                if (this.NwsComData.MRA0021_SensorReady == 0)
                {
                    this.NwsComData.MRA0021_SensorReady = 1;
                }
            }
            else if (DELAY_TIME_SENSOR_READY_TOZERO + random.Next(0, 500) < elapsedMilliseconds)
            {
                this.DelayTimerSensorReady.Stop();
                if (this.NwsComData.MRA0021_SensorReady != 0)
                {
                    this.NwsComData.MRA0021_SensorReady = 0;
                }
            }

            // 変動する値はここ。
            switch (this.Modbus.ValId)
            {
                // Each requested register gets (24.5 plus a value in [0, 1)) times 10, so a value
                // from 245 up to just under 255.
                case 0x0000: // MRA0000_PV1
                case 0x0090: // MRA0090_PV1_DECIMAL_POINT_POSITION
                    for (int i = 0; i < this.Modbus.DataLen; ++i)
                    {
                        this.Modbus.Val[i] = (24.5f + (float)random.NextDouble()) * 10.0f;
                    }
                    break;
                case 0x0008: // MRA0008_OUT1
                    for (int i = 0; i < this.Modbus.DataLen; ++i)
                    {
                        this.Modbus.Val[i] = 0.0f;
                    }
                    break;
                case 0x0010: // MRA0010_LOCAL
                case 0x0018: // MRA0018_RESET_TIMEALARM_FLAG_ONLY_SET
                case 0x0118: // MRA0118_PRINT_MODE_INPUT1_ASSIGN
                case 0x0153: // MRA0153_LOG_SAMPLE_TIME_MODE
                    // Only the first Val slot is set, to 1, whatever DataLen asks for.
                    this.Modbus.Val[0] = 1.0f;
                    break;
                case 0x0020: // MRA0020_ALARM1_ACK
                    this.Modbus.Val[0] = 0.0f;
                    break;
                case 0x0021: // MRA0021_SENSOR_READY
                    this.Modbus.Val[0] = this.NwsComData.MRA0021_SensorReady;// センサレディ移行タイミングはこちらでランダム
                    break;

                //  run由来（初期値＝１－０＝１）

                case 0x0022: // MRA0022_SENSOR_SELECT1
                    for (int i = 0; i < this.Modbus.DataLen; ++i)
                    {
                        this.Modbus.Val[i] = 1.0f;
                    }
                    break;
                case 0x0084: // MRA0084_LOGGING_DATA_COUNT
                    // Counters are reported from NwsComData, the delayed copy, not from the
                    // internal NwsMultiData.
                    this.Modbus.Val[0] = this.NwsComData.MRA0084_LoggingDataCount;
                    break;
                case 0x008A: // MRA008A_LOGGING_CURRENT_NUMBER
                    this.Modbus.Val[0] = this.NwsComData.MRA008A_LoggingCurrentNumber;
                    break;
            }

            // Success is reported for any ValId, and ids not listed here leave Val as it was.
            this.ModbusResult = 1; // MODBUS OK
        }

        /// <summary>
        /// Modbus書込
        /// </summary>
        public void ModbusWriteData()
        {
            Random random = new Random();

            switch (this.Modbus.ValId)
            {
                case 0x02F8: // MRA02F8_LOGGING_COMMAND
                    // The written value is kept even when it is not 0, 1 or 2; such a value only
                    // restarts the sensor-ready timer.
                    this.NwsComData.MRA02F8_LoggingCommand = (ushort)this.Modbus.Val[0];
                    switch (this.NwsComData.MRA02F8_LoggingCommand)
                    {
                        case 1:
                            // 開始値を調整する用、スタート時に各値をリセット・書込みにより値忘れを無くしたいときに使用
                            this.LastTime = DateTime.Now;
                            // Start clears both register sets and the read number, so counting
                            // resumes from 0 and 0, and it draws the first miss counter from -5 to
                            // 9. Setting LastTime to now holds back the first tick until the
                            // second changes.
                            this.NwsComData.MRA0084_LoggingDataCount = this.NwsMultiData.MRA0084_LoggingDataCount = 0;
                            this.NwsComData.MRA008A_LoggingCurrentNumber = this.NwsMultiData.MRA008A_LoggingCurrentNumber = 0;
                            this.NwsComData.MRA02FE_LoggingReadNumber = 0;

                            this.SamplingMissCounter = random.Next(-5, 10);
                            break;
                        case 2: // ロギング終了→シミュレーションは大体リアルタイム
                            // Stop fixes the reported data count at the reported current number
                            // and starts the delay timer that ModbusReadData checks.
                            this.NwsComData.MRA0084_LoggingDataCount = this.NwsComData.MRA008A_LoggingCurrentNumber;

                            this.DelayTimerLoggingStart.Restart();
                            break;
                        case 0:
                            break;
                    }

                    // Any logging command, including 0, restarts the sensor-ready timing. Restart
                    // resets elapsed time, so each command is timed from zero.
                    this.DelayTimerSensorReady.Restart();

                    break;
                case 0x02FE: // MRA02FE_LOGGING_READ_NUMBER
                    this.NwsComData.MRA02FE_LoggingReadNumber = (ushort)this.Modbus.Val[0];
                    // Start does not reset a stopwatch that is already running, so repeated
                    // read-number writes keep timing from the first one until ModbusReadData
                    // restarts it.
                    this.DelayTimerReadNumber.Start();
                    break;
                case 0x02F2:
                    // ログのみ出力、現在は利用の予定なし
                    break;
            }

            // A write to any register succeeds; registers other than these are ignored.
            this.ModbusResult = 1; // MODBUS OK
        }
    }    
}
