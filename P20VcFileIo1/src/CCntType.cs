/*
 * Holds a controller type's header values together with four default communication parameter sets,
 * which CCntFile fills from defaults and then from the profile.
 */
using System.IO.Ports;

namespace P20VcFileIo1
{
    public class CCntType
    {
        internal int m_iFormatVersion;
        internal string m_strFileVersion;

        internal int m_iTypeId;
        internal string m_strTypeName;

        internal int m_iChLen;

        internal bool m_bIsSelectChWriteEnable;
        /// <summary>
        /// SetVcProfile passes this on as one less than the stored value.
        /// </summary>
        internal int m_iIncludeChNumMax;

        internal bool m_bIsRecExtId;
        internal int m_iCtrlStopValue;

        internal bool m_bNeedZeroSuppress;
        
        internal bool m_bIsFunc10hEnable;

        public string m_strSymbolFont;
        /// <summary>
        /// Slots: 0 Lorbedex standard, 1 Modbus, 2 Modbus TCP, 3 Loader. The length must stay at 4
        /// to match the constructor loop.
        /// </summary>
        public CComPar[] m_DefComPar = new CComPar[4];

        /// <summary>
        /// Creates all four parameter objects, so every slot can be written without a null check.
        /// </summary>
        public CCntType()
        {
            for (int i = 0; i < 4; i++) m_DefComPar[i] = new CComPar();
        }
    }


    public class CComPar
    {
        public int m_iBaudRate;
        public int m_iDataBit;
        public Parity m_Parity;
        public StopBits m_StopBit;
        public int m_iSendInterval;
        public int m_iTimeOut;
        public int m_iRetry;
        public int m_iMonBufferSize;
        public int m_iTCPPort;

        public CComPar()
        {
        }
    }

}
