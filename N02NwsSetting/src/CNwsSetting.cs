/*
 * Reads the NWS module's sampling period and time unit over Modbus, shows them in FormNwsSetting,
 * and writes a new pair back when the dialog asks. OpenDialogNwsSetting must run first, because it
 * binds the VC, builds the CComOneModbus and takes the device address, which ReadSamplingTime,
 * WriteSamplingTime and Connect then share. Each read or write connects, handles the period
 * register before the unit register, stops at the first failure and disconnects. NwsSamplingTime
 * carries the outcome back to the caller: it starts as the report value and is replaced by the
 * written period in seconds only after a successful write.
 */
using System.Windows.Forms;

using CALNEDOR;
using P03VC1;

namespace N02NwsSetting
{
    /// <summary>
    /// NWS設定
    /// NWSモジュールのサンプリング周期（レジスタ 0x0118 周期、0x0153 時間単位）を読み出して表示し、
    /// 新しい周期を書き込むダイアログを開きます。通信は CNwsCom と同じく CComOneModbus で VC のポートを使います。
    /// </summary>
    public class CNwsSetting
    {
        #region 定数

        /// <summary>
        /// 時間単位 0.1秒
        /// </summary>
        public const ushort SAMPLING_TIME_UNIT0_100MSEC = 0;
        /// <summary>
        /// 時間単位 1秒
        /// </summary>
        public const ushort SAMPLING_TIME_UNIT1_SECOND = 1;
        /// <summary>
        /// 時間単位 1分
        /// </summary>
        public const ushort SAMPLING_TIME_UNIT2_MINUTE = 2;

        #endregion 定数

        #region メンバー

        /// <summary>
        /// サンプリング周期（秒）
        /// ダイアログを開いたときはリポートの値、書込みに成功したときは書き込んだ周期。
        /// </summary>
        public double NwsSamplingTime { get; set; }

        /// <summary>
        /// 通信に使うVC
        /// </summary>
        private CVC1 Vc { get; set; }

        /// <summary>
        /// NWSモジュールへのアクセスを行うクラス
        /// </summary>
        private CComOneModbus ComOneModbus { get; set; }

        /// <summary>
        /// NWSモジュールのアドレス（VCの1チャンネル目のコントローラアドレス）
        /// </summary>
        private int DeviceAddress { get; set; }

        #endregion メンバー

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CNwsSetting()
        {
            // These are the defaults before any dialog opens. ReadSamplingTime, WriteSamplingTime
            // and Connect dereference Vc and ComOneModbus, so they rely on OpenDialogNwsSetting
            // having set them.
            NwsSamplingTime = 1.0;
            Vc = null;
            ComOneModbus = null;
            DeviceAddress = 1;
        }

        /// <summary>
        /// NWS設定ダイアログを開く
        /// </summary>
        /// <param name="vc">VC（通信ポート）</param>
        /// <param name="isNwsLessSimulation">NWSレスシミュレーション</param>
        /// <param name="nwsSamplingTime">リポートのサンプリング周期（秒）</param>
        public void OpenDialogNwsSetting(CVC1 vc, bool isNwsLessSimulation, double nwsSamplingTime)
        {
            // キャンセルや通信失敗のときは呼び出し元の値のまま（変更なし）
            NwsSamplingTime = nwsSamplingTime;

            Vc = vc;
            // A new Modbus accessor with its own log is made on each opening over the VC's port.
            // The simulation flag is stored on it so that Connect can read it back later.
            ComOneModbus = new CComOneModbus(vc.Com, new CComOneModbusLog());
            ComOneModbus.IsNwsLessSimulation = isNwsLessSimulation;
            DeviceAddress = vc.DispCh[0, 0].ControllerAddress;

            // 現在の周期を読み出す
            ushort samplingTime;
            ushort samplingTimeUnit;
            // On a read failure the dialog is not shown, and NwsSamplingTime keeps the caller's
            // value.
            if (ReadSamplingTime(out samplingTime, out samplingTimeUnit) == false)
            {
                MessageBox.Show(CText1.TextMessage.CommunicationFailed, CText1.TextMainFrame.Menu.NwsSetting.NwsSetting, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The dialog receives this object so that its Write button can call WriteSamplingTime,
            // and vc.Com.DispLocate is passed as its locale code. The ShowDialog result is not
            // checked here, so the outcome reaches the caller only through NwsSamplingTime.
            using (FormNwsSetting formNwsSetting = new FormNwsSetting(this, vc.Com.DispLocate, isNwsLessSimulation, samplingTime, samplingTimeUnit))
            {
                formNwsSetting.ShowDialog();
            }
        }

        /// <summary>
        /// 周期と時間単位から秒を求める（CNwsCom.ReadControllerConfigration と同じ換算、未知の単位は秒）
        /// </summary>
        internal static double GetSamplingSecond(ushort samplingTime, ushort samplingTimeUnit)
        {
            // For a period of 5, unit 0 gives 0.5 s, unit 1 gives 5 s and unit 2 gives 300 s. An
            // unknown unit such as 7 takes the default branch shared with unit 1 and gives 5 s.
            switch (samplingTimeUnit)
            {
                case SAMPLING_TIME_UNIT0_100MSEC:
                    return samplingTime * 0.1;
                case SAMPLING_TIME_UNIT1_SECOND:
                default:
                    return samplingTime * 1.0;
                case SAMPLING_TIME_UNIT2_MINUTE:
                    return samplingTime * 60.0;
            }
        }

        /// <summary>
        /// サンプリング周期を読み出す
        /// </summary>
        internal bool ReadSamplingTime(out ushort samplingTime, out ushort samplingTimeUnit)
        {
            // The out values are zeroed first, so a failed read returns period 0 and unit 0.
            samplingTime = 0;
            samplingTimeUnit = 0;

            // The wait cursor is shown during the blocking exchange, and the saved cursor is
            // restored afterwards.
            Cursor tmpCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // If the connection fails, both reads are skipped, but Disconnect below still runs.
            bool isOk = Connect();
            if (isOk)
            {
                //移動平均周期
                ComOneModbus.ReadCom(CNwsCom.REGISTER0118_SAMPLING_TIME, out samplingTime, DeviceAddress);
                // Success is judged from ComResult after the call.
                isOk = (ComOneModbus.ComResult == CComOneModbus.ENUM_COM_RESULT.NO_ERROR);
            }
            // The unit register is read only if the period read succeeded.
            if (isOk)
            {
                //時間単位
                ComOneModbus.ReadCom(CNwsCom.REGISTER0153_SAMPLING_TIME_UNIT, out samplingTimeUnit, DeviceAddress);
                isOk = (ComOneModbus.ComResult == CComOneModbus.ENUM_COM_RESULT.NO_ERROR);
            }
            // 成否にかかわらず切断して、ポートを他の処理に空ける
            Vc.Disconnect();

            Cursor.Current = tmpCursor;
            return isOk;
        }

        /// <summary>
        /// サンプリング周期を書き込む。成功したら NwsSamplingTime を書き込んだ周期（秒）にする。
        /// </summary>
        internal bool WriteSamplingTime(ushort samplingTime, ushort samplingTimeUnit)
        {
            Cursor tmpCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // If the connection fails, both writes are skipped, and Disconnect still runs.
            bool isOk = Connect();
            if (isOk)
            {
                //移動平均周期
                isOk = ComOneModbus.WriteCom(CNwsCom.REGISTER0118_SAMPLING_TIME, samplingTime, DeviceAddress)
                    && (ComOneModbus.ComResult == CComOneModbus.ENUM_COM_RESULT.NO_ERROR);
            }
            // The unit is written only after the period write succeeds. If the unit write then
            // fails, the period register already holds the new value.
            if (isOk)
            {
                //時間単位
                isOk = ComOneModbus.WriteCom(CNwsCom.REGISTER0153_SAMPLING_TIME_UNIT, samplingTimeUnit, DeviceAddress)
                    && (ComOneModbus.ComResult == CComOneModbus.ENUM_COM_RESULT.NO_ERROR);
            }
            Vc.Disconnect();

            Cursor.Current = tmpCursor;

            // NwsSamplingTime changes only when both writes succeed. For example, a period of 3
            // with unit 2 stores 180.
            if (isOk)
            {
                NwsSamplingTime = GetSamplingSecond(samplingTime, samplingTimeUnit);
            }
            return isOk;
        }

        /// <summary>
        /// 通信接続（FormMainFrame.ComConnect と同じ手順）
        /// </summary>
        private bool Connect()
        {
            // In real mode, the VC's IsActCom after CNwsCom.Connect is taken as the connection
            // result.
            if (!ComOneModbus.IsNwsLessSimulation)
            {
                // NWSへの接続
                CNwsCom.Connect(Vc);
                return Vc.IsActCom;
            }
            else
            {
                // 通信テーブルを入れ替えて接続し、元に戻す
                CCType ch0 = Vc.CType[0];
                // In simulation, the first model's initial order list is swapped for the
                // simulation list only for this Connect call. It is then restored through
                // NwsLessSimulation, so the VC keeps its own list afterwards.
                ch0.InitialOrderList = ComOneModbus.NwsLessSimulation.ReplaceVcToSimulation(ch0.InitialOrderList);
                CNwsCom.Connect(Vc);
                ch0.InitialOrderList = ComOneModbus.NwsLessSimulation.ReplaceVcToOriginal();

                // シミュレーションでは接続は常に成功
                return true;
            }
        }
    }
}
