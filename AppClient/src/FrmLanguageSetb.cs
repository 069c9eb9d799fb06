/*
 * Edits the message-box text rows for one class name, kept in the shared table CSysMess.TextDt.
 * The grid shows a DataView of that table filtered to the class name and texttype 2. Add appends
 * rows to the shared table, and Delete marks ticked rows as deleted. Delete and Save both pass the
 * whole table to CCommon.AutoSql, with SysLang as the table name and langid, frm and cname as the
 * key columns, then run the resulting list through CSysMess.DB.NoExecSqlList. AcceptChanges is
 * called only when that run succeeds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using AppControl;
using DevOperate;
using AppHelper;

namespace AppClient
{
    public partial class FrmLanguageSetb : Win8Form
    {
        private string _classname = "";
        public FrmLanguageSetb(string classname)
        {
            _classname = classname;
            InitializeComponent();
        }

        private void FrmLanguageSetb_Load(object sender, EventArgs e)
        {
            // Only the four designer columns are shown, and each is bound through its
            // DataPropertyName.
            datagrid.AutoGenerateColumns = false;
            Binddatagrid();            
        }

        private void Binddatagrid()
        {
            if (CSysMess.TextDt == null)
                return;

            DataView dv = new DataView(CSysMess.TextDt);
            // The filter runs over the shared table, so a row added later with the same frm and
            // texttype 2 shows up in the view.
            dv.RowFilter = " frm='" + _classname + "' and texttype=2";
            datagrid.DataSource = dv;           
        }

        private void btn_Del_Click(object sender, EventArgs e)
        {
            if (datagrid.Rows.Count == 0)
                return;

            if (MessageBox.Show("是否确认删除所选？", "提问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // "T"/"F" are the grid checkbox's TrueValue/FalseValue, so the query matches those
            // strings. Only the rows this grid shows are taken, as the table is shared with the
            // other screens' dialogs, whose ticks stay in it.
            DataRow[] drs = CSysMess.TextDt.Select("SelectBox='T' and frm='" + _classname + "' and texttype=2");
            // Select returns an array that stays fixed, so deleting its rows inside the loop below
            // does not change its length.
            if (drs.Length == 0)
                return;

            int count = drs.Length;
            for (int i = 0; i < count; i++)
            {
                // A row that was loaded from the database is only marked Deleted and drops out of
                // the view, while a row added since the last AcceptChanges is removed outright.
                drs[i].Delete();
            }

            List<string> sqls = CCommon.AutoSql("SysLang", CSysMess.TextDt, "langid,frm,cname");
            if (sqls == null || sqls.Count == 0)
                return;
            // If the run fails, the rows stay marked Deleted in the shared table, because
            // AcceptChanges is skipped.
            if (CSysMess.DB.NoExecSqlList(sqls))
            {
                MessageBox.Show("删除成功！");
                CSysMess.TextDt.AcceptChanges();
            }
            else
            {
                MessageBox.Show("删除失败！");
            }
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            // Save is skipped when this view is empty, even if other rows of the shared table have
            // pending changes.
            if (datagrid.Rows.Count == 0)
                return;

            List<string> sqls = CCommon.AutoSql("SysLang", CSysMess.TextDt, "langid,frm,cname");
            // When there is nothing to run, no message is shown at all.
            if (sqls == null || sqls.Count == 0)
                return;
            if (CSysMess.DB.NoExecSqlList(sqls))
            {
                MessageBox.Show("保存成功！");
                CSysMess.TextDt.AcceptChanges();
            }
            else
            {
                MessageBox.Show("保存失败！");
            }
        }

        private void btn_Add_Click(object sender, EventArgs e)
        {
            // These four values make the new row match the view's filter. The user fills in cname
            // and ctext in the grid.
            DataRow dr = CSysMess.TextDt.NewRow();
            dr["frm"] = _classname;
            dr["ctype"] = "MessageBox";
            dr["texttype"] = 2;
            dr["langid"] = CSysMess.SysLang;
            CSysMess.TextDt.Rows.Add(dr);

            Binddatagrid();

            if (datagrid.Rows.Count > 0)
            {
                // The view has no sort order, so the row just appended is the last one; it is
                // scrolled into view and selected.
                datagrid.FirstDisplayedScrollingRowIndex = datagrid.Rows.Count - 1;
                datagrid.Rows[datagrid.Rows.Count - 1].Selected = true;
            }
        }

        private void Select_AllRow_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow item in datagrid.Rows)
            {
                DataRow row = (item.DataBoundItem as DataRowView).Row;
                // Writing to the cell turns an unchanged row into a Modified one, so a later Save
                // passes it on to AutoSql as well.
                row["SelectBox"] = Select_AllRow.Checked ? "T" : "F";
            }
        }
    }
}
