/*
 * Applies the shared application colours to a DataGridView's headers and selection, and gives
 * every checkbox column a cell type that maps bound values to and from the column's TrueValue and
 * FalseValue. Checkbox edits on a bound grid are also pushed to the data source at once, instead
 * of waiting for the row to be left.
 */
using System.ComponentModel;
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
            // With header visual styles enabled, WinForms ignores the header BackColor and
            // ForeColor set below.
            EnableHeadersVisualStyles = false;
            ColumnHeadersDefaultCellStyle.BackColor = ControlMess.AppColor;
            ColumnHeadersDefaultCellStyle.ForeColor = ControlMess.ActiveTextColor;
            DefaultCellStyle.SelectionBackColor = RenderHelper.GetColor(ControlMess.AppColor, 0, 60, 60, 60);
            DefaultCellStyle.SelectionForeColor = ControlMess.TextColor;
            GridColor = Color.FromArgb(210, 210, 210);
        }

        /// <summary>
        /// 复选框列使用按TrueValue/FalseValue显示和保存的单元格
        /// </summary>
        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            DataGridViewCheckBoxColumn col = e.Column as DataGridViewCheckBoxColumn;
            // The type test stops a column that already has the custom cell from getting a second
            // replacement. The column's TrueValue and FalseValue are copied onto the new template
            // when the column is added.
            if (col != null && !(col.CellTemplate is CheckCell))
            {
                col.CellTemplate = new CheckCell { TrueValue = col.TrueValue, FalseValue = col.FalseValue };
            }
            base.OnColumnAdded(e);
        }

        /// <summary>
        /// 勾选即提交所在行，使数据表的查询能看到这次勾选
        /// </summary>
        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            // The test skips header cells (row index -1) and unbound grids, and acts only on
            // checkbox columns.
            if (e.RowIndex >= 0 && Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn && DataSource != null)
            {
                // Ending the current edit on the binding manager for this DataSource and
                // DataMember writes the row into the bound source straight away.
                BindingContext[DataSource, DataMember].EndCurrentEdit();
            }
        }

        /// <summary>
        /// 复选框单元格：绑定值等于TrueValue时勾选，勾选后写回TrueValue或FalseValue
        /// （Mono的复选框单元格直接显示和写回bool）
        /// </summary>
        private class CheckCell : DataGridViewCheckBoxCell
        {
            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
                TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
            {
                // A non-bool value is compared with TrueValue by Equals. For example, with
                // TrueValue "Y", a value of "Y" shows as checked, and "N" or any other value shows
                // as unchecked. Bool and null values go to the base formatting.
                if (TrueValue != null && value != null && !(value is bool))
                {
                    return value.Equals(TrueValue);
                }
                return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            }

            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
                TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
            {
                // A checked box stores TrueValue and an unchecked box stores FalseValue, so the
                // source keeps its own value type rather than a bool.
                if (TrueValue != null && formattedValue is bool)
                {
                    return (bool)formattedValue ? TrueValue : FalseValue;
                }
                return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
            }
        }
    }
}
