/*
 * Performs Modbus register reads and writes over one serial port, retries each request and reports
 * the outcome through ComResult. ReadCom and WriteCom both overwrite ValId, Address and DataLen on
 * the single CModbus1 object. They then either send through it or, when IsNwsLessSimulation is
 * set, let CNwsLessSimulation answer using that same object. Each attempt is written to the debug
 * log when its logging is enabled, and the single-value overloads call the array versions with a
 * count of 1.
 */
using System;
using System.Threading;

using P04Com1;
using P06Modbus1;

namespace CALNEDOR
{
    /// <summary>
    /// Communication One Modbus
    /// </summary>
    public class CComOneModbus
    {
        /// <summary>
        /// ENUM_COM_RESULT
        /// </summary>
        public enum ENUM_COM_RESULT : int
        {
            /// <summary>
            /// NO_ERROR
            /// </summary>
            NO_ERROR = 0,

            /// <summary>
            /// COM_ERROR
            /// </summary>
            COM_ERROR = 1,

            /// <summary>
            /// ABORT_BY_USER
            /// </summary>
            ABORT_BY_USER = 2,

            /// <summary>
            /// write error
            /// </summary>
            WRITE_ERROR = 3,

            /// <summary>
            /// read error
            /// </summary>
            READ_ERROR = 4,
        }

        /// <summary>
        /// IsActThread
        /// </summary>
        public bool IsActThread { get; private set; }

        /// <summary>
        /// IsStopThread
        /// </summary>
        public bool IsStopThread { get; set; }

        /// <summary>
        /// ComResult
        /// </summary>
        public ENUM_COM_RESULT ComResult { get; private set; }

        /// <summary>
        /// IsIgnoreError
        /// </summary>
        public bool IsIgnoreError { get; set; }

        /// <summary>
        /// IsNwsLessSimulation
        /// </summary>
        public bool IsNwsLessSimulation { get; set; }

        /// <summary>
        /// NwsLessSimulation
        /// </summary>
        public CNwsLessSimulation NwsLessSimulation { get; set; }

        /// <summary>
        /// ComPort
        /// </summary>
        private CCom1 ComPort { get; set; }

        /// <summary>
        /// Modbus
        /// </summary>
        private CModbus1 Modbus { get; set; }

        /// <summary>
        /// ComOneModbusLog
        /// </summary>
        private CComOneModbusLog ComOneModbusLog { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="comPort">コムポート</param>
        /// <param name="comOneModbusLog">comOneModbusLog</param>
        public CComOneModbus(CCom1 comPort, CComOneModbusLog comOneModbusLog)
        {
            // A null port gets a fresh CCom1 created here; otherwise the caller's port is shared.
            if (comPort != null)
            {
                this.ComPort = comPort;
            }
            else
            {
                this.ComPort = new CCom1();
            }

            // Starts at device address 0 with one register; every ReadCom and WriteCom replaces
            // these values.
            this.Modbus = new CModbus1(this.ComPort);
            this.Modbus.Address = 0;
            this.Modbus.DataLen = 1;
            this.Modbus.IsFunc10hEnable = false;

            // Stored as given but read on every attempt in ReadCom and WriteCom, so it must not be
            // null.
            this.ComOneModbusLog = comOneModbusLog;

            this.IsActThread = false;
            this.IsStopThread = false;
            this.ComResult = ENUM_COM_RESULT.NO_ERROR;

            this.IsIgnoreError = false;

            this.IsNwsLessSimulation = false;
            // The simulator is given the same CModbus1, so it reads the requested ValId and
            // DataLen from it and writes its answers into its Val array.
            this.NwsLessSimulation = new CNwsLessSimulation(this.Modbus);
        }

        /// <summary>
        /// ReadCom
        /// </summary>
        /// <param name="valId">バリューID</param>
        /// <param name="data">data</param>
        /// <param name="deviceAddress">機器アドレス</param>
        /// <returns>成否</returns>
        public bool ReadCom(ushort valId, out ushort data, int deviceAddress)
        {
            // The one-element array is created before any early return, so data is 0 when the read
            // fails.
            ushort[] dataList;
            bool result = ReadCom(valId, out dataList, deviceAddress, 1);
            data = dataList[0];
            return result;
        }

        /// <summary>
        /// ReadCom (複数)
        /// </summary>
        /// <param name="valId">バリューID</param>
        /// <param name="data">data</param>
        /// <param name="deviceAddress">デバイスアドレス</param>
        /// <param name="count">count</param>
        /// <returns>成否</returns>
        public bool ReadCom(ushort valId, out ushort[] data, int deviceAddress, int count)
        {
            // The output array exists and is zero-filled even when the call fails, because values
            // are copied into it only on a successful attempt.
            ushort[] dataList = new ushort[count];
            data = dataList;

            // A closed port fails at once with COM_ERROR, with no wait and no retry.
            if (this.ComPort.Port.IsOpen == false)
            {
                this.ComResult = ENUM_COM_RESULT.COM_ERROR;
                return false;
            }

            // 送信待ち

            if (this.ComPort.Set.SendInterval > 0)
            {
                // The configured send interval is waited once before the first attempt, not
                // between retries.
                this.ComPort.ThreadSleep(this.ComPort.Set.SendInterval);
            }

            // 通信 read

            this.Modbus.ValId = valId;
            this.Modbus.Address = deviceAddress;
            this.Modbus.DataLen = count;
            // There are RetryCount + 1 attempts in all, so RetryCount 2 gives three. Each failed
            // attempt, including the last, is followed by a 500 ms pause, so a complete failure
            // takes at least 1.5 s beyond the time on the line.
            for (int retry = 0; retry < this.ComPort.Set.RetryCount + 1; retry++)
            {
                int result;
                if (this.IsNwsLessSimulation == false)
                {
                    this.Modbus.ReadData(0);
                    result = this.Modbus.Result;
                }
                else
                {
                    this.NwsLessSimulation.ModbusReadData();
                    result = this.NwsLessSimulation.ModbusResult;
                }

                // debug log write

                DateTime nowTime = DateTime.Now;
                if (this.ComOneModbusLog.IsEnableLogging)
                {
                    // One line is written per attempt, failed ones included, such as "Read,0084h"
                    // followed by each value. After a failed attempt the values are whatever Val
                    // held at that point.
                    string str = "Read," + this.Modbus.ValId.ToString("X4") + "h";
                    for (int i = 0; i < this.Modbus.DataLen; i++)
                    {
                        str += "," + this.Modbus.Val[i].ToString();
                    }

                    this.ComOneModbusLog.AppendRecord(nowTime, str);
                }

                switch (result)
                {
                    // Result 1 is the success code; any other value counts as a failed attempt.
                    case 1: // MODBUS OK

                        this.ComResult = ENUM_COM_RESULT.NO_ERROR;

                        for (int i = 0; i < this.Modbus.DataLen; i++)
                        {
                            // Each value is narrowed to ushort as it is copied out.
                            dataList[i] = (ushort)this.Modbus.Val[i];
                        }

                        return true;
                }

                // With IsIgnoreError set, failed attempts leave ComResult as it was before the
                // call.
                if (this.IsIgnoreError == false)
                {
                    this.ComResult = ENUM_COM_RESULT.READ_ERROR;
                }

                System.Threading.Thread.Sleep(500);
            }

            // After all attempts fail, ComResult is NO_ERROR only if it already was and
            // IsIgnoreError kept it, or if no attempt ran. In that case the method returns true
            // with the zero-filled array.
            if (this.ComResult == ENUM_COM_RESULT.NO_ERROR)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// WriteCom
        /// </summary>
        /// <param name="valId">valId</param>
        /// <param name="data">data</param>
        /// <param name="deviceAddress">device address</param>
        /// <returns>成否</returns>
        public bool WriteCom(ushort valId, ushort data, int deviceAddress)
        {
            // Wraps the value in a one-element array and writes it with a count of 1.
            ushort[] dataList = new ushort[1];
            dataList[0] = data;
            return WriteCom(valId, dataList, deviceAddress, 1);
        }

        /// <summary>
        /// WriteCom (複数)
        /// </summary>
        /// <param name="valId">valId</param>
        /// <param name="data">data list</param>
        /// <param name="deviceAddress">device address</param>
        /// <param name="count">count</param>
        /// <returns>処理結果</returns>
        public bool WriteCom(ushort valId, ushort[] data, int deviceAddress, int count)
        {
            if (this.ComPort.Port.IsOpen == false)
            {
                this.ComResult = ENUM_COM_RESULT.COM_ERROR;
                return false;
            }

            // 送信待ち

            if (this.ComPort.Set.SendInterval > 0)
            {
                this.ComPort.ThreadSleep(this.ComPort.Set.SendInterval);
            }

            // 通信 write

            this.Modbus.ValId = valId;
            this.Modbus.Address = deviceAddress;
            this.Modbus.DataLen = count;
            // data must hold at least count values. They are placed in Val once, so every retry
            // resends the same values.
            for (int i = 0; i < this.Modbus.DataLen; i++)
            {
                this.Modbus.Val[i] = data[i];
            }

            for (int retry = 0; retry < this.ComPort.Set.RetryCount + 1; retry++)
            {
                int result;
                if (this.IsNwsLessSimulation == false)
                {
                    this.Modbus.WriteData(0);
                    result = this.Modbus.Result;
                }
                else
                {
                    this.NwsLessSimulation.ModbusWriteData();
                    result = this.NwsLessSimulation.ModbusResult;
                }

                // debug log write

                DateTime nowTime = DateTime.Now;
                if (this.ComOneModbusLog.IsEnableLogging)
                {
                    string str = "Write," + this.Modbus.ValId.ToString("X4") + "h";
                    for (int i = 0; i < this.Modbus.DataLen; i++)
                    {
                        str += "," + this.Modbus.Val[i].ToString();
                    }

                    this.ComOneModbusLog.AppendRecord(nowTime, str);
                }

                // Result 1 is success; any other code falls through to the retry pause.
                if (result == 1) // MODBUS OK
                {
                    this.ComResult = ENUM_COM_RESULT.NO_ERROR;
                    return true;
                }

                // Unlike ReadCom, IsIgnoreError here only keeps ComResult unchanged, and the
                // method still returns false once all attempts fail.
                if (this.IsIgnoreError == false)
                {
                    this.ComResult = ENUM_COM_RESULT.WRITE_ERROR;
                }

                System.Threading.Thread.Sleep(500);
            }

            return false;
        }
    }
}
