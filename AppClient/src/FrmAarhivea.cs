/*
 * Dialog that saves the current device state into one archive slot. The caller sets ArcIndex, and
 * optionally ArcName, before showing it, and Load displays both. OK checks the typed name, writes
 * the built archive, the name and the flag into that slot of the current device's DevMess, then
 * sends a ProPresetSave request frame. DialogResult is OK only after a save.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AppControl;
using DevOperate;
using System.Linq;
namespace AppClient
{
    public partial class FrmAarhivea : Win8Base
    {
        /// <summary>
        /// SetColor runs after InitializeComponent because the buttons it colors are created there.
        /// </summary>
        public FrmAarhivea()
        {
            InitializeComponent();
            SetColor();
        }

        public int ArcIndex
        {
            get { return this._arcIndex; }
            set { this._arcIndex = value; }
        }

        private string _arcname="";
        private int _arcIndex;
        public string ArcName
        {
            get
            {
                return _arcname;
            }
            set
            {
                this._arcname = value;
            }
        }

        private void FrmAarhivea_Load(object sender, EventArgs e)
        {
            // Shows the localized C0027 text followed by the slot number; for example, index 3
            // appends "3".
            this.lbl.Text = AppCommon.GetText("C0027") + this.ArcIndex.ToString();
            this.txt_name.Text = this._arcname;
            this.txt_name.Select();
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            //异常验证
            if (this.txt_name.Text.Trim() == "")
            {
                AppCommon.ShowTips("M0005");
                return;
            }
            // A single character from the range U+4E00–U+9FA5 anywhere in the name makes Match
            // succeed and rejects the name.
            string pattern_name = "[\u4e00-\u9fa5]";
            Regex rege_name = new Regex(pattern_name);
            Match mat_name = rege_name.Match(this.txt_name.Text);
            if (mat_name.Success == true)
            {
                AppCommon.ShowTips("M0037");
                return;
            }
            
            //验证名称是否重复
            DevMess devMess = DevOperate.CSysMess.CurDevRow["mess"] as DevMess;
            // The comparison is exact and untrimmed. The slot being edited is skipped, so saving a
            // slot under its own current name passes.
            for (int i = 0; i < devMess.ArchiveNames.Length; i++)
            {
                if (devMess.ArchiveNames[i] == this.txt_name.Text && i != this.ArcIndex)
                {
                    AppCommon.ShowTips("M0058");
                    return;
                }
            }

            //保存参数
            DevArchive archive = AppCommon.BuildArchive(DevOperate.CSysMess.CurDevRow);

            #region 异常验证
            // A flag of 1 marks an occupied slot. Declining the question leaves both the model and
            // the device unchanged.
            if (devMess.PresetFlag[this.ArcIndex] == 1)
            {
                //是否覆盖
                if (AppCommon.ShowYesNoQuestion("M0007") != DialogResult.Yes) return;
            }
            #endregion

            #region 保存参数

            //命令生成
            devMess.Aarhive[this.ArcIndex] = archive;
            devMess.ArchiveNames[this.ArcIndex] = this.txt_name.Text;
            // ArcName is updated as well, so the caller can read the saved name after OK.
            _arcname = this.txt_name.Text;
            devMess.PresetFlag[this.ArcIndex] = 1;            
            ProPresetSave presetSave = new ProPresetSave();
            presetSave.PresetNo = (uint)this.ArcIndex;
            // The name is padded to exactly 20 chars; for example, "Live" gets 16 trailing spaces.
            // The box's MaxLength of 20 keeps it from being longer.
            presetSave.PresetName = this.txt_name.Text.PadRight(20,' ').ToArray();
            
            FrameBuild.BuildFrame(DevOperate.CSysMess.CurDevRow, presetSave, (ushort)FrameTypes.FrameReq, true);
            #endregion

            this.DialogResult = DialogResult.OK;
            this.Close();

        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        public void SetColor()
        {
            Color clr = ControlMess.AppColor;
            this.btn_Close.BaseColor = clr;
            this.btn_Ok.BaseColor = clr;
        }
    }
}
