/*
 * Keeps shared client state for a device-control program and converts each device's parameter data
 * between the live form held in a DataRow's "mess" column, the serialized DevPreset/DevArchive
 * forms and queues of DataFrame messages. EQ copy and paste go through the static CopyDic:
 * CopyFilter stores snapshots, CheckCMenu enables matching paste menu items and PrasteFilter
 * writes the snapshot back into a channel. Saving runs PcSave → BuildDevSet per project row →
 * serialize to file. Loading runs ResolvePcSave → ResolveRow per DevPreset → TbCurrPreset for a
 * boot archive. The class also reads the settings file, loads per-product module tables, and
 * applies translated text from CSysMess.TextDt to forms, menus and message boxes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using AppHelper;
using System.Linq;
using AppControl;
using DevOperate;
using System.IO;
using System.Resources;
using System.Data.OleDb;

namespace AppClient
{
    /// <summary>
    /// Static-only helper class: all fields are static, so the EQ form registry and the copy buffer
    /// are shared by every caller for the life of the process.
    /// </summary>
    class AppCommon
    {
        /// <summary>
        /// 静态图标控件宽度
        /// </summary>
        public static int CWidth = 105;
        /// <summary>
        /// 静态图标控件高度
        /// </summary>
        public static int CHeight = 405;
        /// <summary>
        /// 记录已经打开了EqForm,用于关联菜单和EqTks的消失和显示
        /// </summary>
        public static Dictionary<string, Form> OpenForm = new Dictionary<string, Form>();

        /// <summary>
        /// EQ复制粘贴用的存储EQ参数的字典
        /// </summary>
        public static Dictionary<string, object> CopyDic = new Dictionary<string, object>();
        /// <summary>
        /// 音频参数窗体的位置
        /// </summary>
        private static int _audioCtlLeft;
        /// <summary>
        /// 音频参数窗体的位置
        /// </summary>
        private static int _audioCtlTop;

        /// <summary>
        /// Eq复制
        /// </summary>
        /// <param name="Ex">类型</param>
        /// <param name="dr">设备</param>
        /// <param name="chn">通道</param>
        public static void CopyFilter(String Ex, DataRow dr, string chn)
        {
            // A null row exits before anything is stored, so an existing entry in CopyDic for the
            // key stays as it was.
            if (dr == null) return;
            DevMess dm = dr["mess"] as DevMess;
            // The key uses the proid of CSysMess.CurDevRow, not of dr. The snapshot can only be
            // pasted while a device with the same proid is current, because PrasteFilter builds
            // its key the same way.
            String key = Ex + CSysMess.CurDevRow["proid"];
            List<Object> ls = new List<Object>();
            ProHlpf hp = new ProHlpf();
            // A channel with no high-pass entry still gets a fresh ProHlpf, so slot 0 of the list
            // is never null. PrasteFilter only reads that slot when the target channel has a
            // high-pass filter.
            if (dm.HpfList.ContainsKey(chn))
            {
                hp = dm.HpfList[chn].Clone() as ProHlpf;
            }
            ProHlpf lp = new ProHlpf();
            if (dm.LpfList.ContainsKey(chn))
            {
                lp = dm.LpfList[chn].Clone() as ProHlpf;
            }
            // The order of the Add calls fixes the indexes PrasteFilter uses: high-pass at 0,
            // low-pass at 1, PEQ array last.
            ls.Add(hp);
            ls.Add(lp);
            // PeqList is indexed directly, so chn must have a PEQ entry or the indexer throws.
            // Each band is cloned into a new array, so later edits to the channel do not change
            // the stored snapshot.
            ls.Add(dm.PeqList[chn].Select(p => p.Clone() as ProPeq).ToArray());
            //复制数据关联
            if (CopyDic.ContainsKey(key)) CopyDic[key] = ls;
            else CopyDic.Add(key, ls);
        }

        /// <summary>
        /// Eq粘贴
        /// </summary>
        /// <param name="Ex">类型</param>
        /// <param name="dr">设备</param>
        public static void PrasteFilter(String Ex, DataRow dr, string chn)
        {
            // Precondition: CopyFilter must already have stored an entry under the same Ex and
            // current proid. Otherwise the dictionary indexer throws KeyNotFoundException.
            // CheckCMenu enables paste items only for keys that exist.
            String key = Ex + CSysMess.CurDevRow["proid"];
            List<object> ls = (List<object>)CopyDic[key];
            
            DevMess dm = dr["mess"] as DevMess;
            ProHlpf hpf = new ProHlpf();
            // The snapshot's high-pass data is applied only if the target channel has a high-pass
            // filter. Pasting onto an input channel without one leaves slot 0 unused.
            if (dm.HpfList.ContainsKey(chn))
            {
                hpf = (ProHlpf)ls[0];
                // Only Bypass, Fc and Type are copied onto the existing object, not a replacement
                // object. The channel keeps its own ProHlpf instance, and any other fields of Hlpf
                // keep their values.
                dm.HpfList[chn].Hlpf.Bypass = hpf.Hlpf.Bypass;
                dm.HpfList[chn].Hlpf.Fc = hpf.Hlpf.Fc;
                dm.HpfList[chn].Hlpf.Type = hpf.Hlpf.Type;
                // A frame is built for the changed filter right after its fields are set, once per
                // filter and once per PEQ band below. The return value is not used here.
                FrameBuild.BuildFrame(dr, dm.HpfList[chn]);
            }
            ProHlpf lpf = new ProHlpf();
            if (dm.LpfList.ContainsKey(chn))
            {
                lpf = (ProHlpf)ls[1];
                dm.LpfList[chn].Hlpf.Bypass = lpf.Hlpf.Bypass;
                dm.LpfList[chn].Hlpf.Fc = lpf.Hlpf.Fc;
                dm.LpfList[chn].Hlpf.Type = lpf.Hlpf.Type;
                FrameBuild.BuildFrame(dr, dm.LpfList[chn]);
            }
            // The PEQ array is read from the last slot rather than index 2, which matches the
            // three-element layout CopyFilter writes.
            ProPeq[] peqs = (ProPeq[])ls[ls.Count - 1];
            // The loop runs over the snapshot's band count. The target channel's PEQ array must
            // have at least that many bands, for example a 10-band snapshot pasted onto a 10-band
            // channel.
            for (int j = 0; j < peqs.Length; j++)
            {
                // Bypass, Fc, Gain, Q and Type are copied field by field into the existing ProPeq,
                // so the target keeps its own band objects.
                dm.PeqList[chn][j].Peq.Bypass = peqs[j].Peq.Bypass;
                dm.PeqList[chn][j].Peq.Fc = peqs[j].Peq.Fc;
                dm.PeqList[chn][j].Peq.Gain = peqs[j].Peq.Gain;
                dm.PeqList[chn][j].Peq.Q = peqs[j].Peq.Q;
                dm.PeqList[chn][j].Peq.Type = peqs[j].Peq.Type;
                FrameBuild.BuildFrame(dr, dm.PeqList[chn][j]);
            }
        }
        /// <summary>
        /// 检查是否可以Paste
        /// </summary>
        /// <param name="CMenu"></param>
        /// <param name="dr"></param>
        public static void CheckCMenu(MyContextMenuStrip CMenu, DataRow dr)
        {
            String[] senStrs;
            String name;
            foreach (string str in CopyDic.Keys)
            {
                // Example: key "CopyPeq_100" becomes "PastePeq_100" and splits into ["PastePeq",
                // "100"]. If the row's proid is 100, the menu item named "cm_PastePeq" is enabled.
                senStrs = str.Replace("Copy", "Paste").Split('_');
                // Split never returns null. The length check skips any key that does not hold
                // exactly one underscore, such as a key with no separator between the Ex text and
                // the proid.
                if (senStrs == null || senStrs.Length != 2) continue;
                if (senStrs[1] != dr["proid"].ToString()) continue;
                name = "cm_" + senStrs[0];
                // Items are only ever enabled here, never disabled, so any disabling of paste
                // items before a check is left to the caller.
                if (CMenu.Items.ContainsKey(name))
                {
                    CMenu.Items[name].Enabled = true;
                }
            }
        }
        #region
        /// <summary>
        /// 初始化所有Eq调整界面并且关联TKS界面
        /// </summary>
        public static void InilitiEqForm(DataRow dr)
        {
            // Every PEQ channel key starts with its phase display off and its visible-point flag
            // on. Both lists are cleared first so that repeated calls do not hit duplicate-key
            // exceptions on Add.
            DevMess dm = dr["mess"] as DevMess;
            dm.ShowPhaseList.Clear();
            dm.VisiblePointList.Clear();
            foreach (string key in dm.PeqList.Keys)
            {
                dm.ShowPhaseList.Add(key, false);
                dm.VisiblePointList.Add(key,true);
            }

            String gk, ck;
            FrmInEq eqForm;
            gk = dr["guid"] + "_InPeq";
            eqForm = new FrmInEq();

            // Borderless and TopLevel = false let the EQ forms be placed inside another control,
            // not shown as separate windows.
            eqForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            eqForm.TopLevel = false;
            eqForm.DevRow = dr;
            // The input EQ form starts on channel "In0" and the output form on "Out0". Channel is
            // set before InitiEqControl is called.
            eqForm.Channel = "In0";
            eqForm.InitiEqControl();
            // Dictionary.Add throws if this device guid was already registered, so this method
            // must run only once per device unless the OpenForm entries are removed first.
            OpenForm.Add(gk, eqForm);

            FrmOutEq eqForm2;
            ck = dr["guid"] + "_OutPeq";
            eqForm2 = new FrmOutEq();
            eqForm2.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            eqForm2.TopLevel = false;
            eqForm2.DevRow = dr;
            eqForm2.Channel = "Out0";
            eqForm2.InitiEqControl();
            OpenForm.Add(ck, eqForm2);
        }
        #endregion

        #region 系统设置初始化
        /// <summary>
        /// 读取和初始化系统设置
        /// </summary>
        public static void InitiSystemSet()
        {
            try
            {
                // The settings file is looked for next to the executable, under the fixed name
                // SystemSet.dat.
                string path = Application.StartupPath + @"\SystemSet.dat";
                if (File.Exists(path))
                {
                    using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                    {
                        // The whole file is read into one buffer of fs.Length bytes, which is then
                        // passed to ObjHelper.DeserializeObject.
                        byte[] bts = new byte[fs.Length];
                        fs.Read(bts, 0, (int)fs.Length);
                        fs.Close();
                        CSysMess.SystemSet = ObjHelper.DeserializeObject(bts) as SystemSet;
                        // AppLanguage 0 selects Chinese. Any other value selects English.
                        if (CSysMess.SystemSet.AppLanguage == 0)
                            LanguageHelper.AppLanguage = LanguageHelper.Language.ZH;
                        else
                            LanguageHelper.AppLanguage = LanguageHelper.Language.EN;
                        // The port, baud rate and language code are copied from the loaded
                        // settings into the CSysMess fields that the rest of the program reads.
                        CSysMess.Port = CSysMess.SystemSet.Port;
                        CSysMess.BaudRate = CSysMess.SystemSet.BaudRate;
                        CSysMess.SysLang = CSysMess.SystemSet.SysLang;
                    }
                }
                else
                {
                    // With no settings file, defaults are built, for example a baud rate of 115200
                    // and language code "L003". They are then handed to CCommon.SaveSystemSet.
                    CSysMess.SystemSet = new SystemSet();
                    CSysMess.SystemSet.AutoScanDevice = true;
                    CSysMess.SystemSet.AutoSave = false;
                    CSysMess.SystemSet.OpenLastFile = false;
                    CSysMess.SystemSet.BaudRate = 115200;
                  
                    CSysMess.BaudRate = CSysMess.SystemSet.BaudRate;
                    CSysMess.SystemSet.Port = "";
                    CSysMess.SystemSet.AppLanguage = 0;
                    CSysMess.SystemSet.PersonalColor = 12;
                    CSysMess.SystemSet.NetWorkColor = 0;
                    CSysMess.SystemSet.SysLang = "L003";
                    CSysMess.SysLang = CSysMess.SystemSet.SysLang;
                    CCommon.SaveSystemSet();
                }
            }
            catch (Exception ext)
            {
                // Any failure, including a deserialization result that is not a SystemSet (the
                // cast then gives null and the next line throws), is written to the log instead of
                // being raised.
                LogHelper.WriteLog(CSysMess.DBConnecting, ext);
            }
        }
        #endregion

        #region 加载模块类型表
        /// <summary>
        /// 从资源文件加载设备模块的初始化
        /// </summary>
        public static Dictionary<UInt32, DataTable> LoadModuleDt()
        {
            // Builds a map from product id to a module DataTable parsed from the XML strings in
            // ModuleTable. ResolveRow later looks tables up in CSysMess.ModuleDt by a device's
            // Proid.
            Dictionary<UInt32, DataTable> result = new Dictionary<uint, DataTable>();

            DataTable dt;
            //DA3013A
            dt = CCommon.XmlStrToDt(ModuleTable.DA3013A);
            // Convert.ToUInt32 with base 16 accepts the "0x" prefix. Each key must be unique,
            // because Dictionary.Add throws on a repeated key.
            result.Add(Convert.ToUInt32("0x01020A02", 16), dt);
            //DA3022A
            dt = CCommon.XmlStrToDt(ModuleTable.DA3022A);
            result.Add(Convert.ToUInt32("0x01020201", 16), dt);
            //DA3024A
            dt = CCommon.XmlStrToDt(ModuleTable.DA3024A);
            result.Add(Convert.ToUInt32("0x01020301", 16), dt);
            //DA3013B
            dt = CCommon.XmlStrToDt(ModuleTable.DA3013B);
            result.Add(Convert.ToUInt32("0x01020A01", 16), dt);
            //DA3022B
            dt = CCommon.XmlStrToDt(ModuleTable.DA3022B);
            result.Add(Convert.ToUInt32("0x01020202", 16), dt);
            //DA3024B
            dt = CCommon.XmlStrToDt(ModuleTable.DA3024B);
            result.Add(Convert.ToUInt32("0x01020302", 16), dt);
            //DA3044
            dt = CCommon.XmlStrToDt(ModuleTable.DA3044);
            result.Add(Convert.ToUInt32("0x01020401", 16), dt);
            //DA3046
            dt = CCommon.XmlStrToDt(ModuleTable.DA3046);
            result.Add(Convert.ToUInt32("0x01020501", 16), dt);
            //DA3048
            dt = CCommon.XmlStrToDt(ModuleTable.DA3048);
            result.Add(Convert.ToUInt32("0x01020B01", 16), dt);
            //DA3088
            dt = CCommon.XmlStrToDt(ModuleTable.DA3088);
            result.Add(Convert.ToUInt32("0x01020601", 16), dt);
            //DAS122A
            dt = CCommon.XmlStrToDt(ModuleTable.DAS122A);
            result.Add(Convert.ToUInt32("0x01060101", 16), dt);
            //DAS122B
            dt = CCommon.XmlStrToDt(ModuleTable.DAS122B);
            result.Add(Convert.ToUInt32("0x01060201", 16), dt);
            //DAS124A
            dt = CCommon.XmlStrToDt(ModuleTable.DAS124A);
            result.Add(Convert.ToUInt32("0x01060301", 16), dt);
            //DAS124B
            dt = CCommon.XmlStrToDt(ModuleTable.DAS124B);
            result.Add(Convert.ToUInt32("0x01060401", 16), dt);

            // The map holds 14 entries. The same 14 ids are used as keys in LoadDefValueDt.
            return result;
        }
        #endregion

        #region 加载模块默认值
        /// <summary>
        /// 从资源文件加载模块参数的默认值
        /// </summary>
        public static Dictionary<UInt32, DataTable> LoadDefValueDt()
        {
            // Same pattern as LoadModuleDt, using the same 14 ids but reading default-parameter
            // XML from DevDefParmTable instead of ModuleTable.
            Dictionary<UInt32, DataTable> result = new Dictionary<uint, DataTable>();
            DataTable dt;
            dt = CCommon.XmlStrToDt(DevDefParmTable.DA3013A);
            result.Add(Convert.ToUInt32("0x01020A02", 16), dt);
            //DA3013B
            dt = CCommon.XmlStrToDt(DevDefParmTable.DA3013B);
            result.Add(Convert.ToUInt32("0x01020A01", 16), dt);
            //DA3022A
            dt = CCommon.XmlStrToDt(DevDefParmTable.DA3022A);
            result.Add(Convert.ToUInt32("0x01020201", 16), dt);
            //DA3022B
            dt = CCommon.XmlStrToDt(DevDefParmTable.DA3022B);
            result.Add(Convert.ToUInt32("0x01020202", 16), dt);
            //DA3024A
            dt = CCommon.XmlStrToDt(DevDefParmTable.DA3024A);
            result.Add(Convert.ToUInt32("0x01020301", 16), dt);
            //DA3024B
            dt = CCommon.XmlStrToDt(DevDefParmTable.DA3024B);
            result.Add(Convert.ToUInt32("0x01020302", 16), dt);
            //DA3044
            dt = CCommon.XmlStrToDt(DevDefParmTable.DA3044);
            result.Add(Convert.ToUInt32("0x01020401", 16), dt);
            //DA3046
            dt = CCommon.XmlStrToDt(DevDefParmTable.DA3046);
            result.Add(Convert.ToUInt32("0x01020501", 16), dt);
            //DA3048
            dt = CCommon.XmlStrToDt(DevDefParmTable.DA3048);
            result.Add(Convert.ToUInt32("0x01020B01", 16), dt);
            //DA3088
            dt = CCommon.XmlStrToDt(DevDefParmTable.DA3088);
            result.Add(Convert.ToUInt32("0x01020601", 16), dt);
            //DAS122A
            dt = CCommon.XmlStrToDt(DevDefParmTable.DAS122A);
            result.Add(Convert.ToUInt32("0x01060101", 16), dt);
            //DAS122B
            dt = CCommon.XmlStrToDt(DevDefParmTable.DAS122B);
            result.Add(Convert.ToUInt32("0x01060201", 16), dt);
            //DAS124A
            dt = CCommon.XmlStrToDt(DevDefParmTable.DAS124A);
            result.Add(Convert.ToUInt32("0x01060301", 16), dt);
            //DAS124B
            dt = CCommon.XmlStrToDt(DevDefParmTable.DAS124B);
            result.Add(Convert.ToUInt32("0x01060401", 16), dt);
            // A proid missing from this map makes the CSysMess.DefValueDt lookup in ResolveRow
            // throw.
            return result;
        }
        #endregion
        /// <summary>
        /// 从Excel文件加载数据
        /// </summary>
        /// <returns></returns>
        public static DataTable LoadDataFromExcel()
        {
            // Declared outside the try block so that the catch block can close the connection if
            // opening or filling fails.
            OleDbConnection connection = null;
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = "Excel(*.xls)|*.xls";
                dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                dialog.Multiselect = false;
                // Cancelling the dialog returns null, the same value as a failed load, so callers
                // cannot tell the two cases apart.
                if (dialog.ShowDialog() == DialogResult.Cancel) return null;
                string fileName = dialog.FileName;
                string extension = Path.GetExtension(fileName);
                // A chosen file with no extension also gives null before any connection is tried.
                if (String.IsNullOrEmpty(extension)) return null;
                //OLEDB的连接Excel的连接字符    
                string fileconnection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Extended Properties='Excel 8.0;HDR=False;IMEX=1'";
                // The connection string uses the Jet 4.0 OLE DB provider with Excel 8.0
                // properties, so the provider must be installed on the machine for the open to
                // succeed.
                connection = new OleDbConnection(fileconnection);
                connection.Open();
                // Only the worksheet named Sheet1 is queried. A workbook without that sheet makes
                // Fill throw, which falls into the catch block.
                string sqlstr = "SELECT * FROM  [Sheet1$]";
                OleDbDataAdapter adapter = new OleDbDataAdapter(sqlstr, connection);
                DataSet dataset = new DataSet();
                adapter.Fill(dataset, "Sheet1");
                connection.Close();
                // The first table of the DataSet is returned, which is the table Fill created
                // under the name "Sheet1".
                if (dataset == null || dataset.Tables.Count <= 0) return null;
                return dataset.Tables[0];
            }
            catch (Exception ex)
            {
                // On any failure the connection is closed if it was created, the error text is
                // shown in a message box, and null is returned.
                if (connection != null) connection.Close();
                MessageBox.Show("数据绑定Excel失败!失败原因：" + ex.Message, "提示信息",
                                 MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
        }
        /// <summary>
        /// 生成设备存档参数类，用来存储设备所有的存档信息
        /// </summary>
        /// <returns></returns>
        public static DevArchive BuildArchive(DataRow dr)
        {
            // Takes a snapshot of the device's current parameters as a DevArchive. TbCurrPreset
            // later writes such an archive back by matching array positions to dictionary key
            // order.
            DevMess dm = dr["mess"] as DevMess;
            DevArchive arc = new DevArchive();
            arc.DevSineWave = dm.DevSineWave.Clone() as ProSineWave;
            arc.DevPinkNoise = dm.DevPinkNoise.Clone() as ProPinkNoise;
            arc.DevWhiteNoise = dm.DevWhiteNoise.Clone() as ProWhiteNoise;
            arc.RouteMode = dm.RouteMode.Clone() as ProRouteMode;
            // Key arrays are captured here. The MixerList values and the input modes below are
            // filled in the same key order, so position i in each name array matches position i in
            // its object array.
            arc.InputModeNameList = dm.InputModeList.Keys.ToArray().Clone() as string[];
            arc.MixerNameList = dm.MixerList.Keys.ToArray().Clone() as string[];
            arc.PresetIndex = dm.PresetIndex;
            if (dm.DelayList.ContainsKey("In0"))
            {
                arc.InDelayList = new ProDelay[dm.InputNum];
            }
            arc.OutDelayList = new ProDelay[dm.OutputNum];
            arc.InGainList = new ProGain[dm.InputNum];
            arc.OutGainList = new ProGain[dm.OutputNum];
            arc.InPeqCount = dm.InPeqCount;
            arc.InPeqList = new ProPeq[dm.InputNum, dm.InPeqCount];
            arc.OutPeqList = new ProPeq[dm.OutputNum, dm.OutPeqCount];
            arc.NgBypassList = new ProBypass[dm.InputNum];
            arc.NoiseGateList = new ProRmsDrc[dm.InputNum];
            arc.ClipList = new ProPeakDrc[dm.OutputNum];
            arc.ClipBypassList = new ProBypass[dm.OutputNum];
            if (dm.CompList.Keys.Count > 0)
            {
                arc.CompList = new ProRmsDrc[dm.OutputNum];
            }
            arc.HpfList = new ProHlpf[dm.OutputNum];
            arc.LpfList = new ProHlpf[dm.OutputNum];
            // Mixer slots are sized by the number of mixer names and filled by the loop near the
            // end of the method.
            arc.MixerList = new ProMixer[arc.MixerNameList.Length];
            if (dm.InputModeList.Keys.Count > 0)
            {
                arc.InputModeList = new ProInputMode[dm.InputModeList.Keys.Count];
                arc.InputModeNameList = dm.InputModeList.Keys.ToArray().Clone() as string[];
                for (int i = 0; i < arc.InputModeNameList.Length; i++)
                {
                    arc.InputModeList[i] = dm.InputModeList[arc.InputModeNameList[i]].Clone() as ProInputMode;
                }
            }

            // Position i in every input array matches the i-th key of InputNames. TbCurrPreset
            // depends on this when it walks InputNames.Keys with a running counter.
            for (int i = 0; i < dm.InputNames.Keys.Count; i++)
            {
                // The key array is rebuilt on every pass. This gives the same key order on each
                // pass, as long as the dictionary is not changed during the loop.
                string s = dm.InputNames.Keys.ToArray()[i];
                arc.InGainList[i] = dm.GainList[s].Clone() as ProGain;
                arc.NgBypassList[i] = dm.NgBypassList[s].Clone() as ProBypass;
                arc.NoiseGateList[i] = dm.NoiseGateList[s].Clone() as ProRmsDrc;
                if (dm.DelayList.ContainsKey(s))
                {
                    arc.InDelayList[i] = dm.DelayList[s].Clone() as ProDelay;
                }
                // A 2-D slot [input, band] is filled. For example, with 2 inputs and InPeqCount 5,
                // InPeqList is 2×5 and holds ten cloned bands.
                for (int j = 0; j < dm.InPeqCount; j++)
                {
                    arc.InPeqList[i, j] = dm.PeqList[s][j].Clone() as ProPeq;
                }
            }
            // Every output key must have entries in DelayList, GainList, ClipList, ClipBypassList,
            // HpfList, LpfList and PeqList, because those are indexed without a ContainsKey check.
            for (int i = 0; i < dm.OutputNames.Keys.Count; i++)
            {
                string s = dm.OutputNames.Keys.ToArray()[i];
                arc.OutDelayList[i] = dm.DelayList[s].Clone() as ProDelay;
                arc.OutGainList[i] = dm.GainList[s].Clone() as ProGain;
                arc.ClipList[i] = dm.ClipList[s].Clone() as ProPeakDrc;
                arc.ClipBypassList[i] = dm.ClipBypassList[s].Clone() as ProBypass;
                if (dm.CompList.ContainsKey(s))
                {
                    arc.CompList[i] = dm.CompList[s].Clone() as ProRmsDrc;
                }
                arc.HpfList[i] = dm.HpfList[s].Clone() as ProHlpf;
                arc.LpfList[i] = dm.LpfList[s].Clone() as ProHlpf;
                for (int j = 0; j < dm.OutPeqCount; j++)
                {
                    arc.OutPeqList[i, j] = dm.PeqList[s][j].Clone() as ProPeq;
                }
            }
            // Mixers are cloned in MixerNameList order, so arc.MixerList[i] belongs to
            // arc.MixerNameList[i].
            for (int i = 0; i < arc.MixerNameList.Length; i++)
            {
                arc.MixerList[i] = dm.MixerList[arc.MixerNameList[i]].Clone() as ProMixer;
            }
            return arc;
        }
        #region 设备整组参数保存
        /// <summary>
        /// 生成设备单个设备存储类
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public static DevPreset BuildDevSet(DataRow dr)
        {
            // Flattens a device's DataRow and DevMess into a DevPreset for saving. Dictionary keys
            // and values are turned into parallel arrays, which ResolveRow joins again by index.
            DevMess dm = dr["mess"] as DevMess;
            DevPreset dp = new DevPreset();
            //存储设置
            dp.BootPreset = dm.BootPreset;
            dp.PresetFlag = dm.PresetFlag;
            dp.CurrentPreset = dm.CurrentPreset;
            dp.DevSineWave = dm.DevSineWave.Clone() as ProSineWave;
            dp.DevPinkNoise = dm.DevPinkNoise.Clone() as ProPinkNoise;
            dp.DevWhiteNoise = dm.DevWhiteNoise.Clone() as ProWhiteNoise;
            dp.RouteMode = dm.RouteMode.Clone() as ProRouteMode;
            // Keys and Values of the same unchanged dictionary are enumerated in matching order,
            // so InNameList[i] is the display name of InChannelList[i]. The same holds for the
            // output pair.
            dp.InChannelList = dm.InputNames.Keys.ToArray();
            dp.InNameList = dm.InputNames.Values.ToArray();
            dp.OutChannelList = dm.OutputNames.Keys.ToArray();
            dp.OutNameList = dm.OutputNames.Values.ToArray();
            dp.InputNum = dp.InChannelList.Length;
            dp.OutputNum = dp.OutChannelList.Length;
            dp.BaseMode = dm.BaseMode;
            // These arrays are taken from dm without Clone, so the preset holds the same parameter
            // objects as the live device. Only the generator and route objects above are cloned.
            dp.ClipBypassList = dm.ClipBypassList.Values.ToArray();
            dp.ClipList = dm.ClipList.Values.ToArray();
            dp.CompBypassList = dm.CompBypassList.Values.ToArray();
            dp.CompList = dm.CompList.Values.ToArray();
            dp.DevInf = dm.DevInf;
            dp.HpfList = dm.HpfList.Values.ToArray();
            dp.InputModeList = dm.InputModeList.Values.ToArray();
            dp.InputModeNameList = dm.InputModeList.Keys.ToArray();
            dp.LpfList = dm.LpfList.Values.ToArray();
            dp.MixerNameList = dm.MixerList.Keys.ToArray();
            dp.MixerList = dm.MixerList.Values.ToArray();
            dp.ModuleList = dm.ModuleList.ToArray();
            dp.NgBypassList = dm.NgBypassList.Values.ToArray();
            dp.NoiseGateList = dm.NoiseGateList.Values.ToArray();
            dp.PresetIndex = dm.PresetIndex;
            // The archive collection and its names are assigned by reference, not copied.
            dp.Aarhive = dm.Aarhive;
            dp.AarhiveNames = dm.ArchiveNames;

            // These casts unbox column values, so each column must hold exactly the type named.
            // For example, addr must hold a UInt16, not an int.
            dp.Addr = (UInt16)dr["addr"];
            dp.DevNmae = dr["devname"].ToString();
            dp.Guid = dr["guid"].ToString();
            dp.InGains = dr["ingains"].ToString();
            dp.InputList = ((List<string>)dr["inputlist"]).ToArray();
            dp.OutputList = ((List<string>)dr["outputlist"]).ToArray();
            dp.OutGains = dr["outgains"].ToString();
            dp.Proid = (UInt32)dr["proid"];
            dp.RouteList = ((List<string>)dr["routeList"]).ToArray();
            dp.Unit = dr["unit"].ToString();
            dp.Xh = (int)dr["xh"];
            dp.EqShowNum = ((List<int>)dr["eqshownum"]).ToArray();
            dp.CpuId = dr["cpuid"].ToString();
            // 3-D layout [channel, preset slot, band]. With 4 inputs, CSysMess.EqPresetCount 8 and
            // InPeqCount 5, InEqPreset has 160 slots.
            dp.InEqPreset = new ProPeq[dm.InputNames.Keys.Count, CSysMess.EqPresetCount, dm.InPeqCount];
            dp.OutEqPreset = new ProPeq[dm.OutputNames.Keys.Count, CSysMess.EqPresetCount, dm.OutPeqCount];
            dp.HpfPreset = new ProHlpf[dm.OutputNames.Keys.Count, CSysMess.EqPresetCount];
            dp.LpfPreset = new ProHlpf[dm.OutputNames.Keys.Count, CSysMess.EqPresetCount];
            dp.InEqPresetNames = new string[dm.InputNames.Keys.Count, CSysMess.EqPresetCount];
            dp.OutEqPresetNames = new string[dm.OutputNames.Keys.Count, CSysMess.EqPresetCount];

            // Input delays are gathered into a list that skips channels without a delay.
            // ResolveRow pairs element i with input channel i, so the array lines up with the
            // channels only while the delayed inputs come first.
            List<ProDelay> delayLs = new List<ProDelay>();
            dp.OutDelayList = new ProDelay[dp.OutputNum];
            dp.InGainList = new ProGain[dp.InputNum];
            dp.OutGainList = new ProGain[dp.OutputNum];

            dp.InPeqCount = dm.InPeqCount;
            dp.InPeqList = new ProPeq[dp.InputNum, dp.InPeqCount];
            dp.OutPeqCount = dm.OutPeqCount;
            dp.OutPeqList = new ProPeq[dp.OutputNum, dp.OutPeqCount];

            // Input meters are stored by position. Output meters are gathered into a list below,
            // which skips outputs that have no meter entry.
            dp.InVuList = new ProDspVu[dp.InputNum];
            List<ProDspVu> outVuLs = new List<ProDspVu>();
            //遍历输入通道
            for (int i = 0; i < dp.InChannelList.Length; i++)
            {
                string key = dp.InChannelList[i];
                if (dm.DelayList.ContainsKey(key))
                {
                    delayLs.Add(dm.DelayList[key]);
                }
                dp.InGainList[i] = dm.GainList[key];
                // DspVuList is indexed without a ContainsKey check, so every input channel needs a
                // meter entry here.
                if(i< dp.InVuList.Length)
                    dp.InVuList[i] = dm.DspVuList[key];
                for (int p = 0; p < dp.InPeqCount; p++)
                {
                    dp.InPeqList[i, p] = dm.PeqList[key][p];
                }
                //Eq预置保存
                for (int j = 0; j < CSysMess.EqPresetCount; j++)
                {
                    for (int k = 0; k <  dm.InPeqCount; k++)
                    {
                        // Empty preset slots stay null in the 3-D array. ResolveRow checks for
                        // null in the same way when it rebuilds the presets.
                        if (dm.EqPreset[key][j, k] != null)
                        {
                            dp.InEqPreset[i, j, k] = dm.EqPreset[key][j, k].Clone() as ProPeq;
                        }
                    }
                    // EqPresetNames[key] must have at least EqPresetCount entries, or the indexer
                    // throws.
                    dp.InEqPresetNames[i, j] = dm.EqPresetNames[key][j];
                }
            }
            //遍历输出通道
            for (int i = 0; i < dp.OutChannelList.Length; i++)
            {
                string key = dp.OutChannelList[i];
                // Unlike inputs, every output must have a delay, so OutDelayList lines up with
                // OutChannelList position for position.
                dp.OutDelayList[i] = dm.DelayList[key];
                dp.OutGainList[i] = dm.GainList[key];
                if (dm.DspVuList.ContainsKey(key))
                {
                    outVuLs.Add(dm.DspVuList[key]);
                }
                for (int p = 0; p < dp.OutPeqCount; p++)
                {
                    dp.OutPeqList[i, p] = dm.PeqList[key][p];
                }
                //Eq预置保存
                for (int j = 0; j < CSysMess.EqPresetCount; j++)
                {
                    for (int k = 0; k < dm.OutPeqCount; k++)
                    {
                        if (dm.EqPreset[key][j, k] != null)
                        {
                            dp.OutEqPreset[i, j, k] = dm.EqPreset[key][j, k].Clone() as ProPeq;
                        }
                    }
                    // The high-pass and low-pass presets are copied by reference, not cloned like
                    // the EQ bands, and null entries are stored as they are.
                    dp.HpfPreset[i, j] = dm.HpfPreset[key][j];
                    dp.LpfPreset[i, j] = dm.LpfPreset[key][j];
                    dp.OutEqPresetNames[i, j] = dm.EqPresetNames[key][j];
                }
            }
            // The query just copies the gathered output meters into an array in the order they
            // were added.
            dp.OutVuList = (from n in outVuLs
                            select n).ToArray();
            dp.InDelayList = delayLs.ToArray();

            return dp;
        }
        /// <summary>
        /// 保存软件全部或部分存档参数
        /// explain:保存整机存档
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool PcSave(string path)
        {
            // Returns true only if every row was converted and the file was fully written. On any
            // exception the error is logged and false is returned.
            bool objResult = false;
            try
            {
                // Pending changes in the project table are committed before the rows are read.
                CSysMess.ProjectDt.AcceptChanges();
                // One DevPreset per project row, kept in row order. ResolvePcSave adds them back
                // in the same order, so the first device stays first.
                DevPreset[] dps = new DevPreset[CSysMess.ProjectDt.Rows.Count];
                for (int i = 0; i < CSysMess.ProjectDt.Rows.Count; i++)
                {
                    dps[i] = BuildDevSet(CSysMess.ProjectDt.Rows[i]);
                }
                SysPreset sp = new SysPreset();
                sp.ProMode = CSysMess.ProMode;
                sp.sPreset = dps;
                //Serialize=序列化
                Byte[] buff = ObjHelper.SerializeObject(sp);
                // FileMode.Create replaces an existing file at the path, so a failed serialization
                // (which throws before this point) leaves the old file untouched.
                using (FileStream outStream = new FileStream(path, FileMode.Create))
                {
                    outStream.Write(buff, 0, buff.Length);
                    outStream.Flush();
                    outStream.Close();
                }
                // The saved flag and path are updated only after the write has finished without
                // throwing.
                CSysMess.Saved = true;
                CSysMess.SavePath = path;
                objResult = true;
            }
            catch (Exception ex)
            {
                objResult = false;
                LogHelper.WriteLog(CSysMess.DBConnecting, ex);
            }
            return objResult;
        }
        /// <summary>
        /// 软件整机文件保存
        /// </summary>
        /// <param name="pcset"></param>
        public static void ResolvePcSave(SysPreset pcset)
        {
            // Restores a whole project from a loaded SysPreset, despite the save-related name.
            // DevHelper.InlitTable runs first, then each device row is rebuilt and appended.
            DevHelper.InlitTable();
            CSysMess.ProMode = pcset.ProMode;

            DataRow dr;
            // Devices are added in file order. Each one goes through ResolveRow, which may also
            // apply its boot archive.
            foreach (DevPreset devSet in pcset.sPreset)
            {
                dr = ResolveRow(devSet);
                CSysMess.ProjectDt.Rows.Add(dr);
            }
            CSysMess.ProjectDt.AcceptChanges();
            // After loading, the first device becomes current. With zero devices,
            // CSysMess.CurDevRow is not changed.
            if (CSysMess.ProjectDt.Rows.Count > 0)
            {
                CSysMess.CurDevRow = CSysMess.ProjectDt.Rows[0];
            }
        }

        /// <summary>
        /// 解析DevPreset类，转成可用的DataRow类外加一个DevMess类中的存储结构
        /// </summary>
        /// <param name="ps"></param>
        /// <returns></returns>
        public static DataRow ResolveRow(DevPreset ps)
        {
            // Reverses BuildDevSet: scalar fields go back into columns, and the parallel arrays
            // are zipped by index into DevMess dictionaries keyed by channel name.
            DataRow dr = CSysMess.ProjectDt.NewRow();
            dr["guid"] = ps.Guid;
            dr["proid"] = ps.Proid;
            dr["addr"] = ps.Addr;
            dr["xh"] = ps.Xh;
            dr["devname"] = ps.DevNmae;
            dr["unit"] = ps.Unit;
            dr["inputnum"] = ps.InputNum;
            dr["outputnum"] = ps.OutputNum;
            dr["ingains"] = ps.InGains;
            dr["outgains"] = ps.OutGains;
            // The list columns hold List<T> values again, which BuildDevSet casts back when it
            // saves.
            dr["inputlist"] = ps.InputList.ToList();
            dr["outputlist"] = ps.OutputList.ToList();
            dr["routelist"] = ps.RouteList.ToList();
            // The module and default tables are looked up by Proid. A saved device whose id is not
            // in either map throws KeyNotFoundException here.
            dr["dt"] = CSysMess.ModuleDt[ps.Proid];
            dr["defdt"] = CSysMess.DefValueDt[ps.Proid];
            dr["eqshownum"] = ps.EqShowNum.ToList();
            dr["cpuid"] = ps.CpuId;
            // A restored device always starts with Online false, whatever its state was when it
            // was saved.
            DevMess dm = new DevMess();
            dm.BootPreset = ps.BootPreset;
            dm.CurrentPreset = ps.CurrentPreset;
            dm.PresetFlag = ps.PresetFlag;
            dm.DevPinkNoise = ps.DevPinkNoise.Clone() as ProPinkNoise;
            dm.DevSineWave = ps.DevSineWave.Clone() as ProSineWave;
            dm.DevWhiteNoise = ps.DevWhiteNoise.Clone() as ProWhiteNoise;
            dm.RouteMode = ps.RouteMode.Clone() as ProRouteMode;
            dm.BaseMode = ps.BaseMode;
            dm.DevInf = ps.DevInf;
            dm.InPeqCount = ps.InPeqCount;
            dm.InputNum = ps.InputNum;
            dm.ModuleList = ps.ModuleList.ToList();
            dm.Online = false;
            dm.OutPeqCount = ps.OutPeqCount;
            dm.OutputNum = ps.OutputNum;
            dm.PresetIndex = ps.PresetIndex;
            dm.Aarhive = ps.Aarhive;
            dm.ArchiveNames = ps.AarhiveNames;
            // InputModeNameList[i] is paired with InputModeList[i], which depends on BuildDevSet
            // writing both from the same dictionary.
            for (int i = 0; i < ps.InputModeList.Length; i++)
            {
                dm.InputModeList.Add(ps.InputModeNameList[i], ps.InputModeList[i]);
            }
            for (int i = 0; i < ps.MixerNameList.Length; i++)
            {
                dm.MixerList.Add(ps.MixerNameList[i], ps.MixerList[i]);
            }
            // Each input rebuilds its delay, gain, name, noise gate, meter, PEQ bands and EQ
            // presets under the channel key InChannelList[i]. A repeated channel name would make
            // Add throw.
            for (int i = 0; i < ps.InputNum; i++)
            {
                string key = ps.InChannelList[i];
                // Inputs beyond the length of the compacted delay array get no delay entry. For
                // example, with 4 inputs and 2 saved delays, only the first two channels receive
                // one.
                if (i < ps.InDelayList.Length)
                {
                    dm.DelayList.Add(key, ps.InDelayList[i]);
                }
                dm.GainList.Add(key, ps.InGainList[i]);
                dm.InputNames.Add(key, ps.InNameList[i]);
                dm.NgBypassList.Add(key, ps.NgBypassList[i]);
                dm.NoiseGateList.Add(key, ps.NoiseGateList[i]);
                // The meter is optional per input and is skipped when the saved meter array is
                // shorter than the input count.
                if (i < ps.InVuList.Length)
                    dm.DspVuList.Add(key, ps.InVuList[i]);
                // Each channel gets a new 1-D band array copied from row i of the 2-D saved array,
                // but the band objects themselves are not cloned.
                ProPeq[] pPEQ = new ProPeq[ps.InPeqCount];
                for (int j = 0; j < ps.InPeqCount; j++)
                {
                    pPEQ[j] = ps.InPeqList[i, j];
                }
                dm.PeqList.Add(key, pPEQ);

                //EQ预置相关内存存储
                ProPeq[,] prePeqs = new ProPeq[CSysMess.EqPresetCount, dm.InPeqCount];
                // Name slots with no saved name stay null.
                string[] presetNames = new string[CSysMess.EqPresetCount];
                for (int j = 0; j < CSysMess.EqPresetCount; j++)
                {
                    for (int k = 0; k < dm.InPeqCount; k++)
                    {
                        if (ps.InEqPreset[i, j, k] != null)
                        {
                            prePeqs[j, k] = ps.InEqPreset[i, j, k]; ;
                        }
                    }
                    if (ps.InEqPresetNames[i, j] != null)
                    {
                        presetNames[j] = ps.InEqPresetNames[i, j];
                    }

                }
                // Each channel gets its own preset grid of [preset slot, band] and its own name
                // array.
                dm.EqPreset.Add(key, prePeqs);
                dm.EqPresetNames.Add(key, presetNames);
            }
            // Outputs must have a delay, gain, name, clip, clip bypass, low-pass, high-pass and
            // PEQ entry at every position. The compressor, compressor bypass and meter entries may
            // be shorter and are checked against their array length.
            for (int i = 0; i < ps.OutputNum; i++)
            {
                dm.DelayList.Add(ps.OutChannelList[i], ps.OutDelayList[i]);
                dm.GainList.Add(ps.OutChannelList[i], ps.OutGainList[i]);
                dm.OutputNames.Add(ps.OutChannelList[i], ps.OutNameList[i]);
                dm.ClipBypassList.Add(ps.OutChannelList[i], ps.ClipBypassList[i]);
                dm.ClipList.Add(ps.OutChannelList[i], ps.ClipList[i]);
                if (i < ps.CompList.Length)
                {
                    dm.CompList.Add(ps.OutChannelList[i], ps.CompList[i]);
                }
                if (i < ps.CompBypassList.Length)
                {
                    dm.CompBypassList.Add(ps.OutChannelList[i], ps.CompBypassList[i]);
                }
                dm.LpfList.Add(ps.OutChannelList[i], ps.LpfList[i]);
                dm.HpfList.Add(ps.OutChannelList[i], ps.HpfList[i]);
                if (i < ps.OutVuList.Length)
                    dm.DspVuList.Add(ps.OutChannelList[i], ps.OutVuList[i]);
                ProPeq[] pPEQ = new ProPeq[ps.OutPeqCount];
                for (int j = 0; j < ps.OutPeqCount; j++)
                {
                    pPEQ[j] = ps.OutPeqList[i, j];
                }
                dm.PeqList.Add(ps.OutChannelList[i], pPEQ);

                //EQ预置相关内存存储
                ProPeq[,] prePeqs = new ProPeq[CSysMess.EqPresetCount, dm.OutPeqCount];
                ProHlpf[] hpfPreset = new ProHlpf[CSysMess.EqPresetCount];
                ProHlpf[] lpfPreset = new ProHlpf[CSysMess.EqPresetCount];
                string[] presetNames = new string[CSysMess.EqPresetCount];
                for (int j = 0; j < CSysMess.EqPresetCount; j++)
                {
                    for (int k = 0; k < dm.OutPeqCount; k++)
                    {
                        if (ps.OutEqPreset[i, j, k] != null)
                        {
                            prePeqs[j, k] = ps.OutEqPreset[i, j, k]; ;
                        }
                    }
                    // HpfPreset and LpfPreset are checked for null as whole arrays, so a preset
                    // saved without them still loads and its filter preset slots stay null.
                    if (ps.HpfPreset != null && ps.HpfPreset[i, j] != null)
                    {
                        hpfPreset[j] = ps.HpfPreset[i, j];
                    }
                    if (ps.LpfPreset != null && ps.LpfPreset[i, j] != null)
                    {
                        lpfPreset[j] = ps.LpfPreset[i, j];
                    }
                    if (ps.OutEqPresetNames[i, j] != null)
                    {
                        presetNames[j] = ps.OutEqPresetNames[i, j];
                    }
                }
                dm.EqPreset.Add(ps.OutChannelList[i], prePeqs);
                dm.EqPresetNames.Add(ps.OutChannelList[i], presetNames);
                dm.HpfPreset.Add(ps.OutChannelList[i], hpfPreset);
                dm.LpfPreset.Add(ps.OutChannelList[i], lpfPreset);
            }
            // A non-zero BootPreset selects an entry of Aarhive, which is applied over the values
            // just rebuilt. Index 0 means no boot archive. Aarhive must be long enough for the
            // index to be valid.
            if (dm.BootPreset != 0)
            {
                TbCurrPreset(dm, dm.Aarhive[dm.BootPreset]);
            }
            // DevMess is attached last, after the boot archive has been applied, so the row never
            // holds a half-built device.
            dr["mess"] = dm;
            return dr;
        }
        #endregion

        /// <summary>
        /// 将存档数据调入当前设备参数
        /// </summary>
        /// <param name="dm"></param>
        /// <param name="arc"></param>
        public static void TbCurrPreset(DevMess dm, DevArchive arc)
        {
            // Writes an archive's values into the device's existing parameter objects. A null
            // archive leaves the device unchanged.
            if (arc == null) return;
            int intNo = 0;
            // intNo is the output's position in OutputNames key order. It must match the order
            // BuildArchive used to fill the arc arrays, or the values land on the wrong channel.
            foreach (String key in dm.OutputNames.Keys)
            {
                // Only the inner value objects are replaced, and each one is cloned, so the device
                // keeps its wrapper objects and does not share state with the archive.
                dm.ClipBypassList[key].Bypass = arc.ClipBypassList[intNo].Bypass.Clone() as Bypass;
                dm.ClipList[key].PeakDrc = arc.ClipList[intNo].PeakDrc.Clone() as PeakDrc;
                // The compressor is written only for outputs that have one. arc.CompList must
                // exist whenever any output has a compressor.
                if (dm.CompList.ContainsKey(key))
                {
                    dm.CompList[key].RmsDrc = arc.CompList[intNo].RmsDrc.Clone() as RmsDrc;
                }
                dm.DelayList[key].Delay = arc.OutDelayList[intNo].Delay.Clone() as Delay;
                dm.GainList[key].Gain = arc.OutGainList[intNo].Gain.Clone() as Gain;
                dm.HpfList[key].Hlpf = arc.HpfList[intNo].Hlpf.Clone() as Hlpf;
                dm.LpfList[key].Hlpf = arc.LpfList[intNo].Hlpf.Clone() as Hlpf;
                // Bands are copied up to the device's OutPeqCount. The archive must have at least
                // that many bands per output.
                for (int i = 0; i < dm.OutPeqCount; i++)
                {
                    dm.PeqList[key][i].Peq = arc.OutPeqList[intNo, i].Peq.Clone() as Peq;
                }
                intNo++;
            }
            int inNo = 0;
            foreach (String key in dm.InputNames.Keys)
            {
                // An input delay is applied only if the input has one, and it then reads
                // InDelayList by input position. That array is null when channel "In0" had no
                // delay at snapshot time.
                if (dm.DelayList.ContainsKey(key))
                {
                    dm.DelayList[key].Delay = arc.InDelayList[inNo].Delay.Clone() as Delay;
                }
                dm.GainList[key].Gain = arc.InGainList[inNo].Gain.Clone() as Gain;
                dm.NgBypassList[key].Bypass = arc.NgBypassList[inNo].Bypass.Clone() as Bypass;
                dm.NoiseGateList[key].RmsDrc = arc.NoiseGateList[inNo].RmsDrc.Clone() as RmsDrc;
                for (int i = 0; i < dm.InPeqCount; i++)
                {
                    dm.PeqList[key][i].Peq = arc.InPeqList[inNo, i].Peq.Clone() as Peq;
                }
                inNo++;
            }
            int mixNo = 0;
            // Mixers and input modes are matched by position in their key order as well. For input
            // modes only the Mode field is copied, not a whole cloned object.
            foreach (string key in dm.MixerList.Keys)
            {
                dm.MixerList[key].Mixer = arc.MixerList[mixNo].Mixer.Clone() as Mixer;
                mixNo++;
            }
            inNo = 0;
            foreach (string key in dm.InputModeList.Keys)
            {
                dm.InputModeList[key].InputMode.Mode = arc.InputModeList[inNo].InputMode.Mode;
                inNo++;
            }
            // The signal generators and route are optional in the archive. When one is null, the
            // device keeps its current value.
            if (arc.DevPinkNoise != null)
                dm.DevPinkNoise.PinkNoise = arc.DevPinkNoise.PinkNoise.Clone() as PinkNoise;
            if (arc.DevSineWave != null)
                dm.DevSineWave.SineWave = arc.DevSineWave.SineWave.Clone() as SineWave;
            if (arc.DevWhiteNoise != null)
                dm.DevWhiteNoise.WhiteNoise = arc.DevWhiteNoise.WhiteNoise.Clone() as WhiteNoise;
            if (arc.RouteMode != null)
                dm.RouteMode.DevRoute = arc.RouteMode.DevRoute.Clone() as RouteMode;
        }

        #region 设备参数生成队列操作
        /// <summary>
        /// 生成整机参数队列
        /// </summary>
        /// <param name="dr">设备行</param>
        /// <param name="funIndex">功能编号</param>
        /// <param name="presetIndex">写入的存档</param>
        /// <param name="getPresetNames">是否获取存档的数据</param>
        /// <returns></returns>
        public static Queue<DataFrame> GetDevParam(DataRow dr, UInt16 funIndex, byte presetIndex, bool getPresetNames)
        {
            // Builds the frames that send a whole device's parameters, each tagged with funIndex.
            // The order is preset names, clip bypass, clip, compressor, delay, gain, high-pass,
            // low-pass, mixer, gate bypass, gate, PEQ bands, then input modes and generators.
            DevMess dm = dr["mess"] as DevMess;
            Queue<DataFrame> queue = new Queue<DataFrame>();
            dm.PresetIndex = presetIndex;
            if (getPresetNames)
            {
                ProPresetSave ps = new ProPresetSave();
                // Slot 0 is skipped. A name frame is queued only for slots whose PresetFlag is
                // exactly 1, reusing one ProPresetSave and changing its PresetNo each time.
                for (int i = 1; i < dm.PresetFlag.Length; i++)
                {
                    if (dm.PresetFlag[i] != 1) continue;
                    ps.PresetNo = Convert.ToUInt32(i);
                    DataFrame df = FrameBuild.BuildFrame(dr, ps, (ushort)FrameTypes.FrameName);
                    queue.Enqueue(df);
                }
            }
            // One frame per entry in each dictionary, in that dictionary's key order. Empty
            // dictionaries simply add nothing.
            foreach (String key in dm.ClipBypassList.Keys)
            {
                DataFrame df = FrameBuild.BuildFrame(dr, dm.ClipBypassList[key], funIndex);
                queue.Enqueue(df);
            }
            foreach (String key in dm.ClipList.Keys)
            {
                DataFrame df = FrameBuild.BuildFrame(dr, dm.ClipList[key], funIndex);
                queue.Enqueue(df);
            }
            foreach (String key in dm.CompList.Keys)
            {
                DataFrame df = FrameBuild.BuildFrame(dr, dm.CompList[key], funIndex);
                queue.Enqueue(df);
            }
            foreach (String key in dm.DelayList.Keys)
            {
                DataFrame df = FrameBuild.BuildFrame(dr, dm.DelayList[key], funIndex);
                queue.Enqueue(df);
            }
            foreach (String key in dm.GainList.Keys)
            {
                DataFrame df = FrameBuild.BuildFrame(dr, dm.GainList[key], funIndex);
                queue.Enqueue(df);
            }
            foreach (String key in dm.HpfList.Keys)
            {
                DataFrame df = FrameBuild.BuildFrame(dr, dm.HpfList[key], funIndex);
                queue.Enqueue(df);
            }
            foreach (String key in dm.LpfList.Keys)
            {
                DataFrame df = FrameBuild.BuildFrame(dr, dm.LpfList[key], funIndex);
                queue.Enqueue(df);
            }
            foreach (String key in dm.MixerList.Keys)
            {
                DataFrame df = FrameBuild.BuildFrame(dr, dm.MixerList[key], funIndex);
                queue.Enqueue(df);
            }
            foreach (String key in dm.NgBypassList.Keys)
            {
                DataFrame df = FrameBuild.BuildFrame(dr, dm.NgBypassList[key], funIndex);
                queue.Enqueue(df);
            }
            foreach (String key in dm.NoiseGateList.Keys)
            {
                DataFrame df = FrameBuild.BuildFrame(dr, dm.NoiseGateList[key], funIndex);
                queue.Enqueue(df);
            }
            // Every band of every channel gets its own frame. For example, 4 channels with 10
            // bands each add 40 frames.
            foreach (String key in dm.PeqList.Keys)
            {
                ProPeq[] ppqs = dm.PeqList[key];
                foreach (ProPeq peq in ppqs)
                {
                    DataFrame df = FrameBuild.BuildFrame(dr, peq, funIndex);
                    queue.Enqueue(df);
                }
            }
            // Input-mode frames, and the sine, white-noise and pink-noise frames with them, are
            // added only when the device has input modes.
            if (dm.InputModeList.Keys.Count > 0)
            {
                foreach (String key in dm.InputModeList.Keys)
                {
                    DataFrame df = FrameBuild.BuildFrame(dr, dm.InputModeList[key], funIndex);
                    queue.Enqueue(df);
                }
                DataFrame df1 = FrameBuild.BuildFrame(dr, dm.DevSineWave, funIndex);
                queue.Enqueue(df1);
                DataFrame df2 = FrameBuild.BuildFrame(dr, dm.DevWhiteNoise, funIndex);
                queue.Enqueue(df2);
                DataFrame df3 = FrameBuild.BuildFrame(dr, dm.DevPinkNoise, funIndex);
                queue.Enqueue(df3);
            }
            dm.PresetIndex = 0;
            return queue;
        }

        #endregion
        #region 消息提示处理--语言
        /// <summary>
        /// 显示Tips
        /// </summary>
        /// <param name="textNo">文本编号</param>
        /// <returns></returns>
        public static DialogResult ShowTips(string textNo)
        {
            // Each helper opens a modal FrmMessBox with the text number, a fixed title number, and
            // the buttons and icon it needs, then returns the button the user chose.
            FrmMessBox frm = new FrmMessBox(textNo, "T0001",
            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return frm.ShowDialog();
        }
        /// <summary>
        /// 显示Warning
        /// </summary>
        /// <param name="textNo">文本编号</param>
        /// <returns></returns>
        public static DialogResult ShowWarning(string textNo)
        {
            FrmMessBox frm = new FrmMessBox(textNo, "T0003",
            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return frm.ShowDialog();
        }
        /// <summary>
        /// 显示Question
        /// </summary>
        /// <param name="textNo">文本编号</param>
        /// <returns></returns>
        public static DialogResult ShowYesNoQuestion(string textNo)
        {
            FrmMessBox frm = new FrmMessBox(textNo, "T0002",
            MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            return frm.ShowDialog();
        }
        /// <summary>
        /// 显示YesNoWarning
        /// </summary>
        /// <param name="textNo">文本编号</param>
        /// <returns></returns>
        public static DialogResult ShowYesNoWarning(string textNo)
        {
            FrmMessBox frm = new FrmMessBox(textNo, "T0003",
            MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            return frm.ShowDialog();
        }
        /// <summary>
        /// 询问确认标题框
        /// </summary>
        /// <param name="textNo">文本编号</param>
        /// <returns></returns>
        public static DialogResult ShowYesNoCancelAndQuestion(string textNo)
        {
            FrmMessBox frm = new FrmMessBox(textNo, "T0002",
            MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            return frm.ShowDialog();
        }
        #endregion
        #region 界面语言初始化
        public static void InitilSystemSet(Form f, ContextMenuStrip cm)
        {
            // Only administrators get a replacement context menu with text and maintenance
            // editors. All users still get the translated text applied below.
            if (CSysMess.IsAdmin)
            {
                List<object> formAndMenu = new List<object>();
                formAndMenu.Add(f);
                formAndMenu.Add(cm);
                MyContextMenuStrip mms = new MyContextMenuStrip();
                mms.RadiusStyle = RoundStyle.None;
                mms.ItemRadiusStyle = RoundStyle.None;

                ToolStripMenuItem tsmifrm = new ToolStripMenuItem();
                tsmifrm.Name = "Form";
                tsmifrm.Text = "窗体语言设置";
                // Every item shares one Tag list holding [form, original menu], which item_Click
                // unpacks. The menu entry may be null.
                tsmifrm.Tag = formAndMenu;
                tsmifrm.Click += new EventHandler(item_Click);
                mms.Items.Add(tsmifrm);

                ToolStripMenuItem tsmimss = new ToolStripMenuItem();
                tsmimss.Name = "FrmMessBox";
                tsmimss.Text = "提示语言设置";
                tsmimss.Tag = formAndMenu;
                tsmimss.Click += new EventHandler(item_Click);
                mms.Items.Add(tsmimss);

                ToolStripMenuItem tsmictrl = new ToolStripMenuItem();
                tsmictrl.Name = "Control";
                tsmictrl.Text = "控件语言设置";
                tsmictrl.Tag = formAndMenu;
                tsmictrl.Click += new EventHandler(item_Click);
                mms.Items.Add(tsmictrl);

                ToolStripMenuItem tsmimodu = new ToolStripMenuItem();
                tsmimodu.Name = "ModIndex";
                tsmimodu.Text = "模块地址维护";
                tsmimodu.Tag = formAndMenu;
                tsmimodu.Click += new EventHandler(item_Click);
                mms.Items.Add(tsmimodu);

                ToolStripMenuItem tsmiparam = new ToolStripMenuItem();
                tsmiparam.Name = "Param";
                tsmiparam.Text = "默认参数维护";
                tsmiparam.Tag = formAndMenu;
                tsmiparam.Click += new EventHandler(item_Click);
                mms.Items.Add(tsmiparam);

                // This replaces the form's existing context menu for admins. The original cm is
                // still translated below and passed to the form-language editor.
                f.ContextMenuStrip = mms;
            }
            SetText(f);
            SetContextMenuStripText(f, cm);
        }

        private static void item_Click(object sender, EventArgs e)
        {
            // Handles the admin menu items. The Name given at creation decides which editor dialog
            // opens, and every dialog is modal.
            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
            List<object> formAndMenu = tsmi.Tag as List<object>;
            Form f = formAndMenu[0] as Form;
            // Only the form-language editor gets the target form and its original context menu.
            // The other editors are created without them.
            if (tsmi.Name == "Form")
            {
                FrmLanguageSet frms = new FrmLanguageSet(f);
                if (formAndMenu[1] != null)
                {
                    frms.FormContextMenu = formAndMenu[1] as ContextMenuStrip;
                }
                frms.ShowDialog();
            }
            else if (tsmi.Name == "ModIndex")
            {
                FrmModIndex frms = new FrmModIndex();
                frms.ShowDialog();
            }
            else if (tsmi.Name == "Param")
            {
                FrmParam frm = new FrmParam();
                frm.ShowDialog();
            }
            else
            {
                // "FrmMessBox" and "Control" both open FrmLanguageSetb with the item name passed
                // in. Only the window title differs.
                if (tsmi.Name == "FrmMessBox")
                {
                    FrmLanguageSetb frms1 = new FrmLanguageSetb(tsmi.Name);
                    frms1.Text = "提示语言设置";
                    frms1.ShowDialog();
                }
                else
                {
                    FrmLanguageSetb frms1 = new FrmLanguageSetb(tsmi.Name);
                    frms1.Text = "控件语言设置";
                    frms1.ShowDialog();
                }
            }
        }
        /// <summary>
        /// 获取文本翻译
        /// </summary>
        /// <param name="textIndex"></param>
        /// <returns></returns>
        public static string GetText(string textIndex)
        {
            // Looks up text rows where frm is 'Control' and texttype is 2, and returns ctext from
            // the first match. An empty string is returned when the text table is missing or
            // nothing matches.
            string str = "";
            if (CSysMess.TextDt == null) return str;
            DataRow[] drs1 = CSysMess.TextDt.Select("frm='Control' and cname='" + textIndex + "' and texttype=2");
            if (drs1.Length == 0) return str;
            return drs1[0]["ctext"].ToString();
        }
        public static string GetText(string frm, string textIndex)
        {
            string str = "";
            if (CSysMess.TextDt == null) return str;
            // Same as the overload above, but for any form name and without the texttype filter.
            DataRow[] drs1 = CSysMess.TextDt.Select("frm='" + frm + "' and cname='" + textIndex + "'");
            if (drs1.Length == 0) return str;
            return drs1[0]["ctext"].ToString();
        }
        /// <summary>
        /// 设置菜单栏
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="cm"></param>
        public static void SetContextMenuStripText(Form frm, ContextMenuStrip cm)
        {
            // With no menu or no text table, nothing changes and the designer text stays.
            if (cm == null || CSysMess.TextDt == null) return;
            // Only top-level menu items are translated here. Drop-down children are not visited.
            foreach (ToolStripItem tsi in cm.Items)
            {
                if (tsi is ToolStripMenuItem)
                {
                    ToolStripMenuItem tsmi = tsi as ToolStripMenuItem;
                    // Rows are matched by the form's Name, not its caption, and by the item's
                    // Name. The first match supplies both the text and the tooltip.
                    DataRow[] drs1 = CSysMess.TextDt.Select("frm='" + frm.Name + "' and cname='" + tsmi.Name + "'");
                    if (drs1.Length == 0)
                    {
                        continue;
                    }
                    tsmi.Text = drs1[0]["ctext"].ToString();
                    tsmi.ToolTipText = drs1[0]["tptext"].ToString();
                }
            }
        }
        /// <summary>
        /// 设置窗体文字
        /// </summary>
        /// <param name="frm"></param>
        public static void SetText(Form frm)
        {
            string textCol = "ctext";
            string tipCol = "tptext";
            string lblCol = "lbltext";
            if (CSysMess.TextDt == null) return;
            // The form's caption comes from the row whose cname equals the form's own Name.
            DataRow[] drs = CSysMess.TextDt.Select("frm='" + frm.Name + "' and cname='" + frm.Name + "'");
            if (drs.Length > 0)
            {
                frm.Text = drs[0][textCol].ToString();
            }
            // Every row for the form is then applied to the control with that name. Rows whose
            // control cannot be found are skipped.
            DataRow[] drs1 = CSysMess.TextDt.Select("frm='" + frm.Name + "'");
            foreach (DataRow dr in drs1)
            {
                // Find searches child controls at every depth. If more than one control has the
                // name, only the first one found is updated.
                Control[] ctrls = frm.Controls.Find(dr["cname"].ToString(), true);
                if (ctrls.Length == 0)
                {
                    continue;
                }
                Control ctrl = ctrls[0];
                // The type checks run in order and the first match wins, so the custom types
                // MyImageButton and IText are checked before the standard Button, Label and
                // CheckBox. A control that matches an earlier check never reaches a later one.
                if (ctrl is Form)
                {
                    Form frm1 = ctrl as Form;
                    frm1.Text = dr[textCol].ToString();
                }
                else if (ctrl is MyImageButton)
                {
                    MyImageButton mib = ctrl as MyImageButton;
                    mib.Text = dr[textCol].ToString();
                    mib.ToolTipText = dr[tipCol].ToString();
                }
                else if (ctrl is IText)
                {
                    // For IText controls the lbltext column goes to SetLableText, in addition to
                    // setting Text.
                    IText itext = ctrl as IText;
                    itext.Text = dr[textCol].ToString();
                    itext.SetLableText(dr[lblCol].ToString());
                }
                else if (ctrl is Button)
                {
                    Button btn = ctrl as Button;
                    btn.Text = dr[textCol].ToString();
                }
                else if (ctrl is Label)
                {
                    Label lbl = ctrl as Label;
                    lbl.Text = dr[textCol].ToString();
                }
                else if (ctrl is CheckBox)
                {
                    CheckBox chb = ctrl as CheckBox;
                    chb.Text = dr[textCol].ToString();
                }
                else if (ctrl is MenuStrip)
                {
                    // A MenuStrip row only starts the walk. Each top-level item and each direct
                    // drop-down child is then looked up by its own name, two levels deep.
                    MenuStrip mis = ctrl as MenuStrip;
                    foreach (ToolStripItem tsi in mis.Items)
                    {
                        if (tsi is ToolStripMenuItem)
                        {
                            ToolStripMenuItem tsmi = tsi as ToolStripMenuItem;
                            DataRow[] drs2 = CSysMess.TextDt.Select("frm='" + frm.Name + "' and  cname='" + tsmi.Name + "'");
                            if (drs2.Length > 0)
                            {
                                tsmi.Text = drs2[0]["ctext"].ToString();
                                tsmi.ToolTipText = drs2[0]["tptext"].ToString();
                            }
                            foreach (ToolStripItem tsi1 in tsmi.DropDownItems)
                            {
                                // Separators are skipped. Other drop-down items without a matching
                                // row keep their current text.
                                if (tsi1 is ToolStripSeparator) continue;
                                DataRow[] drs3 = CSysMess.TextDt.Select("frm='" + frm.Name + "' and  cname='" + tsi1.Name + "'");
                                if (drs3.Length > 0)
                                {
                                    tsi1.Text = drs3[0]["ctext"].ToString();
                                    tsi1.ToolTipText = drs3[0]["tptext"].ToString();
                                }
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// 音频控制参数窗口左边位置
        /// </summary>
        public static int AudioCtlLeft { set { _audioCtlLeft = value; } get { return _audioCtlLeft; } }
        /// <summary>
        /// 音频控制参数窗口上边位置
        /// </summary>
        public static int AudioCtlTop { set { _audioCtlTop = value; } get { return _audioCtlTop; } }
        #endregion
    }
}
