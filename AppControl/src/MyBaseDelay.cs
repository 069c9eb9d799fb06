using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// 通道延时控件的基类：通道名、延时时间(ms)和旁通按钮
    /// </summary>
    public abstract class MyBaseDelay : UserControl
    {
        #region 变量

        internal MyLable lbl_Name = new MyLable();
        internal MyUpDownText txt_Value = new MyUpDownText();
        internal MyBaseButton btn_Bypass = new MyBaseButton();
        private bool _isByPass;
        private float _stepValue = 0.01f;

        #endregion

        /// <summary>
        /// 构造函数，按通道名的对齐方式和三个子控件的横坐标布局
        /// </summary>
        internal MyBaseDelay(ContentAlignment align, int lableX, int valueX, int bypassX)
        {
            lbl_Name.AutoSize = false;
            lbl_Name.TextAlign = align;
            lbl_Name.Bounds = new Rectangle(lableX, 3, 70, 20);
            txt_Value.Unit = "ms";
            txt_Value.Places = 2;
            txt_Value.Increment = _stepValue;
            txt_Value.Bounds = new Rectangle(valueX, 1, 100, 24);
            txt_Value.ValueChanged += new EventHandler(txt_Value_ValueChanged);
            btn_Bypass.Name = "btn_Bypass";
            btn_Bypass.Text = "Bypass";
            btn_Bypass.Bounds = new Rectangle(bypassX, 1, 60, 24);
            btn_Bypass.Click += new EventHandler(btn_Bypass_Click);
            Controls.Add(lbl_Name);
            Controls.Add(txt_Value);
            Controls.Add(btn_Bypass);
            Size = new Size(238, 26);
            IsByPass = false;
        }

        #region 属性

        /// <summary>
        /// 是否旁通，旁通时按钮变红
        /// </summary>
        [Category("附加属性"), Description("是否旁通")]
        public bool IsByPass
        {
            get { return _isByPass; }
            set
            {
                _isByPass = value;
                btn_Bypass.BaseColor = _isByPass ? Color.Red : ControlMess.AppColor;
            }
        }

        /// <summary>
        /// 延时时间(ms)，代码赋值不触发事件
        /// </summary>
        [Category("附加属性"), Description("延时时间")]
        public float Value
        {
            get { return txt_Value.Value; }
            set { txt_Value.Value = value; }
        }

        /// <summary>
        /// 最大延时
        /// </summary>
        [Category("附加属性"), Description("最大延时")]
        public float MaxValue
        {
            get { return txt_Value.MaxValue; }
            set { txt_Value.MaxValue = value; }
        }

        /// <summary>
        /// 最小延时
        /// </summary>
        [Category("附加属性"), Description("最小延时")]
        public float MinValue
        {
            get { return txt_Value.MinValue; }
            set { txt_Value.MinValue = value; }
        }

        /// <summary>
        /// 步长，也决定显示的小数位数
        /// </summary>
        [Category("附加属性"), Description("步长")]
        public float StepValue
        {
            get { return _stepValue; }
            set
            {
                _stepValue = value;
                txt_Value.Increment = value;
                string s = value.ToString(CultureInfo.InvariantCulture);
                txt_Value.Places = s.Contains(".") ? s.Length - s.IndexOf('.') - 1 : 0;
            }
        }

        /// <summary>
        /// 采样率(Hz)
        /// </summary>
        [Category("附加属性"), Description("采样率")]
        public float Fs { get; set; }

        #endregion

        #region 方法

        /// <summary>
        /// 根据名称设置子控件文本，格式为 name|text;name|text
        /// </summary>
        public void SetLableText(string NameAndTexts)
        {
            if (string.IsNullOrEmpty(NameAndTexts))
                return;
            foreach (string t in NameAndTexts.Split(';'))
            {
                string[] nameText = t.Split('|');
                if (nameText.Length < 2)
                    continue;
                Control[] ctls = Controls.Find(nameText[0], true);
                if (ctls.Length > 0)
                    ctls[0].Text = nameText[1];
            }
        }

        #endregion

        #region 事件

        /// <summary>
        /// 点击旁通按钮时触发，IsByPass已是新值
        /// </summary>
        [Category("附加属性"), Description("点击旁通按钮时触发")]
        public event EventHandler ByPassButtonClick;

        /// <summary>
        /// 用户改变延时时触发
        /// </summary>
        [Category("附加属性"), Description("用户改变延时时触发")]
        public event EventHandler ValueChanged;

        private void btn_Bypass_Click(object sender, EventArgs e)
        {
            IsByPass = !_isByPass;
            if (ByPassButtonClick != null)
                ByPassButtonClick(this, e);
        }

        private void txt_Value_ValueChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(this, e);
        }

        /// <summary>
        /// 子控件获得焦点时当作点击了本控件
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            OnClick(e);
        }

        #endregion
    }
}
