/*
 * Shows the EQ preset slots of one device channel and lets the user store, recall, delete or
 * rename a preset in the selected slot. The caller sets DevRow and Channel before showing the
 * form, because the Load handler reads both to fill the list. With CSysMess.ProMode equal to 0,
 * slots come from preset files in an EQPresets folder under the startup path, and each filled item
 * keeps its file path in Tag. In any other mode, slot names and filter data live in arrays on the
 * device's DevMess, indexed by channel and slot. Store and Rename hand the slot to the
 * FrmEqPreseta dialog, while Recall copies the preset into the device's live filter lists, builds
 * a frame for each filter and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AppControl;
using AppHelper;

namespace AppClient
{
    /// <summary>
    /// EQ通道预设窗体
    /// </summary>
    public class FrmEqPreset : Win8Base
    {
        private MyPanel pnl;
        private MyPanel myPanel1;
        private MyBaseButton btn_Rename;
        private MyBaseButton btn_Delete;
        private MyBaseButton btn_Recall;
        private MyBaseButton btn_Close;
        private MyBaseButton btn_Store;
        /// <summary>
        /// Each item's Name is the zero-based slot index as a string and its Text is "slot+1:name";
        /// ImageIndex 0 marks an empty slot and 1 a filled one.
        /// </summary>
        private ListView lv;
        private ColumnHeader columnHeader1;
        private ImageList img;
        /// <summary>
        /// Owns the ImageList, so Dispose releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmEqPreset()
        {
            // InitializeComponent must run first, because SetColor sets properties on buttons that
            // it creates.
            InitializeComponent();
            SetColor();
        }

        #region 公开属性

        /// <summary>
        /// 通道标识
        /// </summary>
        private string _Channel;
        /// <summary>
        /// 通道标识
        /// </summary>
        public string Channel
        {
            // Any value containing "In" is treated as an input channel and every other value as an
            // output; the same string also keys the per-channel collections on DevMess.
            get { return _Channel; }
            set { _Channel = value; }
        }

        /// <summary>
        /// 设备信息
        /// </summary>
        private System.Data.DataRow _DevRow;
        /// <summary>
        /// 设备信息
        /// </summary>
        public System.Data.DataRow DevRow
        {
            // The "mess" column must hold a DevOperate.DevMess, and the "unit" column is used to
            // build the preset file filter.
            get { return _DevRow; }
            set { _DevRow = value; }
        }

        #endregion

        #region 窗体事件

        #region FrmEqPreset_Load(窗体载入)

        private void FrmEqPreset_Load(object sender, EventArgs e)
        {
            // Wired to Load in InitializeComponent, so the list is filled once Channel and DevRow
            // are already set.
            InitiDt();
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitiDt()
        {
            lv.Columns[0].Width = lv.Width - 25;
            // Without a device row the list stays empty and no item gets selected.
            if (DevRow == null) return;

            // With "as", a value of another type gives null, and the name lookups below then
            // throw.
            DevOperate.DevMess devMess = DevRow["mess"] as DevOperate.DevMess;

            // The caption becomes the channel's display name followed by the localized text C0014.
            string text=AppCommon.GetText("C0014");

            if (Channel.Contains("In"))
            {
                this.Text = devMess.InputNames[Channel] + text;
            }
            else
            {
                this.Text = devMess.OutputNames[Channel] + text;
            }
            int i;
            ListViewItem lvi;

            if (DevOperate.CSysMess.ProMode == 0)//PSA机型
            {
                try
                {
                    // All slots are created empty first, so each file found later can be placed at
                    // the slot index stored inside it.
                    for (i = 0; i < DevOperate.CSysMess.EqPresetCount; i++)
                    {
                        lvi = new ListViewItem();
                        lvi.Name = i.ToString();
                        lvi.ImageIndex = 0;
                        lvi.Text = (i + 1) + ":";
                        lv.Items.Add(lvi);
                    }

                    string dir = Application.StartupPath + "\\EQPresets";

                    // Creating the folder when it is missing keeps GetFiles from throwing on first
                    // use.
                    if (!System.IO.Directory.Exists(dir))
                        System.IO.Directory.CreateDirectory(dir);

                    string[] files = System.IO.Directory.GetFiles(dir);
                    string fileMark;

                    // The mark is ".E", then the channel with its last character dropped, then the
                    // unit text from its fifth character on; for example Channel "OutB" and unit
                    // "ABCD5" give ".EOut5". The unit text must be at least four characters long
                    // and Channel must not be empty.
                    fileMark = ".E" + Channel.Substring(0, Channel.Length - 1) + DevRow["unit"].ToString().Substring(4);

                    foreach (var item in files)
                    {
                        // The mark may appear anywhere in the full path. Files whose product id
                        // differs from the device are skipped, and so are output presets (InOrOut
                        // 2) on inputs and input presets (1) on outputs.
                        if (!item.Contains(fileMark)) continue;
                        DevOperate.DevEqPreset eqPreset = DevOperate.CCommon.ReadEqPreset(item);
                        if (eqPreset.ProId != devMess.DevInf.ProId) continue;
                        if (Channel.Contains("In") && eqPreset.InOrOut == 2) continue;
                        if (Channel.Contains("Out") && eqPreset.InOrOut == 1) continue;

                        // A stored Index outside 0..EqPresetCount-1 throws, which jumps to the
                        // catch and leaves the remaining files unread. When two files share an
                        // index, the one read later wins.
                        lvi = lv.Items[eqPreset.Index];

                        lvi.Tag = item;
                        lvi.ImageIndex = 1;

                        // The shown name is the file name up to its first dot, so "Vocal.EOut5"
                        // shows as "Vocal".
                        string lviName = System.IO.Path.GetFileName(item).Split(new char[] { '.' })[0];

                        lvi.Text = (eqPreset.Index + 1) + ":" + lviName;
                    }
                }
                catch (Exception exp)
                {
                    AppCommon.ShowTips(AppCommon.GetText("FrmMessBox", "M0025") + exp.ToString());
                }
            }
            else//PRO机型
            {
                lv.BeginUpdate();
                for (i = 0; i < DevOperate.CSysMess.EqPresetCount; i++)
                {
                    lvi = new ListViewItem();
                    lvi.Name = i.ToString();
                    // A null name marks an empty slot in the in-memory preset table.
                    if (devMess.EqPresetNames[Channel][i] != null)
                    {
                        lvi.ImageIndex = 1;
                        lvi.Text = (i + 1) + ":" + devMess.EqPresetNames[Channel][i];
                    }
                    else
                    {
                        lvi.ImageIndex = 0;
                        lvi.Text = (i + 1) + ":";
                    }
                    lv.Items.Add(lvi);
                }
            }

            lv.EndUpdate();
            // The first slot is selected so the buttons have a target; this needs EqPresetCount to
            // be at least 1.
            lv.Items[0].Selected = true;
        }

        #endregion

        #endregion

        #region 公开函数

        #region SetColor(颜色设置)

        public void SetColor()
        {
            // All five buttons take the shared application colour, and calling this again
            // reapplies the current AppColor.
            Color col = AppControl.ControlMess.AppColor;

            btn_Close.BaseColor = col;
            btn_Delete.BaseColor = col;
            btn_Recall.BaseColor = col;
            btn_Rename.BaseColor = col;
            btn_Store.BaseColor = col;
        } 

        #endregion

        #endregion
        #region 释放资源代码

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEqPreset));
            this.pnl = new AppControl.MyPanel();
            this.lv = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.img = new System.Windows.Forms.ImageList(this.components);
            this.myPanel1 = new AppControl.MyPanel();
            this.btn_Rename = new AppControl.MyBaseButton();
            this.btn_Delete = new AppControl.MyBaseButton();
            this.btn_Recall = new AppControl.MyBaseButton();
            this.btn_Close = new AppControl.MyBaseButton();
            this.btn_Store = new AppControl.MyBaseButton();
            this.pnl.SuspendLayout();
            this.myPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl
            // 
            this.pnl.Border3DStyle = AppControl.MyPanel.BorderMode.RaisedInner;
            this.pnl.BorderColor = System.Drawing.Color.FromArgb(180,180,180);
            this.pnl.Controls.Add(this.lv);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl.Location = new System.Drawing.Point(8, 25);
            this.pnl.MouseWheelScroll = true;
            this.pnl.Name = "pnl";
            this.pnl.Padding = new System.Windows.Forms.Padding(2);
            this.pnl.Size = new System.Drawing.Size(287, 442);
            this.pnl.TabIndex = 7;
            // 
            // lv
            // 
            this.lv.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
            this.lv.AutoArrange = false;
            this.lv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lv.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv.FullRowSelect = true;
            this.lv.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lv.HideSelection = false;
            this.lv.LabelWrap = false;
            this.lv.Location = new System.Drawing.Point(3, 3);
            this.lv.MultiSelect = false;
            this.lv.Name = "lv";
            this.lv.ShowGroups = false;
            this.lv.ShowItemToolTips = true;
            this.lv.Size = new System.Drawing.Size(280, 435);
            this.lv.SmallImageList = this.img;
            this.lv.TabIndex = 1;
            this.lv.UseCompatibleStateImageBehavior = false;
            this.lv.View = System.Windows.Forms.View.Details;
            // 
            // img
            // 
            this.img.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img.ImageStream")));
            this.img.TransparentColor = System.Drawing.Color.Transparent;
            this.img.Images.SetKeyName(0, "1.png");
            this.img.Images.SetKeyName(1, "2.png");
            // 
            // myPanel1
            // 
            this.myPanel1.Border3DStyle = AppControl.MyPanel.BorderMode.RaisedInner;
            this.myPanel1.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel1.Controls.Add(this.btn_Rename);
            this.myPanel1.Controls.Add(this.btn_Delete);
            this.myPanel1.Controls.Add(this.btn_Recall);
            this.myPanel1.Controls.Add(this.btn_Close);
            this.myPanel1.Controls.Add(this.btn_Store);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.myPanel1.Location = new System.Drawing.Point(295, 25);
            this.myPanel1.MouseWheelScroll = true;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Padding = new System.Windows.Forms.Padding(2);
            this.myPanel1.Size = new System.Drawing.Size(95, 442);
            this.myPanel1.TabIndex = 8;
            // 
            // btn_Rename
            // 
            this.btn_Rename.Location = new System.Drawing.Point(10, 100);
            this.btn_Rename.Name = "btn_Rename";
            this.btn_Rename.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Rename.ShowNice = true;
            this.btn_Rename.Size = new System.Drawing.Size(75, 23);
            this.btn_Rename.TabIndex = 12;
            this.btn_Rename.Text = "Rename";
            this.btn_Rename.UseVisualStyleBackColor = true;
            this.btn_Rename.Click += new System.EventHandler(this.btn_Rename_Click);
            // 
            // btn_Delete
            // 
            this.btn_Delete.Location = new System.Drawing.Point(10, 71);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Delete.ShowNice = true;
            this.btn_Delete.Size = new System.Drawing.Size(75, 23);
            this.btn_Delete.TabIndex = 11;
            this.btn_Delete.Text = "Delete";
            this.btn_Delete.UseVisualStyleBackColor = true;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btn_Recall
            // 
            this.btn_Recall.Location = new System.Drawing.Point(10, 42);
            this.btn_Recall.Name = "btn_Recall";
            this.btn_Recall.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Recall.ShowNice = true;
            this.btn_Recall.Size = new System.Drawing.Size(75, 23);
            this.btn_Recall.TabIndex = 10;
            this.btn_Recall.Text = "Recall";
            this.btn_Recall.UseVisualStyleBackColor = true;
            this.btn_Recall.Click += new System.EventHandler(this.btn_Recall_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(10, 398);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Close.ShowNice = true;
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 9;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_Store
            // 
            this.btn_Store.Location = new System.Drawing.Point(10, 13);
            this.btn_Store.Name = "btn_Store";
            this.btn_Store.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Store.ShowNice = true;
            this.btn_Store.Size = new System.Drawing.Size(75, 23);
            this.btn_Store.TabIndex = 8;
            this.btn_Store.Text = "Store";
            this.btn_Store.UseVisualStyleBackColor = true;
            this.btn_Store.Click += new System.EventHandler(this.btn_Store_Click);
            // 
            // FrmEqPreset
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240,240,240);
            this.BorderWidth = 8;
            this.CanResize = false;
            this.CaptionHeight = 25;
            this.ClientSize = new System.Drawing.Size(398, 475);
            this.ControlBoxOffset = new System.Drawing.Point(8, 0);
            this.Controls.Add(this.pnl);
            this.Controls.Add(this.myPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEqPreset";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "In A Curve Preset";
            this.Load += new System.EventHandler(this.FrmEqPreset_Load);
            this.pnl.ResumeLayout(false);
            this.myPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #region 窗体控件事件

        #region btn_Close_Click(关闭按钮)

        private void btn_Close_Click(object sender, EventArgs e)
        {
            // Cancel tells the caller that no preset was applied.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        } 

        #endregion

        #region btn_Store_Click(保存按钮)

        private void btn_Store_Click(object sender, EventArgs e)
        {
            if (lv.SelectedItems.Count == 0) return;

            ListViewItem lvi = lv.SelectedItems[0];
            FrmEqPreseta frm = new FrmEqPreseta();
            // Removing the "slot+1:" prefix gives the current name; for example Name "2" and Text
            // "3:Vocal" give "Vocal", and an empty slot "3:" gives "".
            frm.PresetName = lvi.Text.Replace((int.Parse(lvi.Name) + 1) + ":", "");
            frm.PresetIndex = int.Parse(lvi.Name);
            frm.Channel = Channel;
            frm.DevRow = DevRow;
            frm.ShowDialog();
            // The item is updated only when the dialog confirms, using the path and name it
            // returns.
            if (frm.DialogResult == DialogResult.OK)
            {
                lvi.ImageIndex = 1;
                lvi.Tag =frm.SavePath;
                lvi.Text = (int.Parse(lvi.Name) + 1) + ":" + frm.PresetName;
                // The item is marked filled, takes the returned path and is relabelled with the
                // returned name, then the M0024 tip is shown.
                AppCommon.ShowTips("M0024");
            } 
            // Forms shown with ShowDialog are not disposed when they close, so the dialog is
            // disposed here.
            frm.Dispose();
        }

        #endregion

        #region btn_Recall_Click(召回按钮)

        private void btn_Recall_Click(object sender, EventArgs e)
        {
            try
            {

                if (lv.SelectedItems.Count == 0) return;

                ListViewItem lvi = lv.SelectedItems[0];
                DevOperate.DevMess deviceMess = DevRow["mess"] as DevOperate.DevMess;

                string path;
                DevOperate.DevEqPreset eqPreset;
                int i;

                if (DevOperate.CSysMess.ProMode == 0)
                {
                    // In file mode an empty slot has a null Tag, or "" after a delete.
                    if (lvi.Tag == null || lvi.Tag.ToString() == "")
                    {
                        AppCommon.ShowTips("M0026");
                        return;
                    }

                    path = lvi.Tag.ToString();

                    // The file is read again at recall time, so the current file contents are
                    // applied rather than what was read at load.
                    eqPreset = DevOperate.CCommon.ReadEqPreset(path);

                    if (Channel.Contains("In"))
                    {
                        // Each band is cloned so the live list and the preset do not share
                        // objects. A frame is built right after each assignment.
                        for (i = 0; i < deviceMess.InPeqCount; i++)
                        {
                            deviceMess.PeqList[Channel][i].Peq = eqPreset.EqPreset[i].Peq.Clone() as DevOperate.Peq;
                            DevOperate.FrameBuild.BuildFrame(DevRow, deviceMess.PeqList[Channel][i]);
                        }
                    }
                    else
                    {
                        for (i = 0; i < deviceMess.OutPeqCount; i++)
                        {
                            deviceMess.PeqList[Channel][i].Peq = eqPreset.EqPreset[i].Peq.Clone() as DevOperate.Peq;
                            DevOperate.FrameBuild.BuildFrame(DevRow, deviceMess.PeqList[Channel][i]);
                        }
                        // Only output channels also restore their high-pass and low-pass filters.
                        deviceMess.HpfList[Channel].Hlpf = eqPreset.HpfPreset.Hlpf.Clone() as DevOperate.Hlpf;
                        deviceMess.LpfList[Channel].Hlpf = eqPreset.LpfPreset.Hlpf.Clone() as DevOperate.Hlpf;
                        DevOperate.FrameBuild.BuildFrame(DevRow, deviceMess.HpfList[Channel]);
                        DevOperate.FrameBuild.BuildFrame(DevRow, deviceMess.LpfList[Channel]);
                    }
                }
                else
                {
                    // In this mode, slot presence is decided by the name table alone.
                    if (deviceMess.EqPresetNames[Channel][int.Parse(lvi.Name)] == null)
                    {
                        AppCommon.ShowTips("M0026");
                        return;
                    }

                    if (Channel.Contains("In"))
                    {
                        for (i = 0; i < deviceMess.InPeqCount; i++)
                        {
                            // The stored band at [slot, band] is cloned into the live list, so
                            // later edits to the channel leave the stored preset unchanged.
                            deviceMess.PeqList[Channel][i] = deviceMess.EqPreset[Channel][int.Parse(lvi.Name), i].Clone() as DevOperate.ProPeq;
                            DevOperate.FrameBuild.BuildFrame(DevRow, deviceMess.PeqList[Channel][i]);
                        }
                    }
                    else
                    {
                        for (i = 0; i < deviceMess.OutPeqCount; i++)
                        {
                            deviceMess.PeqList[Channel][i] = deviceMess.EqPreset[Channel][int.Parse(lvi.Name), i].Clone() as DevOperate.ProPeq;
                            DevOperate.FrameBuild.BuildFrame(DevRow, deviceMess.PeqList[Channel][i]);
                        }
                        deviceMess.HpfList[Channel] = deviceMess.HpfPreset[Channel][int.Parse(lvi.Name)].Clone() as DevOperate.ProHlpf;
                        deviceMess.LpfList[Channel] = deviceMess.LpfPreset[Channel][int.Parse(lvi.Name)].Clone() as DevOperate.ProHlpf;
                        DevOperate.FrameBuild.BuildFrame(DevRow, deviceMess.HpfList[Channel]);
                        DevOperate.FrameBuild.BuildFrame(DevRow, deviceMess.LpfList[Channel]);
                    }
                }

                // OK is set only after every frame is built. If any step throws, the catch shows
                // the error, keeps the form open and leaves already applied bands in place.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception exp)
            {
                AppCommon.ShowTips(AppCommon.GetText("FrmMessBox", "M0027")+exp.ToString());
            } 
        }

        #endregion

        #region btn_Delete_Click(删除按钮)

        private void btn_Delete_Click(object sender, EventArgs e)
        {
            if (lv.SelectedItems.Count == 0) return;

            // Confirmation is asked before checking whether the slot holds a preset.
            if (AppCommon.ShowYesNoQuestion("M0056") != DialogResult.Yes) return;

            ListViewItem lvi = lv.SelectedItems[0];
            DevOperate.DevMess deviceMess = DevRow["mess"] as DevOperate.DevMess;

            if (DevOperate.CSysMess.ProMode == 0)
            {
                if (lvi.Tag == null || lvi.Tag.ToString() == "")
                {
                    AppCommon.ShowTips("M0026");
                    return;
                }

                string path = lvi.Tag.ToString();

                // If the file is already gone, nothing is deleted and the item keeps its label and
                // icon.
                if (!System.IO.File.Exists(path)) return;

                System.IO.File.Delete(path);

                // An empty Tag is what the recall, rename and delete checks treat as an empty
                // slot.
                lvi.Tag = "";

            }
            else
            {
                if (deviceMess.EqPresetNames[Channel][int.Parse(lvi.Name)] == null)
                {
                    AppCommon.ShowTips("M0026");
                    return;
                }

                // This mode asks a second confirmation before clearing the in-memory data.
                if(AppCommon.ShowYesNoQuestion("M0028")!=DialogResult.Yes)return;
                int i;

                if (Channel.Contains("In"))
                {
                    for (i = 0; i < deviceMess.InPeqCount; i++)
                    {
                        // All stored bands for the slot are cleared. For outputs, the filter
                        // presets are cleared as well.
                        deviceMess.EqPreset[Channel][int.Parse(lvi.Name), i] = null;
                    }
                }
                else
                {
                    for (i = 0; i < deviceMess.OutPeqCount; i++)
                    {
                        deviceMess.EqPreset[Channel][int.Parse(lvi.Name), i] = null;
                    }
                    deviceMess.HpfPreset[Channel][int.Parse(lvi.Name)] = null;
                    deviceMess.LpfPreset[Channel][int.Parse(lvi.Name)] = null;
                }

                // The name is cleared last; a null name is what Load, Recall and Rename test to
                // find an empty slot.
                deviceMess.EqPresetNames[Channel][int.Parse(lvi.Name)] = null;
            }

            // Only the "slot+1:" prefix is kept, so "3:Vocal" becomes "3:".
            lvi.Text = lvi.Text.Split(new char[] { ':' })[0] + ":";
            lvi.ImageIndex = 0;
            AppCommon.ShowTips("M0010"); 
        }

        #endregion

        #region btn_Rename_Click(重命名按钮)

        private void btn_Rename_Click(object sender, EventArgs e)
        {
            if (lv.SelectedItems.Count == 0) return;

            DevOperate.DevMess deviceMess = DevRow["mess"] as DevOperate.DevMess;
            ListViewItem lvi = lv.SelectedItems[0];

            if (DevOperate.CSysMess.ProMode == 0)
            {
                // Renaming needs a filled slot, checked the same way as for recall and delete.
                if (lvi.Tag == null || lvi.Tag.ToString() == "")
                {
                    AppCommon.ShowTips("M0026");
                    return;
                }
            }
            else
            {
                if (deviceMess.EqPresetNames[Channel][int.Parse(lvi.Name)] == null)
                {
                    AppCommon.ShowTips("M0026");
                    return;
                }
            }
            FrmEqPreseta frm = new FrmEqPreseta();
            frm.PresetName = lvi.Text.Replace((int.Parse(lvi.Name) + 1) + ":", "");
            frm.PresetIndex = int.Parse(lvi.Name);
            frm.Channel = Channel;
            frm.DevRow = DevRow;
            frm.IsRename = true;
            // The current file path is passed on, or "" when Tag is null, as it always is in the
            // in-memory mode.
            frm.SavePath = lvi.Tag == null ? "" : lvi.Tag.ToString();
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                lvi.ImageIndex = 1;
                // Tag is refreshed because the dialog returns SavePath again after the rename.
                lvi.Tag = frm.SavePath;
                lvi.Text = (int.Parse(lvi.Name) + 1) + ":" + frm.PresetName;
            }
            frm.Dispose();
        }

        #endregion

        #endregion
    }
}
