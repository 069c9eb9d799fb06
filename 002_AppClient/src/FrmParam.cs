using System;
using AppControl;
using DevOperate;

namespace AppClient
{
    /// <summary>
    /// 默认参数维护：当前设备机型的参数默认值表
    /// </summary>
    public partial class FrmParam : Win8Form
    {
        public FrmParam()
        {
            InitializeComponent();
        }

        private void FrmParam_Load(object sender, EventArgs e)
        {
            if (CSysMess.CurDevRow == null) return;
            Text = Text + " - " + CSysMess.CurDevRow["unit"];
            // 表格直接编辑内存中的表，之后添加的设备和各参数窗口按修改后的表取值
            datagrid.DataSource = CSysMess.DefValueDt[Convert.ToUInt32(CSysMess.CurDevRow["proid"])];
        }
    }
}
