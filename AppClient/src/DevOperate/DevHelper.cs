/*
 * Builds the project device table and, for each device, the full parameter set that its model's
 * module table and default-value table describe. InlitTable creates the DataTable stored in
 * CSysMess.ProjectDt. Each row's "mess" column holds the DevMess that InlitDevMess fills by
 * walking the module rows. For each row it calls NewPro, which uses reflection to copy defaults
 * into a packet's body fields. InitlRoute later derives the row's channel and route lists from
 * that DevMess, so it needs "mess" to be set first. GetValidValue is a standalone helper that
 * snaps attack and release times onto the ValidTimes table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace DevOperate
{
    /// <summary>
    /// 设备数据初始化
    /// </summary>
    public static class DevHelper
    {
        /// <summary>
        /// 启动/释放时间的有效值（ms）
        /// </summary>
        private static readonly uint[] ValidTimes = { 9, 10, 15, 20, 30, 50, 80, 100, 150, 200, 300, 500, 800, 1000, 1500, 2000, 3000, 5000, 8686 };

        /// <summary>
        /// 建立工程设备表CSysMess.ProjectDt
        /// </summary>
        public static void InlitTable()
        {
            DataTable dt = new DataTable("ProjectDt");
            dt.Columns.Add("guid", typeof(string));
            dt.Columns.Add("proid", typeof(uint));
            dt.Columns.Add("addr", typeof(ushort));
            dt.Columns.Add("xh", typeof(int));
            dt.Columns.Add("devname", typeof(string));
            dt.Columns.Add("unit", typeof(string));
            dt.Columns.Add("inputnum", typeof(int));
            dt.Columns.Add("outputnum", typeof(int));
            dt.Columns.Add("ingains", typeof(string));
            dt.Columns.Add("outgains", typeof(string));
            dt.Columns.Add("inputlist", typeof(List<string>));
            dt.Columns.Add("outputlist", typeof(List<string>));
            dt.Columns.Add("routelist", typeof(List<string>));
            dt.Columns.Add("dt", typeof(DataTable));
            dt.Columns.Add("defdt", typeof(DataTable));
            dt.Columns.Add("eqshownum", typeof(List<int>));
            dt.Columns.Add("cpuid", typeof(string));
            dt.Columns.Add("mess", typeof(DevMess));
            CSysMess.ProjectDt = dt;
        }

        /// <summary>
        /// 按机型的模块表和默认参数表生成设备参数，并写入行的输入输出通道数
        /// </summary>
        /// <param name="moduleDt">模块表：module、chntype、chnnum（通道数）、num（均衡段数或输入源每组的通道数）</param>
        /// <param name="defDt">默认参数表：parmname与参数体的字段同名</param>
        /// <param name="row">设备行</param>
        public static DevMess InlitDevMess(DataTable moduleDt, DataTable defDt, DataRow row)
        {
            DevMess dm = new DevMess();
            dm.DevInf.ProId = (uint)row["proid"];
            foreach (DataRow mr in moduleDt.Rows)
            {
                AudioModule module = (AudioModule)Enum.Parse(typeof(AudioModule), mr["module"].ToString());
                string type = mr["chntype"].ToString();
                // A module row with an empty chntype is not per-channel, so the channel loop below
                // runs exactly once for it; the mixer, generator and route cases depend on this.
                int chnnum = type == "" ? 1 : Convert.ToInt32(mr["chnnum"]);
                // An empty num means one band per channel, or one input per input-source group; a
                // num of zero would make the IN_MODE modulo below throw.
                int num = mr["num"].ToString() == "" ? 1 : Convert.ToInt32(mr["num"]);
                // The same module can appear in both an In row and an Out row, but its name is
                // listed only once.
                if (!dm.ModuleList.Contains(module.ToString())) dm.ModuleList.Add(module.ToString());
                // InputNum and OutputNum are set only when the GAIN rows are read, and the MIXER
                // case reads them, so GAIN rows must come before the MIXER row or the mixer gets
                // no entries.
                if (module == AudioModule.GAIN && type == "In") dm.InputNum = chnnum;
                if (module == AudioModule.GAIN && type == "Out") dm.OutputNum = chnnum;
                for (int n = 0; n < chnnum; n++)
                {
                    // Keys look like "In3" or "Out0" and must be unique within each dictionary,
                    // because Dictionary.Add throws on a duplicate.
                    string key = type + n;
                    // Output channels are numbered from 0x10 on the device, so Out2 becomes 0x12
                    // (18), while In2 stays 2.
                    byte chn = (byte)(type == "Out" ? 0x10 + n : n);
                    switch (module)
                    {
                        case AudioModule.GAIN:
                            if (type == "In") dm.InputNames.Add(key, "Input " + CSysMess.Inlist[n]);
                            else dm.OutputNames.Add(key, "Output " + CSysMess.Outlist[n]);
                            dm.GainList.Add(key, NewPro<ProGain>(module, chn, 0, type, defDt));
                            break;
                        case AudioModule.PEQ:
                            ProPeq[] peqs = new ProPeq[num];
                            // Each band is given its band number as Index, which NewPro uses to
                            // pick that band's value from a comma-separated default list.
                            for (int i = 0; i < num; i++) peqs[i] = NewPro<ProPeq>(module, chn, (byte)i, type, defDt);
                            dm.PeqList.Add(key, peqs);
                            // The band count is stored once per direction, taken from the PEQ row
                            // for that chntype.
                            if (type == "In") dm.InPeqCount = num;
                            else dm.OutPeqCount = num;
                            break;
                        case AudioModule.HPF:
                            dm.HpfList.Add(key, NewPro<ProHlpf>(module, chn, 0, type, defDt));
                            break;
                        case AudioModule.LPF:
                            dm.LpfList.Add(key, NewPro<ProHlpf>(module, chn, 0, type, defDt));
                            break;
                        case AudioModule.DELAY:
                            dm.DelayList.Add(key, NewPro<ProDelay>(module, chn, 0, type, defDt));
                            break;
                        case AudioModule.NG:
                            dm.NoiseGateList.Add(key, NewPro<ProRmsDrc>(module, chn, 0, type, defDt));
                            break;
                        case AudioModule.NG_BYPASS:
                            dm.NgBypassList.Add(key, NewPro<ProBypass>(module, chn, 0, type, defDt));
                            break;
                        case AudioModule.COMP:
                            dm.CompList.Add(key, NewPro<ProRmsDrc>(module, chn, 0, type, defDt));
                            break;
                        case AudioModule.COMP_BYPASS:
                            dm.CompBypassList.Add(key, NewPro<ProBypass>(module, chn, 0, type, defDt));
                            break;
                        case AudioModule.CLIP:
                            dm.ClipList.Add(key, NewPro<ProPeakDrc>(module, chn, 0, type, defDt));
                            break;
                        case AudioModule.CLIP_BYPASS:
                            dm.ClipBypassList.Add(key, NewPro<ProBypass>(module, chn, 0, type, defDt));
                            break;
                        case AudioModule.VU:
                            dm.DspVuList.Add(key, NewPro<ProDspVu>(module, chn, 0, type, defDt));
                            break;
                        case AudioModule.IN_MODE:
                            // 每num个输入一组，键如"In0-In1"
                            if (n % num != 0) break;
                            // With chnnum 5 and num 2, only n = 0, 2 and 4 reach this line; they
                            // give keys "In0-In1", "In2-In3" and, because Min(2, 1) = 1, a single
                            // "In4". The packet's channel is the group's first input.
                            string[] keys = Enumerable.Range(n, Math.Min(num, chnnum - n)).Select(k => "In" + k).ToArray();
                            dm.InputModeList.Add(string.Join("-", keys), NewPro<ProInputMode>(module, chn, 0, "", defDt));
                            break;
                        case AudioModule.MIXER:
                            // 默认每个输出接通一个输入：输出y接输入y % InputNum
                            for (int x = 0; x < dm.InputNum; x++)
                            {
                                for (int y = 0; y < dm.OutputNum; y++)
                                {
                                    // For mixer packets the input number is passed as Channel and
                                    // the output number as Index.
                                    ProMixer pm = NewPro<ProMixer>(module, (byte)x, (byte)y, "", defDt);
                                    // With InputNum 2 and OutputNum 4, outputs 0 and 2 connect to
                                    // In0, and outputs 1 and 3 connect to In1; Mute 0 means
                                    // connected.
                                    pm.Mixer.Mute = (byte)(y % dm.InputNum == x ? 0 : 1);
                                    dm.MixerList.Add("In" + x + "-Out" + y, pm);
                                }
                            }
                            break;
                        case AudioModule.SINE_WAVE:
                            // Generator and route packets replace the default instances that
                            // DevMess starts with.
                            dm.DevSineWave = NewPro<ProSineWave>(module, 0, 0, "", defDt);
                            break;
                        case AudioModule.PINK_NOISE:
                            dm.DevPinkNoise = NewPro<ProPinkNoise>(module, 0, 0, "", defDt);
                            break;
                        case AudioModule.WHITE_NOISE:
                            dm.DevWhiteNoise = NewPro<ProWhiteNoise>(module, 0, 0, "", defDt);
                            break;
                        case AudioModule.ROUTE:
                            dm.RouteMode = NewPro<ProRouteMode>(module, 0, 0, "", defDt);
                            break;
                    }
                }
            }
            // The counts are written back to the row, which must have the inputnum and outputnum
            // columns that InlitTable creates.
            row["inputnum"] = dm.InputNum;
            row["outputnum"] = dm.OutputNum;
            return dm;
        }

        /// <summary>
        /// 生成参数包，参数体各字段取默认参数表中同名parmname的defvalue（逗号列表按序号取）
        /// </summary>
        private static T NewPro<T>(AudioModule module, byte chn, byte index, string type, DataTable defDt) where T : ProBase, new()
        {
            T pro = new T { Module = module, Channel = chn, Index = index };
            // The first public field that T declares itself, not one inherited from ProBase, is
            // taken as the parameter body; without one, the packet keeps only its position fields.
            FieldInfo body = typeof(T).GetFields().FirstOrDefault(f => f.DeclaringType == typeof(T));
            if (body == null) return pro;
            // The body field must already hold an object, because its fields are set in place.
            object val = body.GetValue(pro);
            // An empty type drops the chntype condition; the mixer, input-source, generator and
            // route packets use this because their defaults are not split by direction.
            string where = "module='" + module + "'" + (type == "" ? "" : " and chntype='" + type + "'");
            foreach (FieldInfo fi in val.GetType().GetFields())
            {
                DataRow[] drs = defDt.Select(where + " and parmname='" + fi.Name + "'");
                // A field with no matching default row keeps whatever value the body class gives
                // it; only the first matching row is used.
                if (drs.Length == 0) continue;
                string[] vs = drs[0]["defvalue"].ToString().Split(',');
                // A list "1000,2000,4000" with index 1 yields "2000", while a single value is
                // shared by every index; a list shorter than index + 1 throws. InvariantCulture
                // makes "0.5" parse the same way under any locale.
                fi.SetValue(val, Convert.ChangeType(vs[vs.Length > 1 ? index : 0], fi.FieldType, CultureInfo.InvariantCulture));
            }
            return pro;
        }

        /// <summary>
        /// 重建行的输入通道、输出通道和路由（接通的混音键）列表
        /// </summary>
        public static void InitlRoute(DataRow row)
        {
            // The row's "mess" must already hold a DevMess.
            DevMess dm = row["mess"] as DevMess;
            row["inputlist"] = dm.InputNames.Keys.ToList();
            row["outputlist"] = dm.OutputNames.Keys.ToList();
            // Only connected mixer points are listed as routes, for example "In0-Out0".
            row["routelist"] = dm.MixerList.Keys.Where(k => dm.MixerList[k].Mixer.Mute == 0).ToList();
        }

        /// <summary>
        /// 启动/释放时间取有效值："+"向上取，"-"向下取，"="取最近
        /// </summary>
        public static uint GetValidValue(uint value, string dir)
        {
            // Starting at the table ends clamps values outside the range: 5 gives 9 in every
            // direction, and 10000 gives 8686.
            uint below = ValidTimes[0], above = ValidTimes[ValidTimes.Length - 1];
            foreach (uint t in ValidTimes)
            {
                // The table ascends, so below ends as the largest entry not above value and above
                // as the first entry not below it; an exact match makes both equal to value.
                if (t <= value) below = t;
                if (t >= value)
                {
                    above = t;
                    break;
                }
            }
            if (dir == "+") return above;
            if (dir == "-") return below;
            // Any dir other than "+" or "-" picks the nearer entry, and ties go to the lower one.
            // Long arithmetic keeps value - below from wrapping when value lies below the table:
            // for 12, 12 - 10 = 2 and 15 - 12 = 3 give 10.
            return (long)value - below <= (long)above - value ? below : above;
        }
    }
}
