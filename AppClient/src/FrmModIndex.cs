/*
 * A grid form that binds straight to one in-memory table. It picks that table from the Tables
 * dictionary using the current device row's proid, so edits change the shared table. Subclasses
 * override Tables to show a different set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using AppControl;
using DevOperate;

namespace AppClient
{
    /// <summary>
    /// 模块地址维护：当前设备机型的模块表
    /// </summary>
    public partial class FrmModIndex : Win8Form
    {
        public FrmModIndex()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 表格显示的表：各机型的模块表
        /// </summary>
        protected virtual Dictionary<UInt32, DataTable> Tables
        {
            // Virtual, so a subclass changes which dictionary the load step reads.
            get { return CSysMess.ModuleDt; }
        }

        private void FrmModIndex_Load(object sender, EventArgs e)
        {
            // With no current device the grid stays unbound and the title is unchanged; a proid
            // missing from Tables makes the dictionary indexer throw.
            if (CSysMess.CurDevRow == null) return;
            Text = Text + " - " + CSysMess.CurDevRow["unit"];
            // 表格直接编辑内存中的表，之后添加的设备和各参数窗口按修改后的表取值
            datagrid.DataSource = Tables[Convert.ToUInt32(CSysMess.CurDevRow["proid"])];
        }
    }
}
