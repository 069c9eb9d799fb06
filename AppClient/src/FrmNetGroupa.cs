/*
 * Lets the user pick input and output channels per project device and gathers them into two
 * channel tables. On load the grid is bound to CSysMess.ProjectDt, and moving to a row rebuilds
 * the two checkbox lists from that row's DevMess. Checking boxes enables ">>", which creates or
 * updates a NetChannel card for the device in fp_In or fp_Out and marks it active; "<<" removes
 * the active card. OK rebuilds InNetChannelDt and OutNetChannelDt from the cards and closes with
 * DialogResult.OK, while Close returns Cancel and leaves both tables as they were.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AppControl;
using AppHelper;
using DevOperate;

namespace AppClient
{
    public partial class FrmNetGroupa : Win8Form
    {
        public FrmNetGroupa()
        {
            // Must run first: it creates the grid, panels and buttons and wires the handlers that
            // the Load event and ShowChannel rely on.
            InitializeComponent();
        }

        #region 成员变量以及属性

        /// <summary>
        /// FillNetChannel rebuilds this same object in place, so a caller that assigned its own
        /// table through the setter, or kept a reference from the getter, sees the result after OK.
        /// </summary>
        private DataTable _inNetChannelDt = new DataTable();
        /// <summary>
        /// 输入网络通道列表
        /// </summary>
        public DataTable InNetChannelDt
        {
            get { return _inNetChannelDt; }
            set { this._inNetChannelDt = value; }
        }

        /// <summary>
        /// Output counterpart of _inNetChannelDt, rebuilt in place by FillNetChannel on OK.
        /// </summary>
        private DataTable _outNetChannelDt = new DataTable();
        /// <summary>
        /// 输出网络通道列表
        /// </summary>
        public DataTable OutNetChannelDt
        {
            get { return _outNetChannelDt; }
            set { this._outNetChannelDt = value; }
        }

        #endregion

        private void FrmNetGroupa_Load(object sender, EventArgs e)
        {

            // With auto-generation off, only the four designer columns (bound to xh, addr, guid
            // and devname) appear, so the DevMess object in the "mess" column is never displayed.
            datagrid.AutoGenerateColumns = false;
            datagrid.ReadOnly = true;
            // ProjectDt must provide "guid", "devname" and a DevMess in "mess", because
            // ShowChannel and both add handlers read those columns from the current row.
            datagrid.DataSource = CSysMess.ProjectDt;
            // The arrow keys change the current row without a click; the lists follow it too.
            datagrid.CurrentCellChanged += (s, ev) => this.ShowChannel();

            // Fills the checkbox lists for whichever row is current right after binding.
            this.ShowChannel();

        }

        #region 表格数据切换

        /// <summary>
        /// Clicking a row that changes the current cell also raises CurrentCellChanged, so the
        /// lists are rebuilt twice, and any ticks made in them are lost.
        /// </summary>
        private void datagrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            this.ShowChannel();
        }

        private void ShowChannel()
        {
            // With no project rows, or while the grid has no current row, there is no row to read,
            // so the panels are left as they are.
            if (datagrid.CurrentRow == null) return;
            // The grid is bound to a DataTable, so each row's bound item is a DataRowView wrapping
            // the project row.
            DataRow newRow = (this.datagrid.CurrentRow.DataBoundItem as DataRowView).Row;
            DevMess mess = newRow["mess"] as DevMess;

            int j = 0;
            // splitspan is the pixel gap between boxes; with a box height h, the third box (j = 2)
            // sits at Top = 8 + 2 * (1 + h).
            int splitspan = 1;
            {
                // Clear only detaches the controls, so the old checkboxes are disposed first to
                // release them.
                foreach (Control old in pnl_InSource.Controls.OfType<Control>().ToList()) old.Dispose();
                pnl_InSource.Controls.Clear();
                foreach (string key in mess.InputNames.Keys)
                {
                    string id = key;
                    var chk = new MyCheckBox();
                    // The box name carries the channel key; the add handlers copy it, with the
                    // display text, into the card's ChannelList.
                    chk.Name = id;
                    chk.Text = mess.InputNames[id];
                    chk.Top = 8 + j * (splitspan + chk.Height);
                    chk.Left = 5;
                    // Every new box re-evaluates whether ">>" should be enabled whenever it is
                    // ticked or unticked.
                    chk.CheckedChanged += chk_In_CheckedChanged;
                    pnl_InSource.Controls.Add(chk);
                    j++;
                }
            }
            {
                int j1 = 0;
                MyCheckBox chkOut;
                foreach (Control old in this.pnl_OutSource.Controls.OfType<Control>().ToList()) old.Dispose();
                this.pnl_OutSource.Controls.Clear();
                foreach (string key in mess.OutputNames.Keys)
                {
                    string id = key;
                    chkOut = new MyCheckBox();
                    chkOut.Name = id;
                    chkOut.Text = mess.OutputNames[id];
                    chkOut.Top = 8 + j1 * (splitspan + chkOut.Height);
                    chkOut.Left = 5;
                    chkOut.CheckedChanged += chk_Out_CheckedChanged;
                    pnl_OutSource.Controls.Add(chkOut);
                    j1++;
                }
            }
            
        }

        #endregion

        private void btn_Close_Click(object sender, EventArgs e)
        {
            // Cancel tells the caller that the channel tables were not refilled.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void chk_Out_CheckedChanged(object sender, EventArgs e)
        {
            // ">>" ends up enabled only while at least one input box is checked; the loop stops at
            // the first checked one.
            bool anyChecked = false;
            foreach (Control control in pnl_OutSource.Controls)
            {
                if (!(control is MyCheckBox)) continue;
                MyCheckBox chk = control as MyCheckBox;
                if (!chk.Checked) continue;
                anyChecked = true;
                break;
            }
            btn_OutAdd.Enabled = anyChecked;
        }

        private void chk_In_CheckedChanged(object sender, EventArgs e)
        {
            bool anyChecked = false;
            foreach (Control control in pnl_InSource.Controls)
            {
                if (!(control is MyCheckBox)) continue;
                MyCheckBox chk = control as MyCheckBox;
                if (!chk.Checked) continue;
                anyChecked = true;
                break;
            }
            btn_InAdd.Enabled = anyChecked;
        }

        /// <summary>
        /// Setting Checked on each box raises chk_In_CheckedChanged for it, so "&gt;&gt;" is
        /// enabled or disabled as a side effect.
        /// </summary>
        private void chk_InSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (Control control in pnl_InSource.Controls)
            {
                if (!(control is MyCheckBox)) continue;
                MyCheckBox chk = control as MyCheckBox;
                chk.Checked = this.chk_InSelectAll.Checked;
            }
        }

        private void chk_OutSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (Control control in pnl_OutSource.Controls)
            {
                if (!(control is MyCheckBox)) continue;
                MyCheckBox chk = control as MyCheckBox;
                chk.Checked = this.chk_OutSelectAll.Checked;
            }
        }

        private void btn_InAdd_Click(object sender, EventArgs e)
        {
            if (datagrid.CurrentRow == null) return;
            DataRow newRow = (this.datagrid.CurrentRow.DataBoundItem as DataRowView).Row;
            // The string indexer finds a card by Name, which is set to the device guid, and gives
            // null when this device has no card yet.
            Control oldNetChannel = fp_In.Controls[newRow["guid"].ToString()];
            DevMess mess = newRow["mess"] as DevMess;
            var dicList = new Dictionary<string, string>();
            foreach (Control control in pnl_InSource.Controls)
            {
                if (!(control is MyCheckBox)) continue;
                MyCheckBox chk = control as MyCheckBox;
                if (!chk.Checked) continue;
                dicList.Add(chk.Name, chk.Text);
            }
            NetChannel netChannel;
            if (oldNetChannel != null)
            {
                netChannel = oldNetChannel as NetChannel;
                // The card's list is replaced, not merged, so adding again with fewer boxes
                // checked drops the unchecked channels from that card.
                netChannel.ChannelList = dicList;
            }
            else
            {
                netChannel = new NetChannel();
                netChannel.Text = newRow["devname"].ToString();
                netChannel.ChannelList = dicList;
                netChannel.DevId = newRow["guid"].ToString();
                netChannel.Name = netChannel.DevId;
                fp_In.Controls.Add(netChannel);
            }
            // Leaves exactly this device's card active, since only it is named by the current
            // guid; "<<" removes whichever card is active.
            foreach (Control control in fp_In.Controls)
            {
                if(!(control is NetChannel)) continue;
                netChannel = control as NetChannel;
                if (netChannel.Name == newRow["guid"].ToString())
                {
                    netChannel.Activity = true;
                }
                else
                {
                    netChannel.Activity = false;
                }
            }
            // A card now exists, so there is something for "<<" to remove.
            btn_InDel.Enabled = true;
        }

        private void btn_InDel_Click(object sender, EventArgs e)
        {
            NetChannel channel = null;
            foreach (Control control in fp_In.Controls)
            {
                if (!(control is NetChannel)) continue;
                NetChannel netChannel = control as NetChannel;
                // Takes the first active card; the add handlers keep at most one active.
                if (!netChannel.Activity) continue;
                channel = netChannel;
                break;
            }
            if (channel == null) return;
            this.fp_In.Controls.Remove(channel);
            channel.Dispose();

            // Once the panel is empty, "<<" is disabled; otherwise the first remaining card is
            // made active so the next "<<" still has a target.
            if (fp_In.Controls.Count == 0)
            {
                btn_InDel.Enabled = false;
            }
            else
            {
                // fp_In only ever receives NetChannel cards, so the first control can be treated
                // as one.
                var control = this.fp_In.Controls[0] as NetChannel;
                control.Activity = true;
            }
        }

        /// <summary>
        /// Mirrors btn_InAdd_Click for outputs, building the card from the checked boxes in
        /// pnl_OutSource and placing it in fp_Out.
        /// </summary>
        private void btn_OutAdd_Click(object sender, EventArgs e)
        {
            if (datagrid.CurrentRow == null) return;
            DataRow newRow = (this.datagrid.CurrentRow.DataBoundItem as DataRowView).Row;
            Control oldNetChannel = fp_Out.Controls[newRow["guid"].ToString()];
            DevMess mess = newRow["mess"] as DevMess;
            var dicList = new Dictionary<string, string>();
            foreach (Control control in pnl_OutSource.Controls)
            {
                if (!(control is MyCheckBox)) continue;
                MyCheckBox chk = control as MyCheckBox;
                if (!chk.Checked) continue;
                dicList.Add(chk.Name, chk.Text);
            }
            NetChannel netChannel;
            if (oldNetChannel != null)
            {
                netChannel = oldNetChannel as NetChannel;
                netChannel.ChannelList = dicList;
            }
            else
            {
                netChannel = new NetChannel();
                netChannel.Text = newRow["devname"].ToString();
                netChannel.ChannelList = dicList;
                netChannel.DevId = newRow["guid"].ToString();
                netChannel.Name = netChannel.DevId;
                fp_Out.Controls.Add(netChannel);
            }
            foreach (Control control in fp_Out.Controls)
            {
                if (!(control is NetChannel)) continue;
                netChannel = control as NetChannel;
                if (netChannel.Name == newRow["guid"].ToString())
                {
                    netChannel.Activity = true;
                }
                else
                {
                    netChannel.Activity = false;
                }
            }
            btn_OutDel.Enabled = true;
        }

        /// <summary>
        /// Mirrors btn_InDel_Click for the output cards in fp_Out.
        /// </summary>
        private void btn_OutDel_Click(object sender, EventArgs e)
        {
            NetChannel channel = null;
            foreach (Control control in fp_Out.Controls)
            {
                if (!(control is NetChannel)) continue;
                NetChannel netChannel = control as NetChannel;
                if (!netChannel.Activity) continue;
                channel = netChannel;
                break;
            }
            if (channel == null) return;
            this.fp_Out.Controls.Remove(channel);
            channel.Dispose();

            if (fp_Out.Controls.Count == 0)
            {
                btn_OutDel.Enabled = false;
            }
            else
            {
                var control = this.fp_Out.Controls[0] as NetChannel;
                control.Activity = true;
            }
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // Both tables are filled before DialogResult is set, so the caller reads complete
            // tables once the dialog returns OK.
            FillNetChannel(fp_In, _inNetChannelDt);
            FillNetChannel(fp_Out, _outNetChannelDt);
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 把卡片中的通道写入网络通道列表：每个通道一行（设备guid、通道、通道名称）
        /// </summary>
        private void FillNetChannel(Control fp, DataTable dt)
        {
            // Reset drops the old rows and columns, so pressing OK again rebuilds the schema
            // instead of adding duplicate columns.
            dt.Reset();
            dt.Columns.Add("guid");
            dt.Columns.Add("channel");
            dt.Columns.Add("name");
            foreach (Control control in fp.Controls)
            {
                NetChannel netChannel = control as NetChannel;
                if (netChannel == null) continue;
                foreach (KeyValuePair<string, string> kv in netChannel.ChannelList)
                {
                    // One row per channel: a card for device G with {"1": "A", "2": "B"} yields
                    // the rows (G, 1, A) and (G, 2, B).
                    dt.Rows.Add(netChannel.DevId, kv.Key, kv.Value);
                }
            }
        }
    }
}
