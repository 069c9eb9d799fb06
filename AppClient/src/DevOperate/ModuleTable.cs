using System.IO;
using System.Runtime.CompilerServices;

namespace DevOperate
{
    /// <summary>
    /// 各机型的模块表（XML，嵌入资源Tables\ModuleTable.机型.xml）
    /// </summary>
    public static class ModuleTable
    {
        /// <summary>
        /// DA3013A
        /// </summary>
        public static string DA3013A { get { return Read(); } }
        /// <summary>
        /// DA3013B
        /// </summary>
        public static string DA3013B { get { return Read(); } }
        /// <summary>
        /// DA3022A
        /// </summary>
        public static string DA3022A { get { return Read(); } }
        /// <summary>
        /// DA3022B
        /// </summary>
        public static string DA3022B { get { return Read(); } }
        /// <summary>
        /// DA3024A
        /// </summary>
        public static string DA3024A { get { return Read(); } }
        /// <summary>
        /// DA3024B
        /// </summary>
        public static string DA3024B { get { return Read(); } }
        /// <summary>
        /// DA3044
        /// </summary>
        public static string DA3044 { get { return Read(); } }
        /// <summary>
        /// DA3046
        /// </summary>
        public static string DA3046 { get { return Read(); } }
        /// <summary>
        /// DA3048
        /// </summary>
        public static string DA3048 { get { return Read(); } }
        /// <summary>
        /// DA3088
        /// </summary>
        public static string DA3088 { get { return Read(); } }
        /// <summary>
        /// DAS122A
        /// </summary>
        public static string DAS122A { get { return Read(); } }
        /// <summary>
        /// DAS122B
        /// </summary>
        public static string DAS122B { get { return Read(); } }
        /// <summary>
        /// DAS124A
        /// </summary>
        public static string DAS124A { get { return Read(); } }
        /// <summary>
        /// DAS124B
        /// </summary>
        public static string DAS124B { get { return Read(); } }

        /// <summary>
        /// 读取嵌入的表，name为机型（属性名）
        /// </summary>
        internal static string Read([CallerMemberName] string name = null, string table = "ModuleTable")
        {
            using (Stream s = typeof(ModuleTable).Assembly.GetManifestResourceStream(table + "." + name + ".xml"))
            {
                return new StreamReader(s).ReadToEnd();
            }
        }
    }
}
