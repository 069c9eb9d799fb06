/*
 * Reuses the module-table grid form for default parameter values. It gives the form its own name
 * and title, and overrides Tables so that loading binds CSysMess.DefValueDt.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DevOperate;

namespace AppClient
{
    /// <summary>
    /// 默认参数维护：当前设备机型的参数默认值表，界面同模块地址维护
    /// </summary>
    public class FrmParam : FrmModIndex
    {
        public FrmParam()
        {
            Name = "FrmParam";
            Text = "默认参数维护";
        }

        /// <summary>
        /// 表格显示的表：各机型的参数默认值表
        /// </summary>
        protected override Dictionary<UInt32, DataTable> Tables
        {
            get { return CSysMess.DefValueDt; }
        }
    }
}
