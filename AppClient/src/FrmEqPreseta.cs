/*
 * Asks for an EQ preset name, then saves the current equalizer settings of one channel under that
 * name. Before showing the dialog, the caller sets PresetIndex, PresetName, Channel, DevRow,
 * IsRename and SavePath. When the form loads, it fills the label and the text box. OK checks the
 * name and then saves in one of two ways, chosen by CSysMess.ProMode: it writes a preset file
 * under the application's EQPresets folder, or it updates the preset tables held in the device's
 * DevMess. After a successful save, the dialog closes with DialogResult.OK and PresetName holds
 * the entered text.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevOperate;
using AppControl;
using AppHelper;
using System.IO;
namespace AppClient
{
    public partial class FrmEqPreseta : Win8Base
    {
        public FrmEqPreseta()
        {
            InitializeComponent();
        }
        private int _PresetIndex;
        /// <summary>
        /// 预设的索引号
        /// </summary>
        public int PresetIndex
        {
            get { return _PresetIndex; }
            set { _PresetIndex = value; }
        }

        private string _PresetName;
        /// <summary>
        /// 预设的名称
        /// </summary>
        public string PresetName
        {
            get { return _PresetName; }
            set { _PresetName = value; }
        }
        /// <summary>
        /// Any Channel value containing "In" is treated as an input; every other value is treated
        /// as an output. Channel also forms part of the saved file's extension.
        /// </summary>
        private string _Channel;
        /// <summary>
        /// 通道类型，输入或是输出
        /// </summary>
        public string Channel
        {
            get { return _Channel; }
            set { _Channel = value; }
        }
        /// <summary>
        /// The row must have a "mess" column holding a DevMess and a "unit" column.
        /// </summary>
        private DataRow _DevRow;
        /// <summary>
        /// 当前显示的设备行
        /// </summary>
        public DataRow DevRow
        {
            get { return _DevRow; }
            set { _DevRow = value; }
        }

        private bool _IsRename;
        /// <summary>
        /// 是否为重命名
        /// </summary>
        public bool IsRename
        {
            get { return _IsRename; }
            set { _IsRename = value; }
        }

        /// <summary>
        /// On entry, this is an existing preset file to rename or to start from, or empty. After a
        /// file save it holds the new file's path.
        /// </summary>
        private string _SavePath;
        /// <summary>
        /// 保存路径
        /// </summary>
        public string SavePath
        {
            get { return _SavePath; }
            set { _SavePath = value; }
        }

        private void FrmEqPreseta_Load(object sender, EventArgs e)
        {
           

            SetColor();
            string str = AppCommon.GetText("C0030");
            // The number shown is one-based, so PresetIndex 0 is shown as 1.
            lbl.Text = str + (PresetIndex + 1) + ":";
            txt_name.Text = PresetName;
            txt_name.Select();
        }

        /// <summary>
        /// 点击OK事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            ////判断预设名称是否空
            if (txt_name.Text.Trim() == "")
            {
                // A name that is empty or only whitespace stops here, so nothing is saved and the
                // dialog stays open.
                AppCommon.ShowTips("M0038");
                return;
            }
            ////开始保存预置         
            DevMess mess = DevRow["mess"] as DevMess;
            bool IsOk;
            // ProMode 0 saves to a file; any other value only changes the in-memory tables on the
            // DevMess.
            if (CSysMess.ProMode == 0)
            {      
                 IsOk = false;
                 DevEqPreset lPreset = new DevEqPreset();
                 // lOldPath stays empty for a brand-new preset. It is used to restore SavePath on
                 // failure and to decide whether the old file gets deleted.
                 string lOldPath = "";
               ////1.先读取预设了文件   
                 if (!IsRename)////新保存的预设
                 {

                     // If SavePath is given when not renaming, the existing file is loaded first.
                     // Its band and filter data are then replaced by the channel's current
                     // settings below.
                     if (SavePath != null && SavePath != "")////另存自定义的预设
                     {
                         if (!File.Exists(SavePath))
                         {
                             AppCommon.ShowTips("M0013");
                             return;
                         }
                         lPreset = CCommon.ReadEqPreset(SavePath);
                         lOldPath = SavePath;
                     }
                     lPreset.Index = PresetIndex;
                     lPreset.ProId = mess.DevInf.ProId;
                     lPreset.Unit = DevRow["unit"].ToString();
                     // An input preset gets InOrOut 1 and InPeqCount bands. An output preset gets
                     // InOrOut 2, OutPeqCount bands, and its high-pass and low-pass filters.
                     if (Channel.Contains("In"))
                     {
                         lPreset.EqPreset = new ProPeq[mess.InPeqCount];
                         lPreset.InOrOut = 1;
                         for (int i = 0; i < mess.InPeqCount; i++)
                         {
                             lPreset.EqPreset[i] = (ProPeq)mess.PeqList[Channel][i].Clone();
                         }
                     }
                     else
                     {
                         lPreset.InOrOut = 2;
                         lPreset.EqPreset = new ProPeq[mess.OutPeqCount];
                         for (int i = 0; i < mess.OutPeqCount; i++)
                         {
                             lPreset.EqPreset[i] = (ProPeq)mess.PeqList[Channel][i].Clone();
                         }
                         lPreset.HpfPreset = (ProHlpf)mess.HpfList[Channel].Clone();
                         lPreset.LpfPreset = (ProHlpf)mess.LpfList[Channel].Clone();
                     }
                 }
                 else////重命名
                 {
                     // A rename keeps the file's contents unchanged; only the file name changes.
                     lPreset = CCommon.ReadEqPreset(SavePath);
                     lOldPath = SavePath;
                 }
                ////2.另存在应用程序目录，并进行重命名     
                 SavePath = Application.StartupPath + "\\EQPresets";
                 if (!Directory.Exists(SavePath))
                 {
                     Directory.CreateDirectory(SavePath);
                 }
                 // The Unit value must have at least four characters. For example, name "Rock",
                 // Channel "In1" and Unit "ABCD7" give "\Rock.EIn7".
                 string lName = "\\" + txt_name.Text + ".E" + Channel.Substring(0, Channel.Length - 1) 
                     + lPreset.Unit.Substring(4);
                 SavePath += lName;
                 // Another existing file with the same name blocks the save. The comparison
                 // ignores case, so renaming a preset to its own name is allowed.
                 if (File.Exists(SavePath) && !string.Equals(SavePath, lOldPath, StringComparison.OrdinalIgnoreCase))
                 {
                     AppCommon.ShowTips("M0057");
                     // SavePath is restored so that pressing OK again starts from the original
                     // file.
                     SavePath = lOldPath;
                     return;
                 }
                 IsOk = CCommon.SaveEqPreset(lPreset, SavePath);
                 if (IsOk)
                 {
                     // The old file is deleted only after the new one is written, and only if the
                     // path changed. This happens for a rename and also for a save that started
                     // from an existing custom file.
                     if (lOldPath != "" && !string.Equals(SavePath, lOldPath, StringComparison.OrdinalIgnoreCase))
                     {
                         File.Delete(lOldPath);
                     }
                     PresetName = txt_name.Text;
                     this.DialogResult = DialogResult.OK;
                     this.Close();
                 }
                 else
                 {
                     // As above, SavePath goes back to the old path, so OK can be pressed again.
                     SavePath = lOldPath;
                 }
            }
            else
            {
                ////保存到EQED的预设
                if (!IsRename)
                {
                    // Each band is written into row PresetIndex of this channel's two-dimensional
                    // preset table.
                    if (Channel.Contains("In"))
                    {
                        for (int i = 0; i < mess.InPeqCount; i++)
                        {
                            mess.EqPreset[Channel][PresetIndex, i] = (ProPeq)mess.PeqList[Channel][i].Clone();
                        }
                    }
                    else
                    {
                        for (int i = 0; i < mess.OutPeqCount; i++)
                        {
                            mess.EqPreset[Channel][PresetIndex, i] = (ProPeq)mess.PeqList[Channel][i].Clone();
                        }
                        mess.HpfPreset[Channel][PresetIndex] = (ProHlpf)mess.HpfList[this.Channel].Clone();
                        mess.LpfPreset[Channel][PresetIndex] = (ProHlpf)mess.LpfList[this.Channel].Clone();
                    }
                }
                // In this mode a rename changes only the stored name at PresetIndex.
                this.PresetName = this.txt_name.Text;
                mess.EqPresetNames[this.Channel][this.PresetIndex] = this.PresetName;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// 点击取消按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            // Cancelling leaves PresetName, the device data and any files as they were.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 设置色彩
        /// </summary>
        private void SetColor()
        {
            // Both buttons take the application-wide colour.
            Color sysColor = ControlMess.AppColor;
            btn_Close.BaseColor = sysColor;
            btn_Ok.BaseColor = sysColor;
        }

    }
}
