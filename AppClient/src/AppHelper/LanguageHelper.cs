namespace AppHelper
{
    /// <summary>
    /// 界面语言
    /// </summary>
    public static class LanguageHelper
    {
        /// <summary>
        /// 语言
        /// </summary>
        public enum Language
        {
            /// <summary>
            /// 简体中文
            /// </summary>
            ZH,
            /// <summary>
            /// 英文
            /// </summary>
            EN
        }

        /// <summary>
        /// 当前界面语言
        /// </summary>
        public static Language AppLanguage;
    }
}
