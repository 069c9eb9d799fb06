/*
 * Hosts cached per-channel equalizer forms inside a panel, with a button strip above it for
 * switching channels. Callers set DevRow, the channel lists, Channel and DevGuid first. Initi then
 * builds buttons for the input or output side, and OpenAudioFrm shows a channel. Each side has one
 * cached form in AppCommon.OpenForm, keyed by DevGuid plus a side suffix. That form is retargeted
 * to the chosen channel and placed into the panel. A button click routes back through OpenAudioFrm
 * with the button's name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using AppControl;
using DevOperate;

namespace AppClient
{
    /// <summary>
    /// 输入PEQ或输出分频窗口：按通道切换设备缓存的均衡窗口
    /// </summary>
    public partial class FrmPeqList : FormBase
    {
        /// <summary>
        /// 设备数据行
        /// </summary>
        public DataRow DevRow { get; set; }

        /// <summary>
        /// 输入通道列表
        /// </summary>
        public List<string> InputList { get; set; }

        /// <summary>
        /// 输出通道列表
        /// </summary>
        public List<string> OutputList { get; set; }

        /// <summary>
        /// 路由列表
        /// </summary>
        public List<string> RouteList { get; set; }

        /// <summary>
        /// 当前通道
        /// </summary>
        public string Channel { get; set; }

        /// <summary>
        /// 音频参数窗口打开的页面
        /// </summary>
        public string OpenName { get; set; }

        /// <summary>
        /// 设备guid
        /// </summary>
        public string DevGuid { get; set; }

        public FrmPeqList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 按当前通道所在的一侧（输入或输出）生成通道按钮
        /// </summary>
        public void Initi()
        {
            DevMess dm = DevRow["mess"] as DevMess;
            // The side is decided only by whether Channel contains "In", so Channel must be set
            // before this call.
            bool isIn = Channel.Contains("In");
            btn_List.Items.Clear();
            foreach (string chn in isIn ? InputList : OutputList)
            {
                ButtonItem item = new ButtonItem();
                item.Enable = true;
                // The button name holds the channel key, which the click handler passes back to
                // OpenAudioFrm; the text is the device's display name for it.
                item.Name = chn;
                item.Text = isIn ? dm.InputNames[chn] : dm.OutputNames[chn];
                btn_List.Items.Add(item);
            }
            btn_List.NormalColor = ControlMess.AppColor;
            btn_List.Invalidate();
        }

        /// <summary>
        /// 显示通道的均衡窗口
        /// </summary>
        /// <param name="chn">通道</param>
        public void OpenAudioFrm(string chn)
        {
            // A channel containing "In" maps to DevGuid + "_InPeq" and any other channel to
            // DevGuid + "_OutPeq", so all channels on one side share a single form.
            string key = DevGuid + (chn.Contains("In") ? "_InPeq" : "_OutPeq");
            // 均衡窗口随设备一起生成；没有时（如打开的工程）在此生成
            if (!AppCommon.OpenForm.ContainsKey(key))
            {
                AppCommon.InilitiEqForm(DevRow);
            }
            Form f = AppCommon.OpenForm[key];
            // The cached form is expected to implement IForm; switching to a channel only changes
            // its Channel and refreshes it.
            IForm iform = f as IForm;
            iform.Channel = chn;
            iform.RefreshForm();
            Channel = chn;
            btn_List.SelectedName = chn;
            // The form is reparented only when it is not already hosted here, so switching
            // channels on the same side refreshes in place. Controls.Clear detaches the previous
            // form without disposing it, so it stays cached in OpenForm.
            if (f.Parent != pnl)
            {
                pnl.Controls.Clear();
                f.Dock = DockStyle.Fill;
                pnl.Controls.Add(f);
                f.Show();
            }
        }

        /// <summary>
        /// 移出音频参数窗口（缓存待用）时销毁句柄：Mono打开模态窗口时禁用所有有句柄的窗体，
        /// 此页在下一个窗口载入前仍无父窗口，会被禁用而不再启用
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // The handle is destroyed only when the form is detached and a handle exists; showing
            // the form again creates a new handle.
            if (Parent == null && IsHandleCreated)
            {
                DestroyHandle();
            }
        }

        private void btn_List_ButtonClick(object sender, EventArgs e)
        {
            // SelectedItem.Name is the channel key that Initi stored on each button.
            OpenAudioFrm(btn_List.SelectedItem.Name);
        }
    }
}
