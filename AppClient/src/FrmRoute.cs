/*
 * Edits one device row in three tabs: input-to-output routing, channel ganging, and the names of
 * the device and its channels. The constructor keeps the DataRow. Load calls RefLanguage, whose
 * Initial call rebuilds the routing rows from the DevMess MixerList and, through InitGains, the
 * ganging rows from the row's "ingains" and "outgains" strings, then lays out the label tab.
 * Routing clicks only record a pending mute per mix key in routelist, while ganging and clear
 * clicks rewrite the gain strings in the row at once. OK copies the name boxes into DevMess,
 * applies the pending mutes, queues frames for an online device and calls DevHelper.InitlRoute.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using AppHelper;
using System.Data;
using System.Linq;
using AppControl;
using DevOperate;

namespace AppClient
{
    /// <summary>
    /// Dialog for one device. OK sets DialogResult.OK after saving, and Close sets
    /// DialogResult.Cancel; both then close the form.
    /// </summary>
    public class FrmRoute : Win8Base
    {
        /// <summary>
        /// Released in Dispose when it is not null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// The device row shared by every handler. Each handler reads "mess" with an as-cast to
        /// DevMess and uses it without a null check, so the column must hold a DevMess.
        /// </summary>
        DataRow _dr = null;

        //路由标示 A-B-0-1     //AB=01
        Dictionary<string, byte> routelist = new Dictionary<string, byte>();
        /// <summary>
        /// The row must carry "mess" (a DevMess), "unit", "devname", "guid", "ingains" and
        /// "outgains". The form reads and writes these columns directly, so edits land in the row
        /// itself.
        /// </summary>
        public FrmRoute(DataRow dr)
        {
            _dr = dr;
            // Only creates the designer controls. The device-specific content waits for Load,
            // which needs these controls to exist.
            InitializeComponent();
        }

        /// <summary>
        /// RefLanguage runs first because it calls Initial, which builds the Routing and Ganging
        /// tabs. The label-tab layout below then runs again with the same rules as the end of
        /// Initial.
        /// </summary>
        private void FrmRoute_Load(object sender, EventArgs e)
        {
            RefLanguage();
            SetColor(); //设置样式
            DevMess dm = _dr["mess"] as DevMess;
            // The caption shows the "unit" column in place of the designer text.
            this.Text = _dr["unit"].ToString();
            //让frm控件靠左右，根据INPUT/OUT数量排序
            int rowWidth = txt_DevName.Right - label1.Left;
            // Each text box gets half of the space left in the device-name row after an input
            // label, an output label and half a label gap. The input column and the output column
            // then share that row's width equally.
            int boxWidth = (rowWidth - lbl_InA.Width - lbl_Out1.Width - lbl_InA.Width / 2) / 2;
            int index;
            //MyTextBox 自动靠右处理  
            foreach (Control c in GpLabels.Controls)
            {
                // The device-name box keeps its own width and takes its text from "devname" at the
                // end of the method.
                if (c is MyTextBox && c.Name != "txt_DevName")
                {
                    c.Width = boxWidth;
                    // The text box name is used as the key, so In0 to In7 and Out0 to Out7 must
                    // match the DevMess key names for a stored name to appear.
                    if (dm.InputNames.ContainsKey(c.Name))
                    {
                        c.Text = dm.InputNames[c.Name];
                    }
                    else if (dm.OutputNames.ContainsKey(c.Name))
                    {
                        c.Text = dm.OutputNames[c.Name];
                    }
                }
                //Label靠左
                if (c.Name.Contains("lbl_Out"))
                {
                    // With the designer sizes, rowWidth is 612 - 30 = 582 and boxWidth is (582 -
                    // 70 - 77 - 35) / 2 = 200. Output labels then start at 95 + 200 + 35 = 330,
                    // and output boxes start at 612 - 200 = 412.
                    c.Left = In0.Left + boxWidth + lbl_InA.Width / 2;
                    // The suffix is the label name minus "lbl_Out", so lbl_Out3 reads as the C0019
                    // text followed by " 3：".
                    c.Text = AppCommon.GetText("C0019") + c.Name.Replace("lbl_Out", " ") + "：";
                }
                else if (c.Name.Contains("lbl_In"))
                {
                    // Input labels keep their designer position, and lbl_InC gets the C0018 text
                    // followed by " C：".
                    c.Text = AppCommon.GetText("C0018") + c.Name.Replace("lbl_In", " ") + "：";
                }
                else if (c.Name.Contains("Out"))
                {
                    // Only the Out0 to Out7 boxes reach this branch, because the "lbl_Out" test
                    // above catches the output labels first. The boxes end flush with the
                    // device-name box.
                    c.Left = txt_DevName.Right - c.Width;
                }
                // Labels and boxes carry the same channel Tag, so a hidden channel loses its label
                // and its box together. Contains is case-sensitive, so txt_DevName, label1 and
                // myLine1 match neither "In" nor "Out" and need no Tag.
                if (c.Name.Contains("In"))
                {
                    // Every control whose name contains "In" or "Out" must hold a numeric Tag, or
                    // int.Parse throws. The Tag is the zero-based channel index, so with InputNum
                    // 4 the Tags 4 to 7 are hidden.
                    index = int.Parse(c.Tag.ToString());
                    if (index > dm.InputNum - 1) c.Visible = false;
                }
                else if (c.Name.Contains("Out"))
                {
                    index = int.Parse(c.Tag.ToString());
                    if (index > dm.OutputNum - 1) c.Visible = false;
                }
            }
            txt_DevName.Text = _dr["devname"].ToString();
        }

        /// <summary>
        /// Rebuilds the Routing tab with one RoutingControl per output and fills the Ganging tab.
        /// It also re-lays out the label tab. This assumes at least one output, because Controls[0]
        /// is read right after the loop.
        /// </summary>
        private void Initial()
        {
            // Captured so the name box can later absorb any change in form width made during this
            // method.
            int startWidth = this.Width;
            // Clearing removes the earlier routing rows and heading label, so RefLanguage can
            // rebuild the tab any number of times without duplicates.
            Gbox.Controls.Clear();
            DevMess dm = _dr["mess"] as DevMess;
            RoutingControl rc;
            List<string> RouteList;
            // One RoutingControl per output, in the key order of OutputNames. Each control is
            // named by its output key.
            foreach (string s in dm.OutputNames.Keys)
            {
                rc = new RoutingControl();
                rc.OutputName = s;
                rc.Name = s;
                rc.InputNum = dm.InputNum;
                rc.OutPutText = dm.OutputNames[s] + " =";
                RouteList = new List<string>();
                foreach (string m in dm.MixerList.Keys)
                {
                    // A mix belongs to this output when its key contains the output name. Only
                    // mixes with Mute 0 start as selected routes.
                    if (!m.Contains(s)) continue;
                    if (dm.MixerList[m].Mixer.Mute == 0)
                    {
                        // The selected routes are MixerList keys, the same kind of key that
                        // routelist later indexes MixerList with.
                        RouteList.Add(m);
                    }
                }
                rc.RouteList = RouteList;
                // Every row shares rc_ButtonClick, which tells the rows apart by OutputName.
                rc.ButtonClick += new EventHandler(rc_ButtonClick);
                Gbox.Controls.Add(rc);
            }
            int cw = Gbox.Controls[0].Width;
            int ch = Gbox.Controls[0].Height;
            //居中处理
            int left = (Gbox.Width - cw) / 2;
            // Rows are ch + 20 apart, so the block is n*(ch+20)-20 high and is centred vertically.
            // For example, ch 30 and 4 outputs give 180, and in a 354-high box top = (354-180)/2 =
            // 87.
            int top = (Gbox.Height - (ch+20) * Gbox.Controls.Count + 20) / 2;
            // Rows stack downward from top in creation order, all with the same left edge.
            for (int i = 0; i < Gbox.Controls.Count; i++)
            {
                Gbox.Controls[i].Location = new Point(left, top + (ch + 20) * i);
            }

            // OK and Close are centred as three button widths, with one button width of gap
            // between them. For example, a width of 660 with 75-wide buttons puts OK at
            // (660-225)/2 = 217.
            btn_Ok.Left = (this.Width - btn_Ok.Width * 3) / 2;
            // Close starts one button width after OK ends. In the 660 example it lands at 217 + 75
            // + 75 = 367.
            btn_Close.Left = btn_Ok.Right + btn_Ok.Width;

            //重置Label位置
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.BackColor = Color.Transparent;
            lbl.Font = new Font(SystemFonts.DefaultFont.Name, 10f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            lbl.ForeColor = Color.Black;
            lbl.ImeMode = ImeMode.NoControl;
            // Left and Top are reassigned below, and AutoSize recomputes the size from the text.
            lbl.Location = new Point(322, 8);
            lbl.Name = "lbl";
            lbl.Size = new Size(88, 16);
            lbl.TabIndex = 9;
            string txt = AppCommon.GetText("C0017");
            // With one or two inputs the heading is the bare C0017 text. With three or more inputs
            // it gets a "==== " prefix.
            if (dm.InputNum < 3)
            {
                lbl.Text = txt;
            }
            else 
            {
                lbl.Text = "==== " + txt;
            }
            
            if (dm.InputNum > 1)
            {
                // Places the heading past the input buttons, which need about 18 px each, after a
                // 125 px offset and a 40 px margin. For example, 4 inputs give row left + 237.
                lbl.Left = Gbox.Controls[0].Left + 125 + dm.InputNum * 18 + 40;
            }
            else
            {
                // With a single input the per-input term is dropped, giving row left + 165.
                lbl.Left = Gbox.Controls[0].Left + 125 + 40;
            }
            // Sits the heading one and a half label heights above the first routing row.
            lbl.Top = top - (int)(lbl.Height * 1.5);
            // Added only after the rows were positioned, so the row count used for centring did
            // not include this label.
            Gbox.Controls.Add(lbl);

            // Shrinks the name box by however much the form width changed during this method. If
            // the width is unchanged this adds nothing.
            txt_DevName.Width -= startWidth - this.Width;

            //让frm控件靠左右，根据INPUT/OUT数量排序
            int rowWidth = txt_DevName.Right - label1.Left;
            int boxWidth = (rowWidth - lbl_InA.Width - lbl_Out1.Width - lbl_InA.Width / 2) / 2;
            int index;
            //MyTextBox 自动靠右处理  
            foreach (Control c in GpLabels.Controls)
            {
                if (c is MyTextBox && c.Name != "txt_DevName")
                {
                    c.Width = boxWidth;
                    if (dm.InputNames.ContainsKey(c.Name))
                    {
                        c.Text = dm.InputNames[c.Name];
                    }
                    else if (dm.OutputNames.ContainsKey(c.Name))
                    {
                        c.Text = dm.OutputNames[c.Name];
                    }
                }
                //Label靠左
                if (c.Name.Contains("lbl_Out"))
                {
                    // Unlike Load, this pass leaves label captions unchanged, and Load sets them
                    // afterwards.
                    c.Left = In0.Left + boxWidth + lbl_InA.Width / 2;
                }
                else if (c.Name.Contains("Out"))
                {
                    c.Left = txt_DevName.Right - c.Width;
                }
                if (c.Name.Contains("In"))
                {
                    index = int.Parse(c.Tag.ToString());
                    if (index > dm.InputNum - 1) c.Visible = false;
                }
                else if (c.Name.Contains("Out"))
                {
                    index = int.Parse(c.Tag.ToString());
                    if (index > dm.OutputNum - 1) c.Visible = false;
                }
            }
            txt_DevName.Text = _dr["devname"].ToString();

            // Must come after the label tab is filled, because it reads the current "ingains" and
            // "outgains" from the row.
            InitGains(dm);
        }

        #region Gains Route
        /// <summary>
        /// Builds one label and one multi-select button row per input and per output. Each row's
        /// Tag holds its group string in the form "name,name,". Row i lists channel i and the
        /// channels after it, so a channel can only be ganged under itself or an earlier one.
        /// </summary>
        private void InitGains(DevMess dm)
        {
            // Every group row uses this fixed size, whatever the number of buttons it holds.
            Size groupSize = new Size(215, 18);
            Size labelSize = new Size(70, 18);

            // The label plus the group, 70 + 215 = 285, is the width centred in each panel.
            int rowWidth = labelSize.Width + groupSize.Width;

            // Both panels use the larger channel count for centring, so input rows and output rows
            // start at the same top.
            int len = dm.InputNum;
            if (dm.OutputNum > dm.InputNum)
            {
                len = dm.OutputNum;
            }
            int space = 10;

            pnl_In.Controls.Clear();
            // With the designer panel width 306 this gives left = (306 - 285) / 2 = 10.
            int left = (pnl_In.Width - rowWidth) / 2;
            // Unlike Initial, the spacing is subtracted here. With the designer height 300 and 8
            // channels, top = (300 - 28 * 8 - 10) / 2 = 33.
            int top = (pnl_In.Height - (groupSize.Height + space) * len - space) / 2;//注意偏移

            // There is one ';'-separated group per input, in key order. The row must hold at least
            // InputNum segments, because bitchecks[i] is read for each input.
            string[] bitchecks = _dr["ingains"].ToString().Split(';');
            // The key arrays follow dictionary order, and index i pairs each key with
            // CSysMess.Inlist[i] for the button text.
            string[] inputs = dm.InputNames.Keys.ToArray<string>();
            string[] outputs = dm.OutputNames.Keys.ToArray<string>();
            for (int i = 0; i < dm.InputNum; i++)
            {
                //标签
                Label lbl = new Label();
                // CSysMess.Inlist needs at least InputNum entries.
                lbl.Text = AppCommon.GetText("C0018") + " " + CSysMess.Inlist[i] + " = ";
                lbl.Name = "ilbl" + i;
                lbl.AutoSize = false;
                lbl.TextAlign = ContentAlignment.MiddleRight;
                lbl.Size = labelSize;
                pnl_In.Controls.Add(lbl);

                MyButtonList btngroup = new MyButtonList();
                btngroup.MutiSelect = true;
                btngroup.ItemSize = new Size(25, 18);
                // The group is named by its input key. btn_ButtonClick compares this name with the
                // clicked item and tests it for "In" to choose the side.
                btngroup.Name = inputs[i];
                btngroup.RoundStyle = RoundStyle.None;
                btngroup.SelectColor = Color.FromArgb(218, 190, 31);
                btngroup.ItemSpace = 2;
                btngroup.Size = groupSize;
                // The Tag is the working copy of this group's string. It is updated on every click
                // and joined back into the row.
                btngroup.Tag = bitchecks[i];
                btngroup.ButtonClick += new System.EventHandler(btn_ButtonClick);

                for (int j = i; j < dm.InputNum; j++)
                {
                    ButtonItem btni = new ButtonItem();
                    btni.Name = inputs[j];
                    btni.Text = CSysMess.Inlist[j];
                    // An item starts selected when its name occurs anywhere in this row's group
                    // string.
                    if (bitchecks[i].Contains(btni.Name))
                    {
                        btni.IsSelect = true;
                    }
                    btngroup.Items.Add(btni);
                }
                pnl_In.Controls.Add(btngroup);

                //重置位置
                lbl.Left = left;
                lbl.Top = top + (groupSize.Height + space) * i;
                btngroup.Left = lbl.Right;
                // Raised 2 px relative to its label.
                btngroup.Top = lbl.Top-2;
            }

            // Same layout as the input groups, but built from "outgains" and sized by OutputNum.
            pnl_Out.Controls.Clear();
            // The row needs at least OutputNum ';'-separated segments, read as bitcheck[i].
            string[] bitcheck = _dr["outgains"].ToString().Split(';');
            for (int i = 0; i < dm.OutputNum; i++)
            {
                //标签
                Label lbl = new Label();
                lbl.Text = AppCommon.GetText("C0019") + " " + CSysMess.Outlist[i] + " = ";
                lbl.Name = "olbl" + i;
                lbl.AutoSize = false;
                lbl.TextAlign = ContentAlignment.MiddleRight;
                lbl.Size = labelSize;
                pnl_Out.Controls.Add(lbl);

                MyButtonList btngroup = new MyButtonList();
                btngroup.MutiSelect = true;
                btngroup.ItemSize = new Size(25, 18);
                // Output groups are named by output keys, and the click handler sends any sender
                // whose name lacks "In" to this panel.
                btngroup.Name = outputs[i];
                btngroup.RoundStyle = RoundStyle.None;
                btngroup.SelectColor = Color.FromArgb(218, 190, 31);
                btngroup.ItemSpace = 2;
                btngroup.Size = groupSize;
                btngroup.Tag = bitcheck[i];
                btngroup.ButtonClick += new System.EventHandler(btn_ButtonClick);

                for (int j = i; j < dm.OutputNum; j++)
                {
                    ButtonItem btni = new ButtonItem();
                    btni.Name = outputs[j];
                    btni.Text = CSysMess.Outlist[j];
                    if (bitcheck[i].Contains(btni.Name))
                    {
                        btni.IsSelect = true;
                    }
                    btngroup.Items.Add(btni);
                }

                pnl_Out.Controls.Add(btngroup);

                //重置位置
                lbl.Left = left;
                lbl.Top = top + (groupSize.Height + space) * i;
                btngroup.Left = lbl.Right;
                btngroup.Top = lbl.Top-2;
            }
        }

        /// <summary>
        /// Handles a click in any ganging row and keeps the groups consistent. The clicked channel
        /// is removed from every other group and appended to the clicked group without being added
        /// twice. All groups on that side are then rewritten to the row in panel order, joined with
        /// ';'.
        /// </summary>
        void btn_ButtonClick(object sender, EventArgs e)
        {
            DevMess dm = _dr["mess"] as DevMess;
            MyButtonList btn = sender as MyButtonList;
            // SelectedItem is the item just clicked, and it is used without a null check.
            ButtonItem bi = btn.SelectedItem;
            // Forces selection on, so a click never removes a channel from a group. A channel
            // leaves a group only by joining another group or through the clear buttons.
            bi.IsSelect = true;
            // Marks the project as unsaved, as every editing handler in this form does.
            CSysMess.Saved = false;
            string[] ins = _dr["ingains"].ToString().Split(';');
            string[] outs = _dr["outgains"].ToString().Split(';');
            string[] inNames = dm.InputNames.Keys.ToArray<string>();
            string[] outNames = dm.OutputNames.Keys.ToArray<string>();
            // The side is taken from the sender's name, so input group names must contain "In" and
            // output group names must not.
            if (btn.Name.Contains("In"))
            {
                string _in = "";
                // Labels share the panel and are skipped by the type check. Groups come in
                // creation order, so the rebuilt string keeps one segment per channel in key
                // order.
                foreach (object c in pnl_In.Controls)
                {
                    Control cs = c as Control;
                    if (cs is MyButtonList)
                    {
                        MyButtonList btncomo = cs as MyButtonList;
                        string bitchanges = btncomo.Tag.ToString();
                        if (btncomo != btn)
                        {
                            foreach (ButtonItem item in btncomo.Items)
                            {
                                ButtonItem tmi = item;
                                // The clicked channel heads this other group. That group is
                                // emptied and its other channels are disabled, because the channel
                                // has joined the clicked group.
                                if (bi.Name == btncomo.Name)
                                {
                                    tmi.IsSelect = false;
                                    if (tmi.Name != bi.Name)
                                    {
                                        // Disabled items stay disabled until this group's own
                                        // channel is clicked again or the side is cleared.
                                        tmi.Enable = false;
                                    }
                                    bitchanges = "";
                                }
                                else
                                {
                                    if (tmi.Name == bi.Name)
                                    {
                                        tmi.IsSelect = false;
                                    }
                                    // Removes the channel from this group's tag by its "name,"
                                    // token.
                                    bitchanges = bitchanges.Replace(bi.Name + ",", "");
                                }
                            }
                        }
                        else
                        {
                            // Clicking a group's own channel re-enables all of its items, undoing
                            // an earlier absorption.
                            if (bi.Name == btncomo.Name)
                            {
                                foreach (ButtonItem item in btncomo.Items)
                                {
                                    item.Enable = true;
                                }
                            }
                            // Removing and then appending leaves the clicked channel last and
                            // present only once. For example, groups In0, In1 and In2 each start
                            // holding only themselves. Clicking In2 in row In0 gives that row
                            // "In0,In2,", strips In2 from row In1 and empties row In2. The stored
                            // value becomes "In0,In2,;In1,;".
                            bitchanges = bitchanges.Replace(bi.Name + ",", "") + bi.Name + ",";
                        }
                        btncomo.Tag = bitchanges;
                        _in = _in + bitchanges + ";";
                        // Repaints the group to show the new selection and enabled state.
                        btncomo.Invalidate();
                    }
                }
                // Drops the trailing ';' so that the segment count equals the number of groups.
                _dr["ingains"] = _in.Substring(0, _in.Length - 1);
            }
            else
            {
                // Same steps as the input branch, run over pnl_Out and writing "outgains".
                string _out = "";
                foreach (object c in pnl_Out.Controls)
                {
                    Control cs = c as Control;
                    if (cs is MyButtonList)
                    {
                        MyButtonList btncomo = cs as MyButtonList;
                        string bitchanges = btncomo.Tag.ToString();
                        if (btncomo != btn)
                        {
                            foreach (ButtonItem item in btncomo.Items)
                            {
                                ButtonItem tmi = item;
                                if (bi.Name == btncomo.Name)
                                {
                                    tmi.IsSelect = false;
                                    if (tmi.Name != bi.Name)
                                    {
                                        tmi.Enable = false;
                                    }
                                    bitchanges = "";
                                }
                                else
                                {
                                    if (tmi.Name == bi.Name)
                                    {
                                        tmi.IsSelect = false;
                                    }
                                    bitchanges = bitchanges.Replace(bi.Name + ",", "");
                                }
                            }
                        }
                        else
                        {
                            if (bi.Name == btncomo.Name)
                            {
                                foreach (ButtonItem item in btncomo.Items)
                                {
                                    item.Enable = true;
                                }
                            }
                            bitchanges = bitchanges.Replace(bi.Name + ",", "") + bi.Name + ",";
                        }
                        btncomo.Tag = bitchanges;
                        _out = _out + bitchanges + ";";
                        btncomo.Invalidate();
                    }
                }
                _dr["outgains"] = _out.Substring(0, _out.Length - 1);
            }
        }

        /// <summary>
        /// Only records the new state of one input-to-output cell. Nothing is sent to the device
        /// until OK is pressed.
        /// </summary>
        void rc_ButtonClick(object sender, EventArgs e)
        {
            DevMess dm = _dr["mess"] as DevMess;
            CSysMess.Saved = false;
            RoutingControl rc = sender as RoutingControl;
            // The clicked item's name is the input part of the mix key.
            ButtonItem bi = rc.ButtonList.SelectedItem;
            // btn_Ok_Click indexes MixerList with this key, so it must match a MixerList key.
            string key = bi.Name + "-" + rc.OutputName;
            byte mute = 0;
            // Reads the state after the click: selected means the route is on, stored as mute 0.
            if (bi.IsSelect)
            {
                mute = 0; //开 ；
            }
            else
            {
                mute = 1; //关 ；
            }
            // Repeated clicks on one cell overwrite its entry, so only the cell's last state
            // reaches OK.
            if (!routelist.ContainsKey(key))
            {
                routelist.Add(key, mute);
            }
            else
            {
                routelist[key] = mute;
            }
        }
        #endregion

        #region 公用权限
        /// <summary>
        /// Saves the names and the device name into the row and DevMess. It then applies the
        /// recorded route changes.
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            DevMess dm = _dr["mess"] as DevMess;
            // The device name goes into the row straight away, before any frame is built.
            _dr["devname"] = txt_DevName.Text;
            CSysMess.Saved = false;
            // Reverse of the Load mapping: each name box writes back under its own name, but only
            // if that key exists.
            foreach (Control c in GpLabels.Controls)
            {
                if (c is MyTextBox && c.Name != "txt_DevName")
                {
                    if (dm.InputNames.ContainsKey(c.Name))
                    {
                        dm.InputNames[c.Name] = c.Text;
                    }
                    else if (dm.OutputNames.ContainsKey(c.Name))
                    {
                        dm.OutputNames[c.Name] = c.Text;
                    }
                }
            }
            // Clears this device's pending frame list before any new frames are queued, so only
            // frames built here follow.
            if (DataSend.DevFrameList.ContainsKey(_dr["guid"].ToString()))
            {
                DataSend.DevFrameList[_dr["guid"].ToString()].Clear(); //发送前先清除
            }
            // Every key in routelist must exist in MixerList, or the lookup throws. Entries equal
            // to the current Mute are skipped, so a toggle that ends back at the start sends
            // nothing.
            foreach (string s in routelist.Keys)
            {
                if (routelist[s] == dm.MixerList[s].Mixer.Mute)
                {
                }
                else
                {
                    dm.MixerList[s].Mixer.Mute = routelist[s];
                    if (dm.Online)
                    {
                        // Frames are built only while the device is online. Offline changes still
                        // update Mute in the data.
                        FrameBuild.BuildFrame(_dr, dm.MixerList[s], (ushort)FrameTypes.FrameProg, false);
                    }
                }
            }
            // Runs on every OK, even when routelist is empty or the device is offline.
            DevHelper.InitlRoute(_dr);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            // Only closes the form. Ganging and clear edits were already written to the row and
            // stay, while unsaved names and pending routes are dropped with the form.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Resets input ganging so that each input forms a group of only itself. For example, for
        /// inputs In0 and In1 the stored value is "In0,;In1,", which uses the same "name," token
        /// format as the click handler.
        /// </summary>
        private void btn_ClearIn_Click(object sender, EventArgs e)
        {
            CSysMess.Saved = false;
            DevMess dm = _dr["mess"] as DevMess;
            string _in = "";
            foreach (string inname in dm.InputNames.Keys)
            {
                _in = _in + inname + ",;";
            }
            // TrimEnd removes only the final ';', which keeps one segment per input.
            _dr["ingains"] =_in.TrimEnd(';');
            // Brings the buttons in line with the new string: each group shows only its own
            // channel selected, and all items are enabled again.
            foreach (Control c in pnl_In.Controls)
            {
                if (c is MyButtonList)
                {
                    MyButtonList btncomo = c as MyButtonList;
                    foreach (ButtonItem item in btncomo.Items)
                    {
                        if (item.Name == btncomo.Name)
                        {
                            item.IsSelect = true;
                        }
                        else
                        {
                            item.IsSelect = false;
                        }
                        item.Enable = true;
                        btncomo.Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// Output counterpart of btn_ClearIn_Click, writing "outgains".
        /// </summary>
        private void btn_ClearOut_Click(object sender, EventArgs e)
        {
            CSysMess.Saved = false;
            DevMess dm = _dr["mess"] as DevMess;
            string _out = "";
            foreach (string outname in dm.OutputNames.Keys)
            {
                _out = _out + outname + ",;";
            }
            // Same format as the input reset, one "name," segment per output key.
            _dr["outgains"] = _out.TrimEnd(';');
            foreach (Control c in pnl_Out.Controls)
            {
                if (c is MyButtonList)
                {
                    MyButtonList btncomo = c as MyButtonList;
                    foreach (ButtonItem item in btncomo.Items)
                    {
                        if (item.Name == btncomo.Name)
                        {
                            item.IsSelect = true;
                        }
                        else
                        {
                            item.IsSelect = false;
                        }
                        item.Enable = true;
                        btncomo.Invalidate();
                    }
                }
            }
        }
        #endregion

        #region UI接口
        /// <summary>
        /// Rebuilds the tabs through Initial before setting the tab and button captions, so the
        /// dynamic labels also pick up the current language.
        /// </summary>
        public void RefLanguage()
        {
            Initial();
            this.tp_Route.Text = AppCommon.GetText("C0020");
            this.tp_ChnGain.Text = AppCommon.GetText("C0021");
            this.tp_Label.Text = AppCommon.GetText("C0022");
            this.btn_ClearIn.Text = AppCommon.GetText("C0023");
            this.btn_ClearOut.Text = AppCommon.GetText("C0024");
            this.label1.Text = AppCommon.GetText("C0028");
        }
        #endregion

        public void SetColor()
        {
            // Only these four buttons take the shared app colour. The ganging groups use the
            // SelectColor set in InitGains.
            Color color = AppControl.ControlMess.AppColor;
            btn_Close.BaseColor = color;
            btn_ClearIn.BaseColor = color;
            btn_ClearOut.BaseColor = color;
            btn_Ok.BaseColor = color;
        }

        protected override void Dispose(bool disposing)
        {
            // The container is released only when disposing and only if one exists, before the
            // base form disposes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The label tab has eight input rows and eight output rows, each label
        /// and box tagged "0" to "7". Load and Initial hide rows past the channel counts, so counts
        /// above eight get no name boxes. The sizes set here feed the worked layouts above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRoute));
            this.btn_Ok = new AppControl.MyBaseButton();
            this.btn_Close = new AppControl.MyBaseButton();
            this.tc = new AppControl.MyTabControl();
            this.tp_Route = new System.Windows.Forms.TabPage();
            this.Gbox = new AppControl.MyGroupBox();
            this.tp_ChnGain = new System.Windows.Forms.TabPage();
            this.GpGains = new AppControl.MyGroupBox();
            this.myPanel3 = new AppControl.MyPanel();
            this.pnl_Out = new AppControl.MyPanel();
            this.myPanel4 = new AppControl.MyPanel();
            this.btn_ClearOut = new AppControl.MyBaseButton();
            this.myLine2 = new AppControl.MyLine();
            this.myPanel2 = new AppControl.MyPanel();
            this.pnl_In = new AppControl.MyPanel();
            this.myPanel1 = new AppControl.MyPanel();
            this.btn_ClearIn = new AppControl.MyBaseButton();
            this.tp_Label = new System.Windows.Forms.TabPage();
            this.GpLabels = new AppControl.MyGroupBox();
            this.Out7 = new AppControl.MyTextBox();
            this.lbl_Out8 = new System.Windows.Forms.Label();
            this.Out6 = new AppControl.MyTextBox();
            this.lbl_Out7 = new System.Windows.Forms.Label();
            this.Out5 = new AppControl.MyTextBox();
            this.lbl_Out6 = new System.Windows.Forms.Label();
            this.Out4 = new AppControl.MyTextBox();
            this.lbl_Out5 = new System.Windows.Forms.Label();
            this.Out3 = new AppControl.MyTextBox();
            this.lbl_Out4 = new System.Windows.Forms.Label();
            this.Out2 = new AppControl.MyTextBox();
            this.lbl_Out3 = new System.Windows.Forms.Label();
            this.Out1 = new AppControl.MyTextBox();
            this.lbl_Out2 = new System.Windows.Forms.Label();
            this.In7 = new AppControl.MyTextBox();
            this.lbl_InH = new System.Windows.Forms.Label();
            this.In6 = new AppControl.MyTextBox();
            this.lbl_InG = new System.Windows.Forms.Label();
            this.In5 = new AppControl.MyTextBox();
            this.lbl_InF = new System.Windows.Forms.Label();
            this.In4 = new AppControl.MyTextBox();
            this.lbl_InE = new System.Windows.Forms.Label();
            this.myLine1 = new AppControl.MyLine();
            this.In3 = new AppControl.MyTextBox();
            this.lbl_InD = new System.Windows.Forms.Label();
            this.In2 = new AppControl.MyTextBox();
            this.lbl_InC = new System.Windows.Forms.Label();
            this.In1 = new AppControl.MyTextBox();
            this.lbl_InB = new System.Windows.Forms.Label();
            this.txt_DevName = new AppControl.MyTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Out0 = new AppControl.MyTextBox();
            this.lbl_Out1 = new System.Windows.Forms.Label();
            this.In0 = new AppControl.MyTextBox();
            this.lbl_InA = new System.Windows.Forms.Label();
            this.tc.SuspendLayout();
            this.tp_Route.SuspendLayout();
            this.tp_ChnGain.SuspendLayout();
            this.GpGains.SuspendLayout();
            this.myPanel3.SuspendLayout();
            this.myPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myLine2)).BeginInit();
            this.myPanel2.SuspendLayout();
            this.myPanel1.SuspendLayout();
            this.tp_Label.SuspendLayout();
            this.GpLabels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myLine1)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Ok
            // 
            this.btn_Ok.Location = new System.Drawing.Point(206, 429);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Ok.ShowNice = true;
            this.btn_Ok.Size = new System.Drawing.Size(75, 23);
            this.btn_Ok.TabIndex = 2;
            this.btn_Ok.Text = "OK";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(379, 429);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.RoundStyle = AppControl.RoundStyle.None;
            this.btn_Close.ShowNice = true;
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 3;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // tc
            // 
            this.tc.BackColor = System.Drawing.Color.Transparent;
            this.tc.BaseColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.tc.BorderColor = System.Drawing.Color.White;
            this.tc.Controls.Add(this.tp_Route);
            this.tc.Controls.Add(this.tp_ChnGain);
            this.tc.Controls.Add(this.tp_Label);
            this.tc.Dock = System.Windows.Forms.DockStyle.Top;
            this.tc.ItemSize = new System.Drawing.Size(150, 25);
            this.tc.Location = new System.Drawing.Point(8, 25);
            this.tc.Name = "tc";
            this.tc.Padding = new System.Drawing.Point(0, 0);
            this.tc.PageColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.tc.SelectedIndex = 0;
            this.tc.Size = new System.Drawing.Size(644, 393);
            this.tc.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tc.TabIndex = 4;
            // 
            // tp_Route
            // 
            this.tp_Route.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.tp_Route.Controls.Add(this.Gbox);
            this.tp_Route.Location = new System.Drawing.Point(4, 29);
            this.tp_Route.Name = "tp_Route";
            this.tp_Route.Padding = new System.Windows.Forms.Padding(3);
            this.tp_Route.Size = new System.Drawing.Size(636, 360);
            this.tp_Route.TabIndex = 0;
            this.tp_Route.Text = "Format";
            // 
            // Gbox
            // 
            this.Gbox.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.Gbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Gbox.Location = new System.Drawing.Point(3, 3);
            this.Gbox.Name = "Gbox";
            this.Gbox.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.Gbox.Radius = 3;
            this.Gbox.Size = new System.Drawing.Size(630, 354);
            this.Gbox.TabIndex = 0;
            this.Gbox.TabStop = false;
            this.Gbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Gbox.TextColor = System.Drawing.Color.Blue;
            // 
            // tp_ChnGain
            // 
            this.tp_ChnGain.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.tp_ChnGain.Controls.Add(this.GpGains);
            this.tp_ChnGain.Location = new System.Drawing.Point(4, 29);
            this.tp_ChnGain.Name = "tp_ChnGain";
            this.tp_ChnGain.Padding = new System.Windows.Forms.Padding(3);
            this.tp_ChnGain.Size = new System.Drawing.Size(636, 360);
            this.tp_ChnGain.TabIndex = 1;
            this.tp_ChnGain.Text = "Channel Ganging";
            // 
            // GpGains
            // 
            this.GpGains.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.GpGains.Controls.Add(this.myPanel3);
            this.GpGains.Controls.Add(this.myLine2);
            this.GpGains.Controls.Add(this.myPanel2);
            this.GpGains.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GpGains.Font = new System.Drawing.Font("宋体", 1f);
            this.GpGains.Location = new System.Drawing.Point(3, 3);
            this.GpGains.Name = "GpGains";
            this.GpGains.Radius = 3;
            this.GpGains.Size = new System.Drawing.Size(630, 354);
            this.GpGains.TabIndex = 1;
            this.GpGains.TabStop = false;
            this.GpGains.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.GpGains.TextColor = System.Drawing.Color.Blue;
            // 
            // myPanel3
            // 
            this.myPanel3.Border3DStyle = AppControl.MyPanel.BorderMode.Etched;
            this.myPanel3.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel3.Controls.Add(this.pnl_Out);
            this.myPanel3.Controls.Add(this.myPanel4);
            this.myPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel3.Font = new System.Drawing.Font("宋体", 9f);
            this.myPanel3.Location = new System.Drawing.Point(317, 5);
            this.myPanel3.MouseWheelScroll = true;
            this.myPanel3.Name = "myPanel3";
            this.myPanel3.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel3.Size = new System.Drawing.Size(310, 346);
            this.myPanel3.TabIndex = 5;
            // 
            // pnl_Out
            // 
            this.pnl_Out.Border3DStyle = AppControl.MyPanel.BorderMode.Etched;
            this.pnl_Out.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl_Out.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Out.Font = new System.Drawing.Font("宋体", 9f);
            this.pnl_Out.Location = new System.Drawing.Point(1, 1);
            this.pnl_Out.MouseWheelScroll = true;
            this.pnl_Out.Name = "pnl_Out";
            this.pnl_Out.Padding = new System.Windows.Forms.Padding(0);
            this.pnl_Out.Size = new System.Drawing.Size(307, 300);
            this.pnl_Out.TabIndex = 2;
            // 
            // myPanel4
            // 
            this.myPanel4.Border3DStyle = AppControl.MyPanel.BorderMode.Etched;
            this.myPanel4.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel4.Controls.Add(this.btn_ClearOut);
            this.myPanel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.myPanel4.Font = new System.Drawing.Font("宋体", 9f);
            this.myPanel4.Location = new System.Drawing.Point(1, 301);
            this.myPanel4.MouseWheelScroll = true;
            this.myPanel4.Name = "myPanel4";
            this.myPanel4.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel4.Size = new System.Drawing.Size(307, 43);
            this.myPanel4.TabIndex = 4;
            // 
            // btn_ClearOut
            // 
            this.btn_ClearOut.Location = new System.Drawing.Point(167, 9);
            this.btn_ClearOut.Name = "btn_ClearOut";
            this.btn_ClearOut.RoundStyle = AppControl.RoundStyle.None;
            this.btn_ClearOut.ShowNice = true;
            this.btn_ClearOut.Size = new System.Drawing.Size(124, 23);
            this.btn_ClearOut.TabIndex = 4;
            this.btn_ClearOut.Text = "Clear Output Gains";
            this.btn_ClearOut.UseVisualStyleBackColor = true;
            this.btn_ClearOut.Click += new System.EventHandler(this.btn_ClearOut_Click);
            // 
            // myLine2
            // 
            this.myLine2.Dock = System.Windows.Forms.DockStyle.Left;
            this.myLine2.LineColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.myLine2.Location = new System.Drawing.Point(312, 5);
            this.myLine2.Name = "myLine2";
            this.myLine2.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.myLine2.Size = new System.Drawing.Size(5, 346);
            this.myLine2.TabIndex = 1;
            this.myLine2.TabStop = false;
            // 
            // myPanel2
            // 
            this.myPanel2.Border3DStyle = AppControl.MyPanel.BorderMode.Etched;
            this.myPanel2.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel2.Controls.Add(this.pnl_In);
            this.myPanel2.Controls.Add(this.myPanel1);
            this.myPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.myPanel2.Font = new System.Drawing.Font("宋体", 9f);
            this.myPanel2.Location = new System.Drawing.Point(3, 5);
            this.myPanel2.MouseWheelScroll = true;
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel2.Size = new System.Drawing.Size(309, 346);
            this.myPanel2.TabIndex = 4;
            // 
            // pnl_In
            // 
            this.pnl_In.Border3DStyle = AppControl.MyPanel.BorderMode.Etched;
            this.pnl_In.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl_In.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_In.Font = new System.Drawing.Font("宋体", 9f);
            this.pnl_In.Location = new System.Drawing.Point(1, 1);
            this.pnl_In.MouseWheelScroll = true;
            this.pnl_In.Name = "pnl_In";
            this.pnl_In.Padding = new System.Windows.Forms.Padding(0);
            this.pnl_In.Size = new System.Drawing.Size(306, 300);
            this.pnl_In.TabIndex = 0;
            // 
            // myPanel1
            // 
            this.myPanel1.Border3DStyle = AppControl.MyPanel.BorderMode.Etched;
            this.myPanel1.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel1.Controls.Add(this.btn_ClearIn);
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.myPanel1.Font = new System.Drawing.Font("宋体", 9f);
            this.myPanel1.Location = new System.Drawing.Point(1, 301);
            this.myPanel1.MouseWheelScroll = true;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel1.Size = new System.Drawing.Size(306, 43);
            this.myPanel1.TabIndex = 3;
            // 
            // btn_ClearIn
            // 
            this.btn_ClearIn.Location = new System.Drawing.Point(166, 9);
            this.btn_ClearIn.Name = "btn_ClearIn";
            this.btn_ClearIn.RoundStyle = AppControl.RoundStyle.None;
            this.btn_ClearIn.ShowNice = true;
            this.btn_ClearIn.Size = new System.Drawing.Size(124, 23);
            this.btn_ClearIn.TabIndex = 3;
            this.btn_ClearIn.Text = "Clear Input Gains";
            this.btn_ClearIn.UseVisualStyleBackColor = true;
            this.btn_ClearIn.Click += new System.EventHandler(this.btn_ClearIn_Click);
            // 
            // tp_Label
            // 
            this.tp_Label.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.tp_Label.Controls.Add(this.GpLabels);
            this.tp_Label.Location = new System.Drawing.Point(4, 29);
            this.tp_Label.Name = "tp_Label";
            this.tp_Label.Size = new System.Drawing.Size(636, 360);
            this.tp_Label.TabIndex = 2;
            this.tp_Label.Text = "Input And Output Labels";
            // 
            // GpLabels
            // 
            this.GpLabels.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.GpLabels.Controls.Add(this.Out7);
            this.GpLabels.Controls.Add(this.lbl_Out8);
            this.GpLabels.Controls.Add(this.Out6);
            this.GpLabels.Controls.Add(this.lbl_Out7);
            this.GpLabels.Controls.Add(this.Out5);
            this.GpLabels.Controls.Add(this.lbl_Out6);
            this.GpLabels.Controls.Add(this.Out4);
            this.GpLabels.Controls.Add(this.lbl_Out5);
            this.GpLabels.Controls.Add(this.Out3);
            this.GpLabels.Controls.Add(this.lbl_Out4);
            this.GpLabels.Controls.Add(this.Out2);
            this.GpLabels.Controls.Add(this.lbl_Out3);
            this.GpLabels.Controls.Add(this.Out1);
            this.GpLabels.Controls.Add(this.lbl_Out2);
            this.GpLabels.Controls.Add(this.In7);
            this.GpLabels.Controls.Add(this.lbl_InH);
            this.GpLabels.Controls.Add(this.In6);
            this.GpLabels.Controls.Add(this.lbl_InG);
            this.GpLabels.Controls.Add(this.In5);
            this.GpLabels.Controls.Add(this.lbl_InF);
            this.GpLabels.Controls.Add(this.In4);
            this.GpLabels.Controls.Add(this.lbl_InE);
            this.GpLabels.Controls.Add(this.myLine1);
            this.GpLabels.Controls.Add(this.In3);
            this.GpLabels.Controls.Add(this.lbl_InD);
            this.GpLabels.Controls.Add(this.In2);
            this.GpLabels.Controls.Add(this.lbl_InC);
            this.GpLabels.Controls.Add(this.In1);
            this.GpLabels.Controls.Add(this.lbl_InB);
            this.GpLabels.Controls.Add(this.txt_DevName);
            this.GpLabels.Controls.Add(this.label1);
            this.GpLabels.Controls.Add(this.Out0);
            this.GpLabels.Controls.Add(this.lbl_Out1);
            this.GpLabels.Controls.Add(this.In0);
            this.GpLabels.Controls.Add(this.lbl_InA);
            this.GpLabels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GpLabels.Font = new System.Drawing.Font("宋体", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.GpLabels.Location = new System.Drawing.Point(0, 0);
            this.GpLabels.Name = "GpLabels";
            this.GpLabels.Radius = 3;
            this.GpLabels.Size = new System.Drawing.Size(636, 360);
            this.GpLabels.TabIndex = 2;
            this.GpLabels.TabStop = false;
            this.GpLabels.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.GpLabels.TextColor = System.Drawing.Color.DimGray;
            // 
            // Out7
            // 
            this.Out7.BackColor = System.Drawing.Color.Transparent;
            this.Out7.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("Out7.DownButtonIcon")));
            this.Out7.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.Out7.IsPasswordChat = '\0';
            this.Out7.IsSystemPasswordChar = false;
            this.Out7.Lines = new string[0];
            this.Out7.Location = new System.Drawing.Point(458, 314);
            this.Out7.MaxLength = 32767;
            this.Out7.MinimumSize = new System.Drawing.Size(20, 24);
            this.Out7.Multiline = false;
            this.Out7.Name = "Out7";
            this.Out7.ReadOnly = false;
            this.Out7.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.Out7.ShowDownButton = false;
            this.Out7.Size = new System.Drawing.Size(154, 24);
            this.Out7.TabIndex = 35;
            this.Out7.Tag = "7";
            this.Out7.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Out7.WaterColor = System.Drawing.Color.DarkGray;
            this.Out7.WaterText = "";
            this.Out7.WordWrap = true;
            // 
            // lbl_Out8
            // 
            this.lbl_Out8.AutoSize = true;
            this.lbl_Out8.Font = new System.Drawing.Font("宋体", 10.5f);
            this.lbl_Out8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Out8.Location = new System.Drawing.Point(379, 319);
            this.lbl_Out8.Name = "lbl_Out8";
            this.lbl_Out8.Size = new System.Drawing.Size(77, 14);
            this.lbl_Out8.TabIndex = 34;
            this.lbl_Out8.Tag = "7";
            this.lbl_Out8.Text = "Output 8：";
            // 
            // Out6
            // 
            this.Out6.BackColor = System.Drawing.Color.Transparent;
            this.Out6.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("Out6.DownButtonIcon")));
            this.Out6.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.Out6.IsPasswordChat = '\0';
            this.Out6.IsSystemPasswordChar = false;
            this.Out6.Lines = new string[0];
            this.Out6.Location = new System.Drawing.Point(458, 278);
            this.Out6.MaxLength = 32767;
            this.Out6.MinimumSize = new System.Drawing.Size(20, 24);
            this.Out6.Multiline = false;
            this.Out6.Name = "Out6";
            this.Out6.ReadOnly = false;
            this.Out6.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.Out6.ShowDownButton = false;
            this.Out6.Size = new System.Drawing.Size(154, 24);
            this.Out6.TabIndex = 33;
            this.Out6.Tag = "6";
            this.Out6.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Out6.WaterColor = System.Drawing.Color.DarkGray;
            this.Out6.WaterText = "";
            this.Out6.WordWrap = true;
            // 
            // lbl_Out7
            // 
            this.lbl_Out7.AutoSize = true;
            this.lbl_Out7.Font = new System.Drawing.Font("宋体", 10.5f);
            this.lbl_Out7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Out7.Location = new System.Drawing.Point(379, 283);
            this.lbl_Out7.Name = "lbl_Out7";
            this.lbl_Out7.Size = new System.Drawing.Size(77, 14);
            this.lbl_Out7.TabIndex = 32;
            this.lbl_Out7.Tag = "6";
            this.lbl_Out7.Text = "Output 7：";
            // 
            // Out5
            // 
            this.Out5.BackColor = System.Drawing.Color.Transparent;
            this.Out5.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("Out5.DownButtonIcon")));
            this.Out5.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.Out5.IsPasswordChat = '\0';
            this.Out5.IsSystemPasswordChar = false;
            this.Out5.Lines = new string[0];
            this.Out5.Location = new System.Drawing.Point(458, 242);
            this.Out5.MaxLength = 32767;
            this.Out5.MinimumSize = new System.Drawing.Size(20, 24);
            this.Out5.Multiline = false;
            this.Out5.Name = "Out5";
            this.Out5.ReadOnly = false;
            this.Out5.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.Out5.ShowDownButton = false;
            this.Out5.Size = new System.Drawing.Size(154, 24);
            this.Out5.TabIndex = 31;
            this.Out5.Tag = "5";
            this.Out5.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Out5.WaterColor = System.Drawing.Color.DarkGray;
            this.Out5.WaterText = "";
            this.Out5.WordWrap = true;
            // 
            // lbl_Out6
            // 
            this.lbl_Out6.AutoSize = true;
            this.lbl_Out6.Font = new System.Drawing.Font("宋体", 10.5f);
            this.lbl_Out6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Out6.Location = new System.Drawing.Point(379, 247);
            this.lbl_Out6.Name = "lbl_Out6";
            this.lbl_Out6.Size = new System.Drawing.Size(77, 14);
            this.lbl_Out6.TabIndex = 30;
            this.lbl_Out6.Tag = "5";
            this.lbl_Out6.Text = "Output 6：";
            // 
            // Out4
            // 
            this.Out4.BackColor = System.Drawing.Color.Transparent;
            this.Out4.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("Out4.DownButtonIcon")));
            this.Out4.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.Out4.IsPasswordChat = '\0';
            this.Out4.IsSystemPasswordChar = false;
            this.Out4.Lines = new string[0];
            this.Out4.Location = new System.Drawing.Point(458, 206);
            this.Out4.MaxLength = 32767;
            this.Out4.MinimumSize = new System.Drawing.Size(20, 24);
            this.Out4.Multiline = false;
            this.Out4.Name = "Out4";
            this.Out4.ReadOnly = false;
            this.Out4.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.Out4.ShowDownButton = false;
            this.Out4.Size = new System.Drawing.Size(154, 24);
            this.Out4.TabIndex = 29;
            this.Out4.Tag = "4";
            this.Out4.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Out4.WaterColor = System.Drawing.Color.DarkGray;
            this.Out4.WaterText = "";
            this.Out4.WordWrap = true;
            // 
            // lbl_Out5
            // 
            this.lbl_Out5.AutoSize = true;
            this.lbl_Out5.Font = new System.Drawing.Font("宋体", 10.5f);
            this.lbl_Out5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Out5.Location = new System.Drawing.Point(379, 211);
            this.lbl_Out5.Name = "lbl_Out5";
            this.lbl_Out5.Size = new System.Drawing.Size(77, 14);
            this.lbl_Out5.TabIndex = 28;
            this.lbl_Out5.Tag = "4";
            this.lbl_Out5.Text = "Output 5：";
            // 
            // Out3
            // 
            this.Out3.BackColor = System.Drawing.Color.Transparent;
            this.Out3.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("Out3.DownButtonIcon")));
            this.Out3.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.Out3.IsPasswordChat = '\0';
            this.Out3.IsSystemPasswordChar = false;
            this.Out3.Lines = new string[0];
            this.Out3.Location = new System.Drawing.Point(458, 173);
            this.Out3.MaxLength = 32767;
            this.Out3.MinimumSize = new System.Drawing.Size(20, 24);
            this.Out3.Multiline = false;
            this.Out3.Name = "Out3";
            this.Out3.ReadOnly = false;
            this.Out3.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.Out3.ShowDownButton = false;
            this.Out3.Size = new System.Drawing.Size(154, 24);
            this.Out3.TabIndex = 27;
            this.Out3.Tag = "3";
            this.Out3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Out3.WaterColor = System.Drawing.Color.DarkGray;
            this.Out3.WaterText = "";
            this.Out3.WordWrap = true;
            // 
            // lbl_Out4
            // 
            this.lbl_Out4.AutoSize = true;
            this.lbl_Out4.Font = new System.Drawing.Font("宋体", 10.5f);
            this.lbl_Out4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Out4.Location = new System.Drawing.Point(379, 178);
            this.lbl_Out4.Name = "lbl_Out4";
            this.lbl_Out4.Size = new System.Drawing.Size(77, 14);
            this.lbl_Out4.TabIndex = 26;
            this.lbl_Out4.Tag = "3";
            this.lbl_Out4.Text = "Output 4：";
            // 
            // Out2
            // 
            this.Out2.BackColor = System.Drawing.Color.Transparent;
            this.Out2.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("Out2.DownButtonIcon")));
            this.Out2.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.Out2.IsPasswordChat = '\0';
            this.Out2.IsSystemPasswordChar = false;
            this.Out2.Lines = new string[0];
            this.Out2.Location = new System.Drawing.Point(458, 142);
            this.Out2.MaxLength = 32767;
            this.Out2.MinimumSize = new System.Drawing.Size(20, 24);
            this.Out2.Multiline = false;
            this.Out2.Name = "Out2";
            this.Out2.ReadOnly = false;
            this.Out2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.Out2.ShowDownButton = false;
            this.Out2.Size = new System.Drawing.Size(154, 24);
            this.Out2.TabIndex = 25;
            this.Out2.Tag = "2";
            this.Out2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Out2.WaterColor = System.Drawing.Color.DarkGray;
            this.Out2.WaterText = "";
            this.Out2.WordWrap = true;
            // 
            // lbl_Out3
            // 
            this.lbl_Out3.AutoSize = true;
            this.lbl_Out3.Font = new System.Drawing.Font("宋体", 10.5f);
            this.lbl_Out3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Out3.Location = new System.Drawing.Point(379, 147);
            this.lbl_Out3.Name = "lbl_Out3";
            this.lbl_Out3.Size = new System.Drawing.Size(77, 14);
            this.lbl_Out3.TabIndex = 24;
            this.lbl_Out3.Tag = "2";
            this.lbl_Out3.Text = "Output 3：";
            // 
            // Out1
            // 
            this.Out1.BackColor = System.Drawing.Color.Transparent;
            this.Out1.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("Out1.DownButtonIcon")));
            this.Out1.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.Out1.IsPasswordChat = '\0';
            this.Out1.IsSystemPasswordChar = false;
            this.Out1.Lines = new string[0];
            this.Out1.Location = new System.Drawing.Point(458, 111);
            this.Out1.MaxLength = 32767;
            this.Out1.MinimumSize = new System.Drawing.Size(20, 24);
            this.Out1.Multiline = false;
            this.Out1.Name = "Out1";
            this.Out1.ReadOnly = false;
            this.Out1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.Out1.ShowDownButton = false;
            this.Out1.Size = new System.Drawing.Size(154, 24);
            this.Out1.TabIndex = 23;
            this.Out1.Tag = "1";
            this.Out1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Out1.WaterColor = System.Drawing.Color.DarkGray;
            this.Out1.WaterText = "";
            this.Out1.WordWrap = true;
            // 
            // lbl_Out2
            // 
            this.lbl_Out2.AutoSize = true;
            this.lbl_Out2.Font = new System.Drawing.Font("宋体", 10.5f);
            this.lbl_Out2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Out2.Location = new System.Drawing.Point(379, 116);
            this.lbl_Out2.Name = "lbl_Out2";
            this.lbl_Out2.Size = new System.Drawing.Size(77, 14);
            this.lbl_Out2.TabIndex = 22;
            this.lbl_Out2.Tag = "1";
            this.lbl_Out2.Text = "Output 2：";
            // 
            // In7
            // 
            this.In7.BackColor = System.Drawing.Color.Transparent;
            this.In7.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("In7.DownButtonIcon")));
            this.In7.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.In7.IsPasswordChat = '\0';
            this.In7.IsSystemPasswordChar = false;
            this.In7.Lines = new string[0];
            this.In7.Location = new System.Drawing.Point(95, 314);
            this.In7.MaxLength = 32767;
            this.In7.MinimumSize = new System.Drawing.Size(20, 24);
            this.In7.Multiline = false;
            this.In7.Name = "In7";
            this.In7.ReadOnly = false;
            this.In7.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.In7.ShowDownButton = false;
            this.In7.Size = new System.Drawing.Size(153, 24);
            this.In7.TabIndex = 21;
            this.In7.Tag = "7";
            this.In7.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.In7.WaterColor = System.Drawing.Color.DarkGray;
            this.In7.WaterText = "";
            this.In7.WordWrap = true;
            // 
            // lbl_InH
            // 
            this.lbl_InH.AutoSize = true;
            this.lbl_InH.Font = new System.Drawing.Font("宋体", 10.5f);
            this.lbl_InH.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_InH.Location = new System.Drawing.Point(25, 319);
            this.lbl_InH.Name = "lbl_InH";
            this.lbl_InH.Size = new System.Drawing.Size(70, 14);
            this.lbl_InH.TabIndex = 20;
            this.lbl_InH.Tag = "7";
            this.lbl_InH.Text = "Input H：";
            // 
            // In6
            // 
            this.In6.BackColor = System.Drawing.Color.Transparent;
            this.In6.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("In6.DownButtonIcon")));
            this.In6.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.In6.IsPasswordChat = '\0';
            this.In6.IsSystemPasswordChar = false;
            this.In6.Lines = new string[0];
            this.In6.Location = new System.Drawing.Point(95, 278);
            this.In6.MaxLength = 32767;
            this.In6.MinimumSize = new System.Drawing.Size(20, 24);
            this.In6.Multiline = false;
            this.In6.Name = "In6";
            this.In6.ReadOnly = false;
            this.In6.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.In6.ShowDownButton = false;
            this.In6.Size = new System.Drawing.Size(153, 24);
            this.In6.TabIndex = 19;
            this.In6.Tag = "6";
            this.In6.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.In6.WaterColor = System.Drawing.Color.DarkGray;
            this.In6.WaterText = "";
            this.In6.WordWrap = true;
            // 
            // lbl_InG
            // 
            this.lbl_InG.AutoSize = true;
            this.lbl_InG.Font = new System.Drawing.Font("宋体", 10.5f);
            this.lbl_InG.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_InG.Location = new System.Drawing.Point(25, 283);
            this.lbl_InG.Name = "lbl_InG";
            this.lbl_InG.Size = new System.Drawing.Size(70, 14);
            this.lbl_InG.TabIndex = 18;
            this.lbl_InG.Tag = "6";
            this.lbl_InG.Text = "Input G：";
            // 
            // In5
            // 
            this.In5.BackColor = System.Drawing.Color.Transparent;
            this.In5.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("In5.DownButtonIcon")));
            this.In5.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.In5.IsPasswordChat = '\0';
            this.In5.IsSystemPasswordChar = false;
            this.In5.Lines = new string[0];
            this.In5.Location = new System.Drawing.Point(95, 242);
            this.In5.MaxLength = 32767;
            this.In5.MinimumSize = new System.Drawing.Size(20, 24);
            this.In5.Multiline = false;
            this.In5.Name = "In5";
            this.In5.ReadOnly = false;
            this.In5.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.In5.ShowDownButton = false;
            this.In5.Size = new System.Drawing.Size(153, 24);
            this.In5.TabIndex = 17;
            this.In5.Tag = "5";
            this.In5.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.In5.WaterColor = System.Drawing.Color.DarkGray;
            this.In5.WaterText = "";
            this.In5.WordWrap = true;
            // 
            // lbl_InF
            // 
            this.lbl_InF.AutoSize = true;
            this.lbl_InF.Font = new System.Drawing.Font("宋体", 10.5f);
            this.lbl_InF.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_InF.Location = new System.Drawing.Point(25, 247);
            this.lbl_InF.Name = "lbl_InF";
            this.lbl_InF.Size = new System.Drawing.Size(70, 14);
            this.lbl_InF.TabIndex = 16;
            this.lbl_InF.Tag = "5";
            this.lbl_InF.Text = "Input F：";
            // 
            // In4
            // 
            this.In4.BackColor = System.Drawing.Color.Transparent;
            this.In4.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("In4.DownButtonIcon")));
            this.In4.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.In4.IsPasswordChat = '\0';
            this.In4.IsSystemPasswordChar = false;
            this.In4.Lines = new string[0];
            this.In4.Location = new System.Drawing.Point(95, 206);
            this.In4.MaxLength = 32767;
            this.In4.MinimumSize = new System.Drawing.Size(20, 24);
            this.In4.Multiline = false;
            this.In4.Name = "In4";
            this.In4.ReadOnly = false;
            this.In4.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.In4.ShowDownButton = false;
            this.In4.Size = new System.Drawing.Size(153, 24);
            this.In4.TabIndex = 15;
            this.In4.Tag = "4";
            this.In4.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.In4.WaterColor = System.Drawing.Color.DarkGray;
            this.In4.WaterText = "";
            this.In4.WordWrap = true;
            // 
            // lbl_InE
            // 
            this.lbl_InE.AutoSize = true;
            this.lbl_InE.Font = new System.Drawing.Font("宋体", 10.5f);
            this.lbl_InE.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_InE.Location = new System.Drawing.Point(25, 211);
            this.lbl_InE.Name = "lbl_InE";
            this.lbl_InE.Size = new System.Drawing.Size(70, 14);
            this.lbl_InE.TabIndex = 14;
            this.lbl_InE.Tag = "4";
            this.lbl_InE.Text = "Input E：";
            // 
            // myLine1
            // 
            this.myLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.myLine1.LineColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.myLine1.Location = new System.Drawing.Point(28, 58);
            this.myLine1.Name = "myLine1";
            this.myLine1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.myLine1.Size = new System.Drawing.Size(584, 10);
            this.myLine1.TabIndex = 13;
            this.myLine1.TabStop = false;
            // 
            // In3
            // 
            this.In3.BackColor = System.Drawing.Color.Transparent;
            this.In3.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("In3.DownButtonIcon")));
            this.In3.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.In3.IsPasswordChat = '\0';
            this.In3.IsSystemPasswordChar = false;
            this.In3.Lines = new string[0];
            this.In3.Location = new System.Drawing.Point(95, 173);
            this.In3.MaxLength = 32767;
            this.In3.MinimumSize = new System.Drawing.Size(20, 24);
            this.In3.Multiline = false;
            this.In3.Name = "In3";
            this.In3.ReadOnly = false;
            this.In3.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.In3.ShowDownButton = false;
            this.In3.Size = new System.Drawing.Size(153, 24);
            this.In3.TabIndex = 12;
            this.In3.Tag = "3";
            this.In3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.In3.WaterColor = System.Drawing.Color.DarkGray;
            this.In3.WaterText = "";
            this.In3.WordWrap = true;
            // 
            // lbl_InD
            // 
            this.lbl_InD.AutoSize = true;
            this.lbl_InD.Font = new System.Drawing.Font("宋体", 10.5f);
            this.lbl_InD.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_InD.Location = new System.Drawing.Point(25, 178);
            this.lbl_InD.Name = "lbl_InD";
            this.lbl_InD.Size = new System.Drawing.Size(70, 14);
            this.lbl_InD.TabIndex = 11;
            this.lbl_InD.Tag = "3";
            this.lbl_InD.Text = "Input D：";
            // 
            // In2
            // 
            this.In2.BackColor = System.Drawing.Color.Transparent;
            this.In2.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("In2.DownButtonIcon")));
            this.In2.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.In2.IsPasswordChat = '\0';
            this.In2.IsSystemPasswordChar = false;
            this.In2.Lines = new string[0];
            this.In2.Location = new System.Drawing.Point(95, 142);
            this.In2.MaxLength = 32767;
            this.In2.MinimumSize = new System.Drawing.Size(20, 24);
            this.In2.Multiline = false;
            this.In2.Name = "In2";
            this.In2.ReadOnly = false;
            this.In2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.In2.ShowDownButton = false;
            this.In2.Size = new System.Drawing.Size(153, 24);
            this.In2.TabIndex = 10;
            this.In2.Tag = "2";
            this.In2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.In2.WaterColor = System.Drawing.Color.DarkGray;
            this.In2.WaterText = "";
            this.In2.WordWrap = true;
            // 
            // lbl_InC
            // 
            this.lbl_InC.AutoSize = true;
            this.lbl_InC.Font = new System.Drawing.Font("宋体", 10.5f);
            this.lbl_InC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_InC.Location = new System.Drawing.Point(25, 147);
            this.lbl_InC.Name = "lbl_InC";
            this.lbl_InC.Size = new System.Drawing.Size(70, 14);
            this.lbl_InC.TabIndex = 9;
            this.lbl_InC.Tag = "2";
            this.lbl_InC.Text = "Input C：";
            // 
            // In1
            // 
            this.In1.BackColor = System.Drawing.Color.Transparent;
            this.In1.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("In1.DownButtonIcon")));
            this.In1.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.In1.IsPasswordChat = '\0';
            this.In1.IsSystemPasswordChar = false;
            this.In1.Lines = new string[0];
            this.In1.Location = new System.Drawing.Point(95, 111);
            this.In1.MaxLength = 32767;
            this.In1.MinimumSize = new System.Drawing.Size(20, 24);
            this.In1.Multiline = false;
            this.In1.Name = "In1";
            this.In1.ReadOnly = false;
            this.In1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.In1.ShowDownButton = false;
            this.In1.Size = new System.Drawing.Size(153, 24);
            this.In1.TabIndex = 8;
            this.In1.Tag = "1";
            this.In1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.In1.WaterColor = System.Drawing.Color.DarkGray;
            this.In1.WaterText = "";
            this.In1.WordWrap = true;
            // 
            // lbl_InB
            // 
            this.lbl_InB.AutoSize = true;
            this.lbl_InB.Font = new System.Drawing.Font("宋体", 10.5f);
            this.lbl_InB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_InB.Location = new System.Drawing.Point(25, 116);
            this.lbl_InB.Name = "lbl_InB";
            this.lbl_InB.Size = new System.Drawing.Size(70, 14);
            this.lbl_InB.TabIndex = 7;
            this.lbl_InB.Tag = "1";
            this.lbl_InB.Text = "Input B：";
            // 
            // txt_DevName
            // 
            this.txt_DevName.BackColor = System.Drawing.Color.Transparent;
            this.txt_DevName.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("txt_DevName.DownButtonIcon")));
            this.txt_DevName.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.txt_DevName.IsPasswordChat = '\0';
            this.txt_DevName.IsSystemPasswordChar = false;
            this.txt_DevName.Lines = new string[0];
            this.txt_DevName.Location = new System.Drawing.Point(114, 22);
            this.txt_DevName.MaxLength = 32767;
            this.txt_DevName.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_DevName.Multiline = false;
            this.txt_DevName.Name = "txt_DevName";
            this.txt_DevName.ReadOnly = false;
            this.txt_DevName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_DevName.ShowDownButton = false;
            this.txt_DevName.Size = new System.Drawing.Size(498, 24);
            this.txt_DevName.TabIndex = 2;
            this.txt_DevName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_DevName.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_DevName.WaterText = "";
            this.txt_DevName.WordWrap = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(30, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "Device Name：";
            // 
            // Out0
            // 
            this.Out0.BackColor = System.Drawing.Color.Transparent;
            this.Out0.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("Out0.DownButtonIcon")));
            this.Out0.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.Out0.IsPasswordChat = '\0';
            this.Out0.IsSystemPasswordChar = false;
            this.Out0.Lines = new string[0];
            this.Out0.Location = new System.Drawing.Point(458, 80);
            this.Out0.MaxLength = 32767;
            this.Out0.MinimumSize = new System.Drawing.Size(20, 24);
            this.Out0.Multiline = false;
            this.Out0.Name = "Out0";
            this.Out0.ReadOnly = false;
            this.Out0.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.Out0.ShowDownButton = false;
            this.Out0.Size = new System.Drawing.Size(154, 24);
            this.Out0.TabIndex = 6;
            this.Out0.Tag = "0";
            this.Out0.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.Out0.WaterColor = System.Drawing.Color.DarkGray;
            this.Out0.WaterText = "";
            this.Out0.WordWrap = true;
            // 
            // lbl_Out1
            // 
            this.lbl_Out1.AutoSize = true;
            this.lbl_Out1.Font = new System.Drawing.Font("宋体", 10.5f);
            this.lbl_Out1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Out1.Location = new System.Drawing.Point(379, 85);
            this.lbl_Out1.Name = "lbl_Out1";
            this.lbl_Out1.Size = new System.Drawing.Size(77, 14);
            this.lbl_Out1.TabIndex = 5;
            this.lbl_Out1.Tag = "0";
            this.lbl_Out1.Text = "Output 1：";
            // 
            // In0
            // 
            this.In0.BackColor = System.Drawing.Color.Transparent;
            this.In0.DownButtonIcon = ((System.Drawing.Image)(resources.GetObject("In0.DownButtonIcon")));
            this.In0.InputTypeSet = AppControl.MyBaseTextBox.Inputtype.Normal;
            this.In0.IsPasswordChat = '\0';
            this.In0.IsSystemPasswordChar = false;
            this.In0.Lines = new string[0];
            this.In0.Location = new System.Drawing.Point(95, 80);
            this.In0.MaxLength = 32767;
            this.In0.MinimumSize = new System.Drawing.Size(20, 24);
            this.In0.Multiline = false;
            this.In0.Name = "In0";
            this.In0.ReadOnly = false;
            this.In0.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.In0.ShowDownButton = false;
            this.In0.Size = new System.Drawing.Size(153, 24);
            this.In0.TabIndex = 4;
            this.In0.Tag = "0";
            this.In0.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.In0.WaterColor = System.Drawing.Color.DarkGray;
            this.In0.WaterText = "";
            this.In0.WordWrap = true;
            // 
            // lbl_InA
            // 
            this.lbl_InA.AutoSize = true;
            this.lbl_InA.Font = new System.Drawing.Font("宋体", 10.5f);
            this.lbl_InA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_InA.Location = new System.Drawing.Point(25, 85);
            this.lbl_InA.Name = "lbl_InA";
            this.lbl_InA.Size = new System.Drawing.Size(70, 14);
            this.lbl_InA.TabIndex = 3;
            this.lbl_InA.Tag = "0";
            this.lbl_InA.Text = "Input A：";
            // 
            // FrmRoute
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BorderWidth = 8;
            this.CanResize = false;
            this.CaptionHeight = 25;
            this.ClientSize = new System.Drawing.Size(660, 470);
            this.ControlBoxOffset = new System.Drawing.Point(8, 0);
            this.Controls.Add(this.tc);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_Ok);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRoute";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "New DA3024A";
            this.Load += new System.EventHandler(this.FrmRoute_Load);
            this.tc.ResumeLayout(false);
            this.tp_Route.ResumeLayout(false);
            this.tp_ChnGain.ResumeLayout(false);
            this.GpGains.ResumeLayout(false);
            this.myPanel3.ResumeLayout(false);
            this.myPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myLine2)).EndInit();
            this.myPanel2.ResumeLayout(false);
            this.myPanel1.ResumeLayout(false);
            this.tp_Label.ResumeLayout(false);
            this.GpLabels.ResumeLayout(false);
            this.GpLabels.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myLine1)).EndInit();
            this.ResumeLayout(false);
        }

        private AppControl.MyBaseButton btn_Ok;
        private AppControl.MyBaseButton btn_Close;
        /// <summary>
        /// Holds the routing, ganging and label tabs.
        /// </summary>
        private AppControl.MyTabControl tc;
        private System.Windows.Forms.TabPage tp_Route;
        private System.Windows.Forms.TabPage tp_ChnGain;
        private System.Windows.Forms.TabPage tp_Label;
        /// <summary>
        /// Filled at runtime with RoutingControl rows and a heading label. Initial clears it first
        /// on every call.
        /// </summary>
        private AppControl.MyGroupBox Gbox;
        private AppControl.MyGroupBox GpLabels;
        /// <summary>
        /// The name must equal the DevMess output key so the stored name loads into this box and is
        /// written back.
        /// </summary>
        private AppControl.MyTextBox Out0;
        private System.Windows.Forms.Label lbl_Out1;
        private AppControl.MyTextBox In0;
        /// <summary>
        /// Its width enters the box-width and label-offset formulas in Load and Initial.
        /// </summary>
        private System.Windows.Forms.Label lbl_InA;
        private AppControl.MyTextBox Out7;
        private System.Windows.Forms.Label lbl_Out8;
        private AppControl.MyTextBox Out6;
        private System.Windows.Forms.Label lbl_Out7;
        private AppControl.MyTextBox Out5;
        private System.Windows.Forms.Label lbl_Out6;
        private AppControl.MyTextBox Out4;
        private System.Windows.Forms.Label lbl_Out5;
        private AppControl.MyTextBox Out3;
        private System.Windows.Forms.Label lbl_Out4;
        private AppControl.MyTextBox Out2;
        private System.Windows.Forms.Label lbl_Out3;
        private AppControl.MyTextBox Out1;
        private System.Windows.Forms.Label lbl_Out2;
        private AppControl.MyTextBox In7;
        private System.Windows.Forms.Label lbl_InH;
        private AppControl.MyTextBox In6;
        private System.Windows.Forms.Label lbl_InG;
        private AppControl.MyTextBox In5;
        private System.Windows.Forms.Label lbl_InF;
        private AppControl.MyTextBox In4;
        private System.Windows.Forms.Label lbl_InE;
        private AppControl.MyLine myLine1;
        private AppControl.MyTextBox In3;
        private System.Windows.Forms.Label lbl_InD;
        private AppControl.MyTextBox In2;
        private System.Windows.Forms.Label lbl_InC;
        private AppControl.MyTextBox In1;
        private System.Windows.Forms.Label lbl_InB;
        /// <summary>
        /// Its Right edge anchors the right column of the label tab.
        /// </summary>
        private AppControl.MyTextBox txt_DevName;
        /// <summary>
        /// Its Left edge starts the row width used to size the name boxes.
        /// </summary>
        private System.Windows.Forms.Label label1;
        private AppControl.MyGroupBox GpGains;
        /// <summary>
        /// Cleared and refilled by InitGains. btn_ButtonClick and btn_ClearOut_Click read the
        /// output groups from it.
        /// </summary>
        private AppControl.MyPanel pnl_Out;
        private AppControl.MyLine myLine2;
        /// <summary>
        /// Cleared and refilled by InitGains. btn_ButtonClick and btn_ClearIn_Click read the input
        /// groups from it.
        /// </summary>
        private AppControl.MyPanel pnl_In;
        private AppControl.MyPanel myPanel1;
        private AppControl.MyPanel myPanel3;
        private AppControl.MyPanel myPanel4;
        private AppControl.MyPanel myPanel2;
        private AppControl.MyBaseButton btn_ClearOut;
        private AppControl.MyBaseButton btn_ClearIn;
    }
}
