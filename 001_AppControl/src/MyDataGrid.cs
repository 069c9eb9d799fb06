using System.Drawing;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// 列标题以主题色绘制的表格
    /// </summary>
    public class MyDataGrid : DataGridView
    {
        public MyDataGrid()
        {
            EnableHeadersVisualStyles = false;
            ColumnHeadersDefaultCellStyle.BackColor = ControlMess.AppColor;
            ColumnHeadersDefaultCellStyle.ForeColor = ControlMess.ActiveTextColor;
            DefaultCellStyle.SelectionBackColor = RenderHelper.GetColor(ControlMess.AppColor, 0, 60, 60, 60);
            DefaultCellStyle.SelectionForeColor = ControlMess.TextColor;
            GridColor = Color.FromArgb(210, 210, 210);
        }
    }
}
