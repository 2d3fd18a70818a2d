namespace CALNEDOR
{
    /// <summary>
    /// The LocaleCode values of OperationSetting.xml (COperationSetting.LocaleCode).
    /// </summary>
    public static class CXmlOperationSettingProp
    {
        public const int LOCALE_CODE_JA_JP = 1041;

        public const int LOCALE_CODE_EN_US = 1033;
    }
}
