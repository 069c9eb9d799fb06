/*
 * Lists the texts of another form (the form itself, its labelled controls, its menus and its
 * context menu) in an editable grid, and writes the edited texts into the shared language table.
 * Each name becomes one row, pre-filled with any language text already stored for that form. Once
 * loading is done, every row is marked unchanged, so saving writes only the rows the user edited.
 * On save, those rows are merged into CSysMess.TextDt and turned into SQL. After a successful
 * write, the texts are applied again to the edited form and its context menu.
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
    /// 窗体语言设置：编辑一个窗体的控件和菜单的文本
    /// </summary>
    public partial class FrmLanguageSet : Win8Form
    {
        /// <summary>
        /// 编辑的窗体
        /// </summary>
        private Form _form;

        /// <summary>
        /// 窗体的控件、菜单及其文本（cname, ctype, ctext, tptext, lbltext）
        /// </summary>
        private DataTable _dt = new DataTable();

        /// <summary>
        /// 窗体的右键菜单
        /// </summary>
        public ContextMenuStrip FormContextMenu { get; set; }

        /// <summary>
        /// 窗体语言设置
        /// </summary>
        /// <param name="f">编辑的窗体</param>
        public FrmLanguageSet(Form f)
        {
            _form = f;
            InitializeComponent();
            _dt.Columns.Add("cname");
            _dt.Columns.Add("ctype");
            _dt.Columns.Add("ctext");
            _dt.Columns.Add("tptext");
            _dt.Columns.Add("lbltext");
            // With cname as the key, AddItem can test for names already listed; when a control and
            // a menu item share a name, only the first one keeps a row.
            _dt.PrimaryKey = new DataColumn[] { _dt.Columns["cname"] };
        }

        /// <summary>
        /// The order matters: the form row comes first, then the controls, then the context menu.
        /// AcceptChanges must come after every AddItem call and before binding, or every row would
        /// stay Added and be saved.
        /// </summary>
        private void FrmLanguageSet_Load(object sender, EventArgs e)
        {
            Text = Text + " - " + _form.Name;
            AddItem(_form.Name, "Form", _form.Text, "");
            AddControls(_form.Controls);
            if (FormContextMenu != null)
            {
                // Passing false lists only the top level of the context menu; menus found among
                // the controls also list their direct dropdown items.
                AddMenu(FormContextMenu.Items, false);
            }
            _dt.AcceptChanges();
            datagrid.AutoGenerateColumns = false;
            datagrid.DataSource = _dt;
        }

        /// <summary>
        /// 加入AppCommon.SetText会设置文本的控件
        /// </summary>
        private void AddControls(Control.ControlCollection ctrls)
        {
            // The recursion descends into every child, including controls that got a row of their
            // own, so labelled controls inside panels are found too.
            foreach (Control c in ctrls)
            {
                // Only MyImageButton supplies a tooltip for the tptext column; the other listed
                // types get an empty tip.
                if (c is MyImageButton)
                    AddItem(c.Name, c.GetType().Name, c.Text, (c as MyImageButton).ToolTipText);
                else if (c is IText || c is Button || c is Label || c is CheckBox)
                    AddItem(c.Name, c.GetType().Name, c.Text, "");
                else if (c is MenuStrip)
                    AddMenu((c as MenuStrip).Items, true);
                AddControls(c.Controls);
            }
        }

        /// <summary>
        /// 加入菜单项，sub为true时连同下一级菜单
        /// </summary>
        private void AddMenu(ToolStripItemCollection items, bool sub)
        {
            foreach (ToolStripItem tsi in items)
            {
                if (!(tsi is ToolStripMenuItem)) continue;
                AddItem(tsi.Name, "Menu", tsi.Text, tsi.ToolTipText);
                // Recursing with sub false stops at two levels: File and File → Open are listed,
                // but a submenu under Open is not.
                if (sub)
                    AddMenu((tsi as ToolStripMenuItem).DropDownItems, false);
            }
        }

        /// <summary>
        /// 加入一行，已有语言文本时显示语言文本
        /// </summary>
        private void AddItem(string name, string type, string text, string tip)
        {
            // An empty name cannot be a key, and a repeated name keeps its first row.
            if (name == "" || _dt.Rows.Contains(name)) return;
            string lbl = "";
            if (CSysMess.TextDt != null)
            {
                // A stored row for this form and name replaces the live text and tip, and supplies
                // the label text; without one, the live text and tip stay and the label is empty.
                DataRow[] drs = CSysMess.TextDt.Select("frm='" + _form.Name + "' and cname='" + name + "'");
                if (drs.Length > 0)
                {
                    text = drs[0]["ctext"].ToString();
                    tip = drs[0]["tptext"].ToString();
                    lbl = drs[0]["lbltext"].ToString();
                }
            }
            _dt.Rows.Add(name, type, text, tip, lbl);
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            // EndEdit commits the cell being edited, so its row state is Modified before the loop
            // reads it.
            datagrid.EndEdit();
            DataTable dt = CSysMess.TextDt;
            // 只写改过的行：已有的更新，没有的新增
            foreach (DataRow dr in _dt.Rows)
            {
                if (dr.RowState == DataRowState.Unchanged) continue;
                DataRow[] drs = dt.Select("frm='" + _form.Name + "' and cname='" + dr["cname"] + "'");
                // An existing row for this form and name is updated in place; otherwise a new row
                // gets its key columns and is added.
                DataRow row = drs.Length > 0 ? drs[0] : dt.NewRow();
                row["ctext"] = dr["ctext"];
                row["tptext"] = dr["tptext"];
                row["lbltext"] = dr["lbltext"];
                if (drs.Length == 0)
                {
                    row["langid"] = CSysMess.SysLang;
                    row["frm"] = _form.Name;
                    row["cname"] = dr["cname"];
                    row["ctype"] = dr["ctype"];
                    row["texttype"] = 1;
                    dt.Rows.Add(row);
                }
            }
            // When no SQL comes back, the method returns with no message and without
            // AcceptChanges, so the edits stay marked as changed.
            List<string> sqls = CCommon.AutoSql("SysLang", dt, "langid,frm,cname");
            if (sqls == null || sqls.Count == 0)
                return;
            if (CSysMess.DB.NoExecSqlList(sqls))
            {
                // Both tables accept their changes only after the database write succeeds, so the
                // next save writes only newer edits.
                dt.AcceptChanges();
                _dt.AcceptChanges();
                AppCommon.SetText(_form);
                AppCommon.SetContextMenuStripText(_form, FormContextMenu);
                MessageBox.Show("保存成功！");
            }
            else
            {
                MessageBox.Show("保存失败！");
            }
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            // Closing reports Cancel whether or not anything was saved.
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
