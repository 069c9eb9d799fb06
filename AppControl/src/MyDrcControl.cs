/*
 * Composite WinForms control for editing a set of dynamics parameters: a threshold shown both in a
 * numeric input and in a vertical track bar, plus ratio, hold, attack, release and knee inputs and
 * a button that toggles IsByPass. The threshold is held in _thrdValue in dB, while the bar works
 * in hundredths of a dB. Every path that changes it (bar scroll, mouse wheel, arrow and page keys,
 * typing, the ThrdValue property) converts by 100 and brings the other side into line. Value,
 * up/down-click, key-press and bar-mouse events from the child inputs are funnelled into this
 * control's own events after _logo is set, so a handler reads Logo to learn which field fired.
 * Initi recomputes visibility and layout whenever the size or a Show flag changes, and pLeft is
 * painted with a tick scale that follows the bar's range.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using AppWin32;
using Timer = System.Windows.Forms.Timer;


namespace AppControl
{
    /// <summary>
    /// DRC操作控件
    /// </summary>
    public class MyDrcControl : UserControl, IText
    {

        #region

        /// <summary>
        /// 指示是由于哪个值改变而触发相关事件
        /// </summary>
        public enum DrcLogo
        {
            /// <summary>
            /// 电平
            /// </summary>
            Thrd,

            /// <summary>
            /// 压缩比
            /// </summary>
            Ratio,

            /// <summary>
            /// 保存时间
            /// </summary>
            Hold,

            /// <summary>
            /// 启控时间
            /// </summary>
            Attack,

            /// <summary>
            /// 释放时间
            /// </summary>
            Release,

            /// <summary>
            /// 拐点
            /// </summary>
            Knee
        }

        #endregion //enum

        #region 组件设计器生成的代码

        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Threshold input in dB; it sits directly on the control, above the bar, not inside flpnl,
        /// so Initi positions it by hand.
        /// </summary>
        private MyUpDownText txt_Thrd;
        private MyUpDownText txt_Ratio;
        /// <summary>
        /// Caption above txt_Thrd; ShowThrdLable hides it, and Initi then places txt_Thrd relative
        /// to this label's Top instead of its Bottom.
        /// </summary>
        private MyLable lbl_Thrd;
        private MyLable lbl_Ratio;
        private MyLable lbl_Hold;
        private MyUpDownText txt_Hold;
        private MyLable lbl_Attack;
        private MyUpDownText txt_Attack;
        private MyLable lbl_Release;
        private MyUpDownText txt_Release;
        private MyLable lbl_Knee;
        private MyUpDownText txt_Knee;
        /// <summary>
        /// Toggle button; each click flips IsByPass, which repaints it red while bypass is on.
        /// </summary>
        private MyBaseButton btn_ByPass;
        /// <summary>
        /// Top-down flow panel holding the five label/input pairs and the bypass button; Initi
        /// sizes its height from the visible rows and pins it to the bottom of the control.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flpnl;
        /// <summary>
        /// Surface on which pLeft_Paint draws the tick lines and dB labels to the left of tBar;
        /// Initi keeps its top and height equal to the bar's.
        /// </summary>
        private System.Windows.Forms.PictureBox pLeft;
        /// <summary>
        /// Vertical threshold bar whose Value, Minimum and Maximum are hundredths of a dB, so the
        /// designer's -9000..600 range means -90..+6 dB.
        /// </summary>
        private MyNewTrackBar tBar;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; child controls are released by
            // base.Dispose through the Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyDrcControl));
            this.flpnl = new System.Windows.Forms.FlowLayoutPanel();
            this.lbl_Ratio = new MyLable();
            this.txt_Ratio = new MyUpDownText();
            this.lbl_Hold = new MyLable();
            this.txt_Hold = new MyUpDownText();
            this.lbl_Attack = new MyLable();
            this.txt_Attack = new MyUpDownText();
            this.lbl_Release = new MyLable();
            this.txt_Release = new MyUpDownText();
            this.lbl_Knee = new MyLable();
            this.txt_Knee = new MyUpDownText();
            this.btn_ByPass = new MyBaseButton();
            this.pLeft = new System.Windows.Forms.PictureBox();
            this.tBar = new MyNewTrackBar();
            this.lbl_Thrd = new MyLable();
            this.txt_Thrd = new MyUpDownText();
            this.flpnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // flpnl
            // 
            this.flpnl.Controls.Add(this.lbl_Ratio);
            this.flpnl.Controls.Add(this.txt_Ratio);
            this.flpnl.Controls.Add(this.lbl_Hold);
            this.flpnl.Controls.Add(this.txt_Hold);
            this.flpnl.Controls.Add(this.lbl_Attack);
            this.flpnl.Controls.Add(this.txt_Attack);
            this.flpnl.Controls.Add(this.lbl_Release);
            this.flpnl.Controls.Add(this.txt_Release);
            this.flpnl.Controls.Add(this.lbl_Knee);
            this.flpnl.Controls.Add(this.txt_Knee);
            this.flpnl.Controls.Add(this.btn_ByPass);
            this.flpnl.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpnl.Location = new System.Drawing.Point(7, 227);
            this.flpnl.Name = "flpnl";
            this.flpnl.Size = new System.Drawing.Size(76, 264);
            this.flpnl.TabIndex = 15;
            // 
            // lbl_Ratio
            // 
            this.lbl_Ratio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_Ratio.Location = new System.Drawing.Point(3, 0);
            this.lbl_Ratio.Name = "lbl_Ratio";
            this.lbl_Ratio.Size = new System.Drawing.Size(68, 14);
            this.lbl_Ratio.TabIndex = 5;
            this.lbl_Ratio.Text = "Ratio:";
            this.lbl_Ratio.TextStyle = TextStyle.None;
            // 
            // txt_Ratio
            // 
            this.txt_Ratio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_Ratio.BackColor = System.Drawing.Color.Transparent;
            this.txt_Ratio.Increment = 0.1F;
            this.txt_Ratio.Location = new System.Drawing.Point(3, 17);
            this.txt_Ratio.MaxValue = 0F;
            this.txt_Ratio.MinValue = -60F;
            this.txt_Ratio.Name = "txt_Ratio";
            this.txt_Ratio.Places = 2;
            this.txt_Ratio.ReadOnly = false;
            this.txt_Ratio.ShowDownButton = false;
            this.txt_Ratio.Size = new System.Drawing.Size(69, 24);
            this.txt_Ratio.TabIndex = 3;
            this.txt_Ratio.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_Ratio.Unit = "dB";
            this.txt_Ratio.Value = 0F;
            // 
            // lbl_Hold
            // 
            this.lbl_Hold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_Hold.Location = new System.Drawing.Point(3, 49);
            this.lbl_Hold.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lbl_Hold.Name = "lbl_Hold";
            this.lbl_Hold.Size = new System.Drawing.Size(68, 14);
            this.lbl_Hold.TabIndex = 7;
            this.lbl_Hold.Text = "Hold:";
            this.lbl_Hold.TextStyle = TextStyle.None;
            // 
            // txt_Hold
            // 
            this.txt_Hold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_Hold.BackColor = System.Drawing.Color.Transparent;
            this.txt_Hold.Increment = 1F;
            this.txt_Hold.Location = new System.Drawing.Point(3, 66);
            this.txt_Hold.MaxValue = 2000F;
            this.txt_Hold.MinValue = 0F;
            this.txt_Hold.Name = "txt_Hold";
            this.txt_Hold.Places = 2;
            this.txt_Hold.ReadOnly = false;
            this.txt_Hold.ShowDownButton = false;
            this.txt_Hold.Size = new System.Drawing.Size(69, 24);
            this.txt_Hold.TabIndex = 6;
            this.txt_Hold.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_Hold.Unit = "dB";
            this.txt_Hold.Value = 0F;
            // 
            // lbl_Attack
            // 
            this.lbl_Attack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_Attack.Location = new System.Drawing.Point(3, 98);
            this.lbl_Attack.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lbl_Attack.Name = "lbl_Attack";
            this.lbl_Attack.Size = new System.Drawing.Size(68, 14);
            this.lbl_Attack.TabIndex = 9;
            this.lbl_Attack.Text = "Attack:";
            this.lbl_Attack.TextStyle = TextStyle.None;
            this.lbl_Attack.Visible = false;
            // 
            // txt_Attack
            // 
            this.txt_Attack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_Attack.BackColor = System.Drawing.Color.Transparent;
            this.txt_Attack.Increment = 1F;
            this.txt_Attack.Location = new System.Drawing.Point(3, 115);
            this.txt_Attack.MaxValue = 8686F;
            this.txt_Attack.MinValue = 9F;
            this.txt_Attack.Name = "txt_Attack";
            this.txt_Attack.Places = 2;
            this.txt_Attack.ReadOnly = false;
            this.txt_Attack.ShowDownButton = false;
            this.txt_Attack.Size = new System.Drawing.Size(69, 24);
            this.txt_Attack.TabIndex = 8;
            this.txt_Attack.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_Attack.Unit = "dB";
            this.txt_Attack.Value = 9F;
            // 
            // lbl_Release
            // 
            this.lbl_Release.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_Release.Location = new System.Drawing.Point(3, 147);
            this.lbl_Release.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lbl_Release.Name = "lbl_Release";
            this.lbl_Release.Size = new System.Drawing.Size(68, 14);
            this.lbl_Release.TabIndex = 11;
            this.lbl_Release.Text = "Release:";
            this.lbl_Release.TextStyle = TextStyle.None;
            // 
            // txt_Release
            // 
            this.txt_Release.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_Release.BackColor = System.Drawing.Color.Transparent;
            this.txt_Release.Increment = 1F;
            this.txt_Release.Location = new System.Drawing.Point(3, 164);
            this.txt_Release.MaxValue = 8686F;
            this.txt_Release.MinValue = 9F;
            this.txt_Release.Name = "txt_Release";
            this.txt_Release.Places = 2;
            this.txt_Release.ReadOnly = false;
            this.txt_Release.ShowDownButton = false;
            this.txt_Release.Size = new System.Drawing.Size(69, 24);
            this.txt_Release.TabIndex = 10;
            this.txt_Release.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_Release.Unit = "dB";
            this.txt_Release.Value = 9F;
            // 
            // lbl_Knee
            // 
            this.lbl_Knee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_Knee.Location = new System.Drawing.Point(3, 196);
            this.lbl_Knee.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lbl_Knee.Name = "lbl_Knee";
            this.lbl_Knee.Size = new System.Drawing.Size(68, 14);
            this.lbl_Knee.TabIndex = 13;
            this.lbl_Knee.Text = "Knee:";
            this.lbl_Knee.TextStyle = TextStyle.None;
            // 
            // txt_Knee
            // 
            this.txt_Knee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_Knee.BackColor = System.Drawing.Color.Transparent;
            this.txt_Knee.Increment = 1F;
            this.txt_Knee.Location = new System.Drawing.Point(3, 213);
            this.txt_Knee.MaxValue = 30F;
            this.txt_Knee.MinValue = 0F;
            this.txt_Knee.Name = "txt_Knee";
            this.txt_Knee.Places = 2;
            this.txt_Knee.ReadOnly = false;
            this.txt_Knee.ShowDownButton = false;
            this.txt_Knee.Size = new System.Drawing.Size(69, 24);
            this.txt_Knee.TabIndex = 12;
            this.txt_Knee.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_Knee.Unit = "dB";
            this.txt_Knee.Value = 0F;
            // 
            // btn_ByPass
            // 
            this.btn_ByPass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_ByPass.BackColor = System.Drawing.SystemColors.Control;
            this.btn_ByPass.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_ByPass.Location = new System.Drawing.Point(79, 5);
            this.btn_ByPass.Margin = new System.Windows.Forms.Padding(4, 5, 3, 3);
            this.btn_ByPass.Name = "btn_ByPass";
            this.btn_ByPass.Radius = 1;
            this.btn_ByPass.ShowNice = true;
            this.btn_ByPass.Size = new System.Drawing.Size(69, 23);
            this.btn_ByPass.TabIndex = 14;
            this.btn_ByPass.TabStop = false;
            this.btn_ByPass.Text = "Bypass";
            this.btn_ByPass.UseVisualStyleBackColor = false;
            // 
            // pLeft
            // 
            this.pLeft.Location = new System.Drawing.Point(0, 54);
            this.pLeft.Name = "pLeft";
            this.pLeft.Size = new System.Drawing.Size(32, 170);
            this.pLeft.TabIndex = 16;
            this.pLeft.TabStop = false;
            // 
            // tBar
            // 
            this.tBar.Activity = false;
            this.tBar.ActivityImage = ((System.Drawing.Image)(resources.GetObject("tBar.ActivityImage")));
            this.tBar.BackColor = System.Drawing.Color.Transparent;
            this.tBar.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tBar.DefaultValue = 0;
            this.tBar.DoubleClickDefault = false;
            this.tBar.EnableImage = ((System.Drawing.Image)(resources.GetObject("tBar.EnableImage")));
            this.tBar.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tBar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tBar.HoverImage = ((System.Drawing.Image)(resources.GetObject("tBar.HoverImage")));
            this.tBar.IndentHeight = 0;
            this.tBar.IndentWidth = 0;
            this.tBar.Location = new System.Drawing.Point(32, 54);
            this.tBar.Maximum = 600;
            this.tBar.Minimum = -9000;
            this.tBar.Name = "tBar";
            this.tBar.NormalImage = ((System.Drawing.Image)(resources.GetObject("tBar.NormalImage")));
            this.tBar.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tBar.pressedImage = ((System.Drawing.Image)(resources.GetObject("tBar.pressedImage")));
            this.tBar.Size = new System.Drawing.Size(18, 170);
            this.tBar.SmallTickFrequency = 150;
            this.tBar.SmallTickWidth = 5;
            this.tBar.TabIndex = 18;
            this.tBar.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tBar.TickFrequency = 600;
            this.tBar.TickMultiple = 100;
            this.tBar.TrackBarColor = System.Drawing.Color.SkyBlue;
            this.tBar.TrackBorder = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.tBar.TrackerColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(130)))), ((int)(((byte)(198)))));
            this.tBar.TrackerImage = true;
            this.tBar.TrackerSize = new System.Drawing.Size(22, 18);
            this.tBar.TrackInnerBorder = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.tBar.TrackLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.tBar.Value = 0;
            // 
            // lbl_Thrd
            // 
            this.lbl_Thrd.AutoSize = true;
            this.lbl_Thrd.Location = new System.Drawing.Point(10, 9);
            this.lbl_Thrd.Name = "lbl_Thrd";
            this.lbl_Thrd.Size = new System.Drawing.Size(35, 12);
            this.lbl_Thrd.TabIndex = 4;
            this.lbl_Thrd.Text = "Thrd:";
            this.lbl_Thrd.TextStyle = TextStyle.None;
            // 
            // txt_Thrd
            // 
            this.txt_Thrd.BackColor = System.Drawing.Color.Transparent;
            this.txt_Thrd.Increment = 0.1F;
            this.txt_Thrd.Location = new System.Drawing.Point(11, 24);
            this.txt_Thrd.MaxValue = 0F;
            this.txt_Thrd.MinValue = -60F;
            this.txt_Thrd.Name = "txt_Thrd";
            this.txt_Thrd.Places = 2;
            this.txt_Thrd.ReadOnly = false;
            this.txt_Thrd.ShowDownButton = false;
            this.txt_Thrd.Size = new System.Drawing.Size(69, 24);
            this.txt_Thrd.TabIndex = 1;
            this.txt_Thrd.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_Thrd.Unit = "dB";
            this.txt_Thrd.Value = 0F;
            // 
            // MyDrcControl
            // 
            this.Controls.Add(this.tBar);
            this.Controls.Add(this.pLeft);
            this.Controls.Add(this.flpnl);
            this.Controls.Add(this.lbl_Thrd);
            this.Controls.Add(this.txt_Thrd);
            this.Name = "MyDrcControl";
            this.Size = new System.Drawing.Size(91, 491);
            this.flpnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pLeft)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Applied by ButtonFontColor to the bypass button and to all six labels, not just the
        /// button.
        /// </summary>
        Color _buttonFontColor = SystemColors.WindowText;    //按钮上的字体颜色
        Font _buttonFont =new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));              //按钮上的字体
        /// <summary>
        /// Forwarded to btn_ByPass.ShowBorder only when the ShowBtnBorder property is set.
        /// </summary>
        bool _showBtnBorder = true;                          //是否显示按钮上边框
        TitleMode _titleType = TitleMode.Box;                //标题样式
        Color _titleBoxColor = ControlMess.AppColor;               //标题框颜色
        /// <summary>
        /// Read by Initi to show or hide tBar; the bar's height is recomputed there from the space
        /// left.
        /// </summary>
        bool _showtBar = true;                               //是否显示拉杆
        bool _showRatio = true;                              //是否显示压缩比
        bool _showHold = true;                               //是否显示保持
        bool _showRelease = true;                            //是否显示释放
        bool _showKnee = true;                               //是否显示拐点
        bool _showAttack = true;                             //是否显示启控
        /// <summary>
        /// Governs all five row labels inside flpnl together; the threshold label has its own flag
        /// below.
        /// </summary>
        bool _showLable = true;                              //是否显示标签
        /// <summary>
        /// When false, Initi moves txt_Thrd up to lbl_Thrd's Top, taking over the label's place.
        /// </summary>
        bool _showThrdLable = true;                          //是否显示阀值标签

        /// <summary>
        /// 控件边框样式
        /// </summary>
        BorderStyle _borderStyle = BorderStyle.None;

        /// <summary>
        /// 控件标题颜色
        /// </summary>
        Color _textColor = ControlMess.TextColor;

        /// <summary>
        /// 是否隐藏标题信息
        /// </summary>
        bool _titleVisible = true;
        /// <summary>
        /// Channel number, stored and returned by ChannelId; nothing in this class reads it.
        /// </summary>
        int _channelId = 0;     //通道序号
        string _channelName = "";   //通道名称

        /// <summary>
        /// 模块地址
        /// </summary>
        int _modAddr = 0;

        /// <summary>
        /// Major tick spacing in whole dB; it reaches tBar only when the TickFrequency property is
        /// set, so until then the bar keeps the designer's 600, i.e. 6 dB.
        /// </summary>
        int _tickFrequency = 5;  //标线间的位置数

        /// <summary>
        /// UpDownText控件的宽度
        /// </summary>
        int _upDownTextWith = 70;

        /// <summary>
        /// 滑块为响应键盘输入（箭头键）而移动的位置数
        /// </summary>
        int _smallChange = 1;

        /// <summary>
        /// 电平值
        /// </summary>
        float _thrdValue = 6f;


        /// <summary>
        /// 电平值最大值
        /// </summary>
        float _thrdMaxValue = 6f;


        /// <summary>
        /// 电平值最小值
        /// </summary>
        float _thrdMinValue = -90f;
        /// <summary>
        /// Normal back colour of the bypass button; IsByPass restores it when bypass is turned off.
        /// </summary>
        Color _btnColor = ControlMess.AppColor;              //按钮背景色

        /// <summary>
        /// Bypass state; only the IsByPass setter should change it, because that setter also
        /// recolours the button.
        /// </summary>
        bool _isByPass = false;

        /// <summary>
        /// 是否显示旁通按钮
        /// </summary>
        bool _buttonVisible = true;

        /// <summary>
        /// True while this control is the selected one among its siblings; OnPaint draws the title
        /// in the active colour when set.
        /// </summary>
        bool _activity = false;

        /// <summary>
        /// 文本字体
        /// </summary>
        Font _textFont = new Font("Arial", 10.5f, FontStyle.Bold);

        /// <summary>
        /// Stored by the TickStyle property; it is forwarded to tBar only when the bar is not
        /// drawing a tracker image.
        /// </summary>
        TickStyle _tickStyle = TickStyle.None;
        Color _tickColor = Color.Black;

        /// <summary>
        /// 指定刻度样式（精确刻度或标准刻度）
        /// </summary>
        public enum TickMode
        {
            /// <summary>
            /// 标准刻度
            /// </summary>
            Standard,

            /// <summary>
            /// 精确刻度
            /// </summary>
            Precision
        }
        /// <summary>
        /// Only stored and invalidated by TickType; the shown drawing code does not branch on it.
        /// </summary>
        TickMode _tickType = TickMode.Standard;

        /// <summary>
        /// 多少个间隔画一刻度
        /// </summary>
        int _tickStep = 1;



        /// <summary>
        /// 标题样式
        /// </summary>
        public enum TitleMode
        {
            /// <summary>
            /// 线条
            /// </summary>
            Line,

            /// <summary>
            /// 填充色
            /// </summary>
            Box
        }

        #region 距离参数变量

        /// <summary>
        /// Vertical space reserved for the painted title; Initi places lbl_Thrd at this offset when
        /// the title is visible.
        /// </summary>
        int txtHeight = 30;        //文本标题的高度

        /// <summary>
        /// Small gap used by Initi between the title, label, input and bar, and inside each flpnl
        /// row.
        /// </summary>
        int minOffsety = 3;        //垂直最小偏移值

        /// <summary>
        /// Larger gap used by Initi under each flpnl row, under the button, and between the bar and
        /// the panel.
        /// </summary>
        int maxOffsety = 5;        //垂直最大偏移值

        #endregion //距离参数变量

        /// <summary>
        /// Builds the children, then overrides the designer's unit, decimal places and step for
        /// each input before wiring events and running a first layout pass.
        /// </summary>
        public MyDrcControl()
        {
            // Must run first: every field used below is created here, and the Size assignment
            // inside it already triggers OnSizeChanged and therefore Initi.
            InitializeComponent();

            //设定控件的单位
            txt_Thrd.Unit = "dB";
            // Places 0 means whole dB: the bar handlers format with "0." and so round the
            // threshold to whole numbers.
            txt_Thrd.Places = 0;
            txt_Thrd.Increment = 1;
            // Attack, hold and release are shown in ms with whole steps, replacing the designer's
            // dB unit and two decimal places.
            txt_Attack.Unit = "ms";
            txt_Attack.Places = 0;
            txt_Attack.Increment = 1;
            txt_Hold.Unit = "ms";
            txt_Hold.Places = 0;
            txt_Hold.Increment = 1;
            txt_Knee.Unit = "";
            txt_Knee.Places = 0;
            txt_Knee.Increment = 1;
            // Ratio and knee carry no unit; ratio alone keeps one decimal place with a 0.1 step,
            // e.g. 2.5.
            txt_Ratio.Unit = "";
            txt_Ratio.Places = 1;
            txt_Ratio.Increment = 0.1f;
            txt_Release.Unit = "ms";
            txt_Release.Places = 0;
            txt_Release.Increment = 1;

            //控件注册事件
            tBar.Scroll += new EventHandler(tBar_Scroll);
            // The bar's mouse events are re-raised as BarMouseUp and BarMouseMove after _logo is
            // set to Thrd.
            tBar.MouseUp += new MouseEventHandler(tBar_MouseUp);
            tBar.MouseMove += new MouseEventHandler(tBar_MouseMove);
            tBar.MouseWheel += new MouseEventHandler(tBar_MouseWheel);
            // Typing into the threshold input moves the bar through txt_Thrd_ValueChanged.
            txt_Thrd.ValueChanged += new EventHandler(txt_Thrd_ValueChanged);
            txt_Thrd.UpDownClick += new EventHandler(txt_Thrd_Click);
            txt_Thrd.KeyPress += new KeyPressEventHandler(txt_Thrd_KeyPress);
            // Each input's up/down click is routed to a handler that sets its own DrcLogo member
            // and then raises UpDowClick.
            txt_Ratio.UpDownClick +=new EventHandler(txt_Ratio_Click);
            txt_Hold.UpDownClick +=new EventHandler(txt_Hold_Click);
            txt_Attack.UpDownClick +=new EventHandler(txt_Attack_Click);
            txt_Release.UpDownClick +=new EventHandler(txt_Release_Click);
            txt_Knee.UpDownClick +=new EventHandler(txt_Knee_Click);
            // Each value change sets the matching DrcLogo member and then raises this control's
            // ValueChanged.
            txt_Ratio.ValueChanged += new EventHandler(txt_Ratio_ValueChanged);
            txt_Hold.ValueChanged += new EventHandler(txt_Hold_ValueChanged);
            txt_Attack.ValueChanged += new EventHandler(txt_Attack_ValueChanged);
            txt_Release.ValueChanged += new EventHandler(txt_Release_ValueChanged);
            txt_Knee.ValueChanged += new EventHandler(txt_Knee_ValueChanged);
            // Key presses from every input are re-raised as this control's KeyPress, with Logo
            // telling which input they came from.
            txt_Ratio.KeyPress += new KeyPressEventHandler(txt_Ratio_KeyPress);
            txt_Hold.KeyPress += new KeyPressEventHandler(txt_Hold_KeyPress);
            txt_Attack.KeyPress += new KeyPressEventHandler(txt_Attack_KeyPress);
            txt_Release.KeyPress += new KeyPressEventHandler(txt_Release_KeyPress);
            txt_Knee.KeyPress += new KeyPressEventHandler(txt_Knee_KeyPress);
            btn_ByPass.Click += new EventHandler(btn_ByPass_Click);
            // The button lives inside flpnl rather than directly in this.Controls, so the loop
            // below would not reach it; it needs its own subscription.
            btn_ByPass.MouseDown += new MouseEventHandler(c_MouseDown);
            // Covers only direct children (tBar, pLeft, flpnl, lbl_Thrd, txt_Thrd); a click on any
            // of them activates this control through OnMouseDown.
            foreach (Control c in this.Controls)
            {
                c.MouseDown += new MouseEventHandler(c_MouseDown);
            }

            // The scale is drawn on every repaint of pLeft, so properties that change the ticks
            // only need to invalidate it.
            pLeft.Paint += new PaintEventHandler(pLeft_Paint);

            this.Refresh();

            // Runs the layout again now that the constructor's settings are in place.
            Initi();
        }

        /// <summary>
        /// 按钮字体颜色
        /// </summary>
        [Category("附加属性"), Description("按钮的字体颜色"),
        DefaultValue(typeof(Color), "WindowText")]
        public Color ButtonFontColor
        {
            get { return _buttonFontColor; }
            set
            {
                // The same colour is applied to the button and all labels, so labels cannot be
                // coloured separately through this property.
                _buttonFontColor = value;
                btn_ByPass.ForeColor = _buttonFontColor;
                lbl_Attack.ForeColor = _buttonFontColor;
                lbl_Hold.ForeColor = _buttonFontColor;
                lbl_Knee.ForeColor = _buttonFontColor;
                lbl_Ratio.ForeColor = _buttonFontColor;
                lbl_Release.ForeColor = _buttonFontColor;
                lbl_Thrd.ForeColor = _buttonFontColor;
            }
        }

        /// <summary>
        /// 按钮字体
        /// </summary>
        [Category("附加属性"), Description("按钮的字体"),
        DefaultValue(typeof(Color), "WindowText")]
        public System.Drawing.Font ButtonFont
        {
            get { return _buttonFont; }
            set
            {
                // The same Font instance is shared by the button and all labels.
                _buttonFont = value;
                btn_ByPass.Font = _buttonFont;
                lbl_Attack.Font = _buttonFont;
                lbl_Hold.Font = _buttonFont;
                lbl_Knee.Font = _buttonFont;
                lbl_Ratio.Font = _buttonFont;
                lbl_Release.Font = _buttonFont;
                lbl_Thrd.Font = _buttonFont;
            }
        }

        /// <summary>
        /// 指示拉杆控件按钮是否显示边框样式
        /// </summary>
        [Category("附加属性"), Description("指示拉杆控件按钮是否显示图片样式")]
        public bool ShowBtnBorder
        {
            get { return _showBtnBorder; }
            set
            {
                _showBtnBorder = value;
                btn_ByPass.ShowBorder = _showBtnBorder;
            }
        }

        /// <summary>
        /// 标题样式
        /// </summary>
        [Category("附加属性"), Description("标题样式")]
        [DefaultValue(typeof(TitleMode), "Box")]
        public TitleMode TitleType
        {
            get { return _titleType; }
            set
            {
                _titleType = value;
                Invalidate();
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("附加属性"), Description("文本")]
        public override string Text
        {
            set { base.Text = value; }
            get { return base.Text; }
        }

        /// <summary>
        /// 标题框颜色
        /// </summary>
        [Category("附加属性"), Description("标题框颜色"),
        DefaultValue(typeof(Color), "LightSkyBlue")]
        public Color TitleBoxColor
        {
            get { return _titleBoxColor; }
            set
            {
                _titleBoxColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 指示是否显示电平拉杆输入框
        /// </summary>
        [Category("附加属性"), DefaultValue(true), Description("指示是否显示电平拉杆输入框")]
        public bool ShowtBar
        {
            get { return _showtBar; }
            set
            {
                // The height arithmetic below must run only on a real change, or repeated
                // assignments would keep growing or shrinking the control.
                if (_showtBar != value)
                {
                    _showtBar = value;

                    if (_showtBar)
                    {
                        // Showing the bar first gives it a fixed 176 pixels and grows the control
                        // by that much; Initi then recomputes the bar's real height from the space
                        // left.
                        tBar.Height = 176;
                        Height += tBar.Height;
                    }
                    else
                    {
                        // Hiding shrinks the control by the bar height plus the 5-pixel gap that
                        // sits between the bar and flpnl.
                        Height -= tBar.Height + 5;
                    }

                    // Changing Height above already triggers OnSizeChanged and Initi; this call
                    // makes sure visibility is updated too.
                    Initi();
                }
            }
        }

        /// <summary>
        /// 指示是否显示压缩比输入框
        /// </summary>
        [Category("附加属性"), DefaultValue(true), Description("指示是否显示压缩比(Ratio)输入框")]
        public bool ShowRatio
        {
            get { return _showRatio; }
            set
            {
                // Like the other Show flags, this only stores the value and relies on Initi to set
                // visibility and add or drop the row's height in flpnl.
                if (_showRatio != value)
                {
                    _showRatio = value;

                    Initi();
                }
            }
        }

        /// <summary>
        /// 指示是否显示保存时间输入框
        /// </summary>
        [Category("附加属性"), DefaultValue(true), Description("指示是否显示保存时间(Hold)输入框")]
        public bool ShowHold
        {
            get { return _showHold; }
            set
            {
                if (_showHold != value)
                {
                    _showHold = value;

                    Initi();
                }
            }
        }

        /// <summary>
        /// 指示是否显示释放时间输入框
        /// </summary>
        [Category("附加属性"), DefaultValue(true), Description("指示是否显示释放时间(Release)输入框")]
        public bool ShowRelease
        {
            get { return _showRelease; }
            set
            {
                if (_showRelease != value)
                {
                    _showRelease = value;

                    Initi();
                }
            }
        }

        /// <summary>
        /// 指示是否显示拐点输入框
        /// </summary>
        [Category("附加属性"), DefaultValue(true), Description("指示是否显示拐点(Kee)输入框")]
        public bool ShowKnee
        {
            get { return _showKnee; }
            set
            {
                if (_showKnee != value)
                {
                    _showKnee = value;

                    Initi();
                }
            }
        }

        /// <summary>
        /// 指示是否显示启控时间输入框
        /// </summary>
        [Category("附加属性"), DefaultValue(true), Description("指示是否显示启控时间(Attack)输入框")]
        public bool ShowAttack
        {
            get { return _showAttack; }
            set
            {
                if (_showAttack != value)
                {
                    _showAttack = value;

                    Initi();
                }
            }
        }

        /// <summary>
        /// 指示是否显示标签
        /// </summary>
        [Category("附加属性"), DefaultValue(true), Description("指示是否显示标签")]
        public bool ShowLable
        {
            get { return _showLable; }
            set
            {
                if (_showLable != value)
                {
                    _showLable = value;

                    Initi();
                }
            }
        }

        /// <summary>
        /// 指示是否显示Thrd标签
        /// </summary>
        [Category("附加属性"), DefaultValue(true), Description("指示是否显示Thrd标签")]
        public bool ShowThrdLable
        {
            get { return _showThrdLable; }
            set
            {
                if (_showThrdLable != value)
                {
                    _showThrdLable = value;
                    // Set here as well as in Initi's layout, because Initi only uses the flag to
                    // choose the input's position.
                    this.lbl_Thrd.Visible = _showThrdLable;

                    Initi();
                }
            }
        }

        /// <summary>
        /// 控件边框样式
        /// </summary>
        [Category("附加属性")]
        [Description("控件中的边框样式")]
        public BorderStyle BorderStyle
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 控件标题颜色
        /// </summary>
        [Category("附加属性"), Description("文本颜色"),
        DefaultValue(typeof(Color), "16, 16, 64")]
        public Color TextColor
        {
            get { return _textColor; }
            set
            {
                _textColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 指示是否隐藏标题
        /// </summary>
        [Category("附加属性"), DefaultValue(true), Description("指示是否隐藏标题")]
        public bool TitleVisible
        {
            get { return _titleVisible; }
            set
            {
                // Initi moves lbl_Thrd and everything below it up or down by the title space, and
                // Invalidate paints or clears the title.
                _titleVisible = value;
                Invalidate();
                Initi();
            }
        }

        /// <summary>
        /// 表示该控件的身份标识
        /// </summary>
        [Category("附加属性"), Description("表示该控件的身份标识")]
        public string ControlIndex { get; set; }

        /// <summary>
        /// 通道序号
        /// </summary>
        [Category("附加属性"), Description("通道序号")]
        public int ChannelId
        {
            get { return _channelId; }
            set { _channelId = value; }
        }

        /// <summary>
        /// 通道名称
        /// </summary>
        [Category("附加属性"), Description("通道名称")]
        public string ChannelName
        {
            get { return _channelName; }
            set { _channelName = value; }
        }

        /// <summary>
        /// 模块地址
        /// </summary>
        [Category("附加属性"), Description("模块地址")]
        public int ModAddr
        {
            get { return _modAddr; }
            set { _modAddr = value; }
        }

        /// <summary>
        /// 标线间的位置数
        /// </summary>
        [Category("附加属性"), Description("指示在TrackBar刻度线间的位置数")]
        public int TickFrequency
        {
            get { return _tickFrequency; }
            set
            {
                // The bar counts in hundredths, so a spacing of 3 dB becomes 300 bar units and
                // pLeft draws a major tick and a label every 3 dB.
                _tickFrequency = value;
                tBar.TickFrequency = _tickFrequency * 100;

                pLeft.Invalidate();
            }
        }


        /// <summary>
        /// UpDownText控件的宽度
        /// </summary>
        [Category("附加属性"), Description("UpDownText的宽度")]
        public int UpDownTextWith
        {
            get { return _upDownTextWith; }
            set
            {
                // Applied to all six inputs; Initi then recentres the threshold input and resizes
                // the bypass button to its width minus 2.
                _upDownTextWith = value;
                txt_Attack.Width = _upDownTextWith;
                txt_Hold.Width = _upDownTextWith;
                txt_Knee.Width = _upDownTextWith;
                txt_Ratio.Width = _upDownTextWith;
                txt_Release.Width = _upDownTextWith;
                txt_Thrd.Width = _upDownTextWith;

                Initi();
            }
        }

        /// <summary>
        /// 滑块为响应键盘输入（箭头键）而移动的位置数
        /// </summary>
        [Category("附加属性"), Description("滑块为响应键盘输入（箭头键）而移动的位置数")]
        public int SmallChange
        {
            get { return _smallChange; }
            set
            {
                // One step of arrows, page keys and the mouse wheel; the bar gets it times 100,
                // e.g. 1 dB becomes 100 bar units.
                _smallChange = value;
                tBar.SmallChange = _smallChange * 100;
                // The threshold input's up/down step follows the same value, so both controls move
                // the threshold by the same amount.
                txt_Thrd.Increment = _smallChange;
            }
        }

        /// <summary>
        /// 电平值
        /// </summary>
        [Category("附加属性"), Description("电平值"), DefaultValue(6)]
        public float ThrdValue
        {
            get { return _thrdValue; }
            set
            {
                _thrdValue = value;
                // The text is written before the bar value. A bar value outside tBar's Minimum and
                // Maximum is clamped by the bar.
                txt_Thrd.Text = _thrdValue.ToString();
                tBar.Value = Convert.ToInt32(_thrdValue * 100);
            }
        }

        /// <summary>
        /// 电平值最大值
        /// </summary>
        [Category("附加属性"), Description("电平值最大值")]
        public float ThrdMaxValue
        {
            get { return _thrdMaxValue; }
            set
            {
                // The bar maximum becomes value times 100, e.g. 6 dB becomes 600; Convert.ToInt32
                // rounds any fraction of a hundredth.
                _thrdMaxValue = value;
                tBar.Maximum = Convert.ToInt32(_thrdMaxValue * 100);
                txt_Thrd.MaxValue = _thrdMaxValue;
                // Pulls a current value above the new ceiling down through the ThrdValue setter,
                // which also moves the text and the bar; e.g. with value 6, setting the max to 0
                // leaves the threshold at 0.
                if (ThrdValue > _thrdMaxValue)
                {
                    ThrdValue = _thrdMaxValue;
                }
            }
        }

        /// <summary>
        /// 电平值最小值
        /// </summary>
        [Category("附加属性"), Description("电平值最小值")]
        public float ThrdMinValue
        {
            get { return _thrdMinValue; }
            set
            {
                // Mirror of ThrdMaxValue: -90 dB becomes a bar minimum of -9000, and the input's
                // lower limit follows.
                _thrdMinValue = value;
                tBar.Minimum = Convert.ToInt32(_thrdMinValue * 100);
                txt_Thrd.MinValue = _thrdMinValue;
                // A current value below the new floor is raised to it through ThrdValue, updating
                // text and bar together.
                if (ThrdValue < _thrdMinValue)
                {
                    ThrdValue = _thrdMinValue;
                }
            }
        }

        /// <summary>
        /// 压缩比例
        /// </summary>
        [Category("附加属性"), Description("压缩比例"), DefaultValue(6)]
        public float RatioValue
        {
            get
            {
                // Reads the input's text rather than its Value, so the getter depends on that text
                // being a plain number float.Parse accepts in the current culture; otherwise Parse
                // throws.
                return float.Parse(txt_Ratio.Text);
            }
            set
            {
                // The value is written as text, so any range checking is left to the input.
                txt_Ratio.Text = value.ToString();
            }
        }

        /// <summary>
        /// 压缩比例最大值
        /// </summary>
        [Category("附加属性"), Description("压缩比例最大值")]
        public float RatioMaxValue
        {
            get { return txt_Ratio.MaxValue; }
            set { txt_Ratio.MaxValue = value; }
        }

        /// <summary>
        /// 压缩比例最小值
        /// </summary>
        [Category("附加属性"), Description("压缩比例最小值")]
        public float RatioMinValue
        {
            get { return txt_Ratio.MinValue; }
            set { txt_Ratio.MinValue = value; }
        }

        /// <summary>
        /// 保持时间
        /// </summary>
        [Category("附加属性"), Description("保持时间"), DefaultValue(typeof(uint), "4294967295")]
        public uint HoldValue
        {
            get
            {
                // Convert.ToUInt32 rounds the float to the nearest whole number, ties to even
                // (12.5 gives 12), and throws OverflowException for values below -0.5.
                return Convert.ToUInt32(txt_Hold.Value);
            }
            set
            {
                // Written as text; the designer's 0..2000 limits belong to the input, not to this
                // property.
                txt_Hold.Text = value.ToString();
            }
        }

        /// <summary>
        /// 保持时间最大值
        /// </summary>
        [Category("附加属性"), Description("保持时间最大值")]
        public uint HoldMaxValue
        {
            get { return Convert.ToUInt32(txt_Hold.MaxValue); }
            // The uint converts implicitly to the input's float limit; the getter converts back
            // with the same rounding as HoldValue.
            set { txt_Hold.MaxValue = value; }
        }

        /// <summary>
        /// 保持时间最小值
        /// </summary>
        [Category("附加属性"), Description("保持时间最小值")]
        public uint HoldMinValue
        {
            get { return Convert.ToUInt32(txt_Hold.MinValue); }
            set { txt_Hold.MinValue = value; }
        }

        /// <summary>
        /// 启控时间
        /// </summary>
        [Category("附加属性"), Description("启控时间"), DefaultValue(typeof(uint), "4294967295")]
        public uint AttackValue
        {
            get
            {
                return Convert.ToUInt32(txt_Attack.Value);
            }
            set
            {
                txt_Attack.Text = value.ToString();
            }
        }

        /// <summary>
        /// 启控时间最大值
        /// </summary>
        [Category("附加属性"), Description("启控时间最大值")]
        public uint AttackMaxValue
        {
            get { return Convert.ToUInt32(txt_Attack.MaxValue); }
            set { txt_Attack.MaxValue = value; }
        }

        /// <summary>
        /// 启控时间最小值
        /// </summary>
        [Category("附加属性"), Description("启控时间最小值")]
        public uint AttackMinValue
        {
            get { return Convert.ToUInt32(txt_Attack.MinValue); }
            set { txt_Attack.MinValue = value; }
        }

        /// <summary>
        /// 释放时间
        /// </summary>
        [Category("附加属性"), Description("释放时间"), DefaultValue(typeof(uint), "4294967295")]
        public uint ReleaseValue
        {
            get
            {
                return Convert.ToUInt32(txt_Release.Value);
            }
            set
            {
                txt_Release.Text = value.ToString();
            }
        }

        /// <summary>
        /// 释放时间最大值
        /// </summary>
        [Category("附加属性"), Description("释放时间最大值")]
        public uint ReleaseMaxValue
        {
            get { return Convert.ToUInt32(txt_Release.MaxValue); }
            set { txt_Release.MaxValue = value; }
        }

        /// <summary>
        /// 释放时间最小值
        /// </summary>
        [Category("附加属性"), Description("释放时间最小值")]
        public uint ReleaseMinValue
        {
            get { return Convert.ToUInt32(txt_Release.MinValue); }
            set { txt_Release.MinValue = value; }
        }

        /// <summary>
        /// 拐点
        /// </summary>
        [Category("附加属性"), Description("拐点"), DefaultValue(typeof(uint), "4294967295")]
        public uint KneeValue
        {
            get
            {
                return Convert.ToUInt32(txt_Knee.Value);
            }
            set
            {
                txt_Knee.Text = value.ToString();
            }
        }

        /// <summary>
        /// 拐点最大值
        /// </summary>
        [Category("附加属性"), Description("拐点最大值")]
        public uint KneeMaxValue
        {
            get { return Convert.ToUInt32(txt_Knee.MaxValue); }
            set { txt_Knee.MaxValue = value; }
        }

        /// <summary>
        /// 拐点最小值
        /// </summary>
        [Category("附加属性"), Description("拐点最小值")]
        public uint KneeMinValue
        {
            get { return Convert.ToUInt32(txt_Knee.MinValue); }
            set { txt_Knee.MinValue = value; }
        }

        /// <summary>
        /// 按钮背景色
        /// </summary>
        [Category("附加属性"), Description("反相按钮背景色"),
        DefaultValue(typeof(Color), "200, 200, 200")]
        public Color ButtonColor
        {
            get { return _btnColor; }
            set
            {
                // Applied immediately even while bypass is on, so the red is replaced until
                // IsByPass is next assigned.
                _btnColor = value;
                btn_ByPass.BaseColor = _btnColor;
            }
        }

        /// <summary>
        /// Last field that triggered an event; every handler sets it before raising, and Logo
        /// exposes it read-only.
        /// </summary>
        DrcLogo _logo;

        /// <summary>
        /// 指示是由于哪个值改变而触发相关事件
        /// </summary>
        [Category("附加属性"), Description("指示是由于哪个值改变而触发相关事件")]
        public DrcLogo Logo
        {
            get { return _logo; }
        }

        /// <summary>
        /// 指示当前是否旁通模式
        /// </summary>
        [Category("附加属性"), Description("指示当前是否旁通模式"), DefaultValue(false)]
        public bool IsByPass
        {
            get { return _isByPass; }
            set
            {
                // The flag and the button colour change together: red while bypassed, ButtonColor
                // otherwise. No event is raised from here.
                _isByPass = value;

                if (_isByPass)
                {
                    btn_ByPass.BaseColor = Color.Red;
                }
                else
                {
                    btn_ByPass.BaseColor = _btnColor;
                }
            }
        }

        /// <summary>
        /// 指示是否显示旁通按钮
        /// </summary>
        [Category("附加属性"), Description("指示是否显示旁通按钮"), DefaultValue(true)]
        public bool ButtonVisible
        {
            get { return _buttonVisible; }
            set
            {
                if (_buttonVisible != value)
                {
                    _buttonVisible = value;

                    // Initi also sets the button's visibility from the flag and adds or drops its
                    // height in flpnl.
                    btn_ByPass.Visible = _buttonVisible;
                    Initi();
                }
            }
        }

        /// <summary>
        /// 对于Attack和Release查表方式下的值集合   
        /// </summary>
        [Category("附加属性"), Description("对于Attack和Release查表方式下的值集合")]
        public uint[] FixValues
        {
            // The array is stored and handed back as the same reference; this class itself does
            // not read it.
            get { return _fixValues; }
            set { _fixValues = value; }
        }

        private uint[] _fixValues;

        /// <summary>
        /// 指示控件是否当前的活动控件
        /// </summary>
        [Category("附加属性"), Description("指示控件是否当前的活动控件"), DefaultValue(false)]
        public bool Activity
        {
            get { return _activity; }
            set
            {
                // Repaints only this control, without its children; OnPaint picks the title colour
                // from this flag.
                _activity = value;
                this.Invalidate(false);
            }
        }

        /// <summary>
        /// 文本字体
        /// </summary>
        [Category("附加属性"), Description("文本字体")]
        public Font TextFont
        {
            get { return _textFont; }
            set
            {
                _textFont = value;
                this.Invalidate(false);
            }
        }

        /// <summary>
        /// 指示在TrackBar哪些位置显示刻度
        /// </summary>
        [Category("附加属性"), Description("指示在TrackBar哪些位置显示刻度")]
        public TickStyle TickStyle
        {
            get { return _tickStyle; }
            set
            {
                _tickStyle = value;
                // The designer sets TrackerImage to true, so by default this branch is skipped and
                // the value is only stored before pLeft is repainted.
                if (!tBar.TrackerImage)
                {
                    tBar.TickStyle = value;
                    // Only BottomRight hides the left scale; every other style, None included,
                    // keeps pLeft visible.
                    switch (value)
                    {
                        case TickStyle.Both:
                            pLeft.Visible = true;
                            break;
                        case TickStyle.BottomRight:
                            pLeft.Visible = false;
                            break;
                        case TickStyle.TopLeft:
                            pLeft.Visible = true;
                            break;
                        default:
                            pLeft.Visible = true;
                            break;
                    }
                }

                // Repaints the scale whether or not the bar accepted the new style.
                pLeft.Invalidate();
            }
        }

        /// <summary>
        /// 多少个间隔画一刻度
        /// </summary>
        [Category("附加属性"), Description("指示多少个间隔画一刻度")]
        public int TickStep
        {
            get { return _tickStep; }
            set
            {
                _tickStep = value;
                // Small tick spacing in bar units; with majors every 600, a step of 2 gives 200
                // and so two small ticks between majors. A step of 0 makes DrawTickLine's integer
                // division throw while painting.
                tBar.SmallTickFrequency = _tickStep * 100;

                pLeft.Invalidate();
            }
        }

        /// <summary>
        /// 指示刻度样式
        /// </summary>
        [Category("附加属性"), Description("刻度样式"),
        DefaultValue(typeof(TickMode), "Standard")]
        public TickMode TickType
        {
            get { return _tickType; }
            set
            {
                _tickType = value;
                pLeft.Invalidate();
            }
        }

        /// <summary>
        /// 是否显示按钮图片
        /// </summary>
        [Category("附加属性"), Description("箭头如何显示")]
        public bool ButttonImage
        {
            // Both this property and TickStyle read the bar's TrackerImage flag, so changing it
            // alters whether later TickStyle assignments reach the bar.
            get { return tBar.TrackerImage; }
            set { tBar.TrackerImage = value; }
        }

        /// <summary>
        /// 拉杆轴的颜色
        /// </summary>
        [Category("附加属性"), Description("拉杆轴颜色")]
        public Color TrackBarBackColor
        {
            get { return tBar.TrackerColor; }
            set { tBar.TrackerColor = value; }
        }

        /// <summary>
        /// 拉杆经过的轴的颜色
        /// </summary>
        [Category("附加属性"), Description("拉杆经过的轴颜色")]
        public Color TrackBarColor
        {
            get { return tBar.TrackBarColor; }
            set { tBar.TrackBarColor = value; }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Initi()
        {
            // The button is kept two pixels narrower than the threshold input; with the designer's
            // 69-pixel input it becomes 67.
            btn_ByPass.Width = txt_Thrd.Width - 2;

            //阀值标签和文本框的位置
            if (_titleVisible)
            {
                // A visible title takes the top 30 pixels, so the threshold label starts below it;
                // otherwise only the small 3-pixel offset is left.
                lbl_Thrd.Top = txtHeight;
            }
            else
            {
                lbl_Thrd.Top = minOffsety;
            }
            // With the label shown, the input sits 3 pixels under its bottom; e.g. top 30 plus a
            // 12-pixel label gives an input top of 45.
            if (_showThrdLable)
            {
                // Centred horizontally: in the designer's 91-pixel width a 69-pixel input gets
                // left (91 - 69) / 2 = 11.
                txt_Thrd.Location = new Point((Width - txt_Thrd.Width) / 2, lbl_Thrd.Bottom + minOffsety);
            }
            else
            {
                // Without the label, the input takes the label's place, 3 pixels under its top.
                txt_Thrd.Location = new Point((Width - txt_Thrd.Width) / 2, lbl_Thrd.Top + minOffsety);
            }
            // The label is aligned to the input's left edge after the input has been placed, so
            // this assignment must come after the lines above.
            lbl_Thrd.Left = txt_Thrd.Left;

            // Running total of flpnl's height, built from the visible rows and used below to size
            // and place both the panel and the bar.
            int panelHeight = 0;

            //拉杆
            if (_showtBar)
            {
                tBar.Visible = true;
            }
            else
            {
                tBar.Visible = false;
            }

            // The bar is placed 3 pixels under the input whether or not it is visible; e.g. an
            // input top of 45 and height 24 give a bar top of 72.
            tBar.Location = new Point((Width - tBar.Width) / 2, txt_Thrd.Bottom + minOffsety);

            //压缩比
            if (!_showRatio)
            {
                // A hidden ratio row still reserves 5 pixels, whereas the other hidden rows add
                // nothing.
                lbl_Ratio.Visible = false;
                txt_Ratio.Visible = false;
                panelHeight += 5;
            }
            else
            {
                // With a label, a row costs label + input + 5 + 2 * 3; with the designer's 14- and
                // 24-pixel heights that is 49 pixels.
                lbl_Ratio.Visible = _showLable;
                txt_Ratio.Visible = true;
                if (_showLable)
                {
                    panelHeight += lbl_Ratio.Height + txt_Ratio.Height + maxOffsety + minOffsety * 2;
                }
                else
                {
                    // Without a label only the input and a 5 + 3 gap count: 24 + 8 = 32 pixels.
                    panelHeight += txt_Ratio.Height + maxOffsety + minOffsety;
                }
            }

            //保存时间
            if (!_showHold)
            {
                lbl_Hold.Visible = false;
                txt_Hold.Visible = false;
            }
            else
            {
                lbl_Hold.Visible = _showLable;
                txt_Hold.Visible = true;
                if (_showLable)
                {
                    panelHeight += lbl_Hold.Height + txt_Hold.Height + maxOffsety + minOffsety * 2;
                }
                else
                {
                    panelHeight += txt_Hold.Height + maxOffsety + minOffsety;
                }
            }

            //启控时间
            if (!_showAttack)
            {
                lbl_Attack.Visible = false;
                txt_Attack.Visible = false;
            }
            else
            {
                lbl_Attack.Visible = _showLable;
                txt_Attack.Visible = true;
                if (_showLable)
                {
                    panelHeight += lbl_Attack.Height + txt_Attack.Height + maxOffsety + minOffsety * 2;
                }
                else
                {
                    panelHeight += txt_Attack.Height + maxOffsety + minOffsety;
                }
            }

            //释放时间
            if (!_showRelease)
            {
                lbl_Release.Visible = false;
                txt_Release.Visible = false;
            }
            else
            {
                lbl_Release.Visible = _showLable;
                txt_Release.Visible = true;
                if (_showLable)
                {
                    panelHeight += lbl_Release.Height + txt_Release.Height + maxOffsety + minOffsety * 2;
                }
                else
                {
                    panelHeight += txt_Release.Height + maxOffsety + minOffsety;
                }
            }

            //拐点
            if (!_showKnee)
            {
                lbl_Knee.Visible = false;
                txt_Knee.Visible = false;
            }
            else
            {
                lbl_Knee.Visible = _showLable;
                txt_Knee.Visible = true;
                if (_showLable)
                {
                    panelHeight += lbl_Knee.Height + txt_Knee.Height + maxOffsety + minOffsety * 2;
                }
                else
                {
                    panelHeight += txt_Knee.Height + maxOffsety + minOffsety;
                }
            }

            //旁通
            if (!_buttonVisible)
            {
                // The panel gets no extra height for a hidden button; a visible one adds its
                // height plus 5.
                btn_ByPass.Visible = false;
            }
            else
            {
                // With all five rows labelled and the 23-pixel button, the total is 5 * 49 + 28 =
                // 273 pixels.
                btn_ByPass.Visible = true;
                panelHeight += btn_ByPass.Height + maxOffsety;
            }
            // The panel height must be set before the bar height below, which subtracts it.
            flpnl.Height = panelHeight;
            // The bar takes all space between its top and the panel less 5 pixels; with height
            // 491, top 72 and panel 273 this is 491 - 72 - 273 - 5 = 141. Nothing here keeps the
            // result positive on a short control.
            tBar.Height = Height - tBar.Top - flpnl.Height - maxOffsety;
            // The panel is pinned one pixel above the bottom edge, e.g. 491 - 273 - 1 = 217.
            flpnl.Top = Height - flpnl.Height - 1;
            flpnl.Left = (Width - flpnl.Width) / 2;

            // pLeft fills the left half of the space beside a 20-pixel band for the bar, after two
            // 2-pixel borders and 4 more pixels: (91 - 20 - 4 - 4) / 2 = 31 for width 91.
            int borderwidth = 2;
            //tBar左边的标尺
            pLeft.Width = (Width - 20 - borderwidth * 2 - 4) / 2;
            // The scale spans exactly the bar's vertical extent so that tick positions line up
            // with bar values.
            pLeft.Height = tBar.Height;
            pLeft.Left = borderwidth;
            pLeft.Top = tBar.Top;
        }

        #region 接口IText实现

        /// <summary>
        /// 获取控件中各个标签的列表数据
        /// </summary>
        /// <returns></returns>
        public string GetLableText()
        {
            // Builds "name|text" pairs joined by ';' in a fixed order, with no ';' after the last
            // pair; SetLableText accepts this format.
            string text = "";

            text += lbl_Attack.Name + "|" + lbl_Attack.Text + ";";

            text += lbl_Hold.Name + "|" + lbl_Hold.Text + ";";

            text += lbl_Knee.Name + "|" + lbl_Knee.Text + ";";

            text += lbl_Ratio.Name + "|" + lbl_Ratio.Text + ";";

            text += lbl_Release.Name + "|" + lbl_Release.Text + ";";

            text += lbl_Thrd.Name + "|" + lbl_Thrd.Text + ";";

            // The bypass button's caption is included so SetLableText can rename it along with the
            // labels.
            text += btn_ByPass.Name + "|" + btn_ByPass.Text;

            return text;
        }

        /// <summary>
        /// 根据标签名称设置控件文本
        /// </summary>
        /// <param name="NameAndTexts">名称和文本用|隔开然后以分号(;)分割</param>
        public void SetLableText(string NameAndTexts)
        {
            // Any exception while parsing or assigning is swallowed, so bad input leaves earlier
            // pairs applied and the rest ignored.
            try
            {
                // Null or empty input changes nothing.
                if (string.IsNullOrEmpty(NameAndTexts))
                    return;

                // A text containing ';' or '|' is cut at that character, because both serve as
                // separators here.
                string[] pairs = NameAndTexts.Split(';');
                string[] pair = null;

                foreach (string entry in pairs)
                {
                    pair = entry.Split('|');
                    // Entries without a '|' are skipped, including the empty one a trailing ';'
                    // produces; parts after the second are ignored.
                    if (pair.Length < 2)
                    {
                        continue;
                    }

                    // The search is recursive, so labels and the button nested in flpnl are found
                    // as well as the top-level threshold label.
                    Control[] c = this.Controls.Find(pair[0], true);

                    // Unknown names are skipped; with duplicate names only the first match is
                    // renamed.
                    if (c.Length == 0)
                        continue;

                    Control control = c[0];

                    if (control == null)
                        continue;

                    control.Text = pair[1];
                }
            }
            catch
            { }
        }

        #endregion

        #region 事件

        #region 值发生改变事件

        /// <summary>
        /// 控件的Value值改变时触发
        /// </summary>
        [Category("附加属性"), Description("控件的Value值改变时触发")]
        public event EventHandler ValueChanged;

        /// <summary>
        /// 拉杆滚动条滑动时触发
        /// </summary>
        /// <param name="sender">相应对象</param>
        /// <param name="e">EventArgs对象</param>
        private void tBar_Scroll(object sender, EventArgs e)
        {
            // Runs when the user drags the bar: it converts the bar position to dB, shows it in
            // the input, and raises ValueChanged only when the rounded value moved.
            string format = "0.".PadRight(txt_Thrd.Places + 2, '0');

            // The format string has Places + 2 characters, "0." padded with zeros, so Places = 0
            // gives "0." and Places = 2 gives "0.00". The bar value is rounded to the input's
            // places, e.g. a bar value of -270 gives -3 with Places = 0.
            _thrdValue = float.Parse((tBar.Value / 100.0f).ToString(format));

            // The previous value is truncated to an integer before the comparison below, so with
            // the constructor's Places of 0 the event fires only when the whole-dB value changes.
            int pre = (int)txt_Thrd.Value;
            txt_Thrd.Text = _thrdValue.ToString();

            // Dragging within the same rounded value raises nothing; the bar itself is not moved
            // here, since it already holds the dragged position.
            if (pre != _thrdValue && ValueChanged != null)
            {
                // Logo is set only when the event actually fires.
                _logo = DrcLogo.Thrd;

                ValueChanged(this, e);
            }
        }

        #endregion

        #region 按钮被点击事件
        /// <summary>
        /// 点击文本框右边的上下按钮时触发
        /// </summary>
        [Category("附加属性"), Description("点击文本框右边的上下按钮时触发")]
        public event EventHandler UpDowClick;

        /// <summary>
        /// All six up/down-click handlers share one event and differ only in the DrcLogo member
        /// they record first, so listeners must read Logo to tell them apart.
        /// </summary>
        private void txt_Thrd_Click(object sender, EventArgs e)
        {
            _logo = DrcLogo.Thrd;

            if (UpDowClick != null)
                UpDowClick(this, e);
        }

        private void txt_Ratio_Click(object sender, EventArgs e)
        {
            _logo = DrcLogo.Ratio;

            if (UpDowClick != null)
                UpDowClick(this, e);
        }

        private void txt_Hold_Click(object sender, EventArgs e)
        {
            _logo = DrcLogo.Hold;

            if (UpDowClick != null)
                UpDowClick(this, e);
        }

        private void txt_Attack_Click(object sender, EventArgs e)
        {
            _logo = DrcLogo.Attack;

            if (UpDowClick != null)
                UpDowClick(this, e);

        }

        private void txt_Release_Click(object sender, EventArgs e)
        {
            _logo = DrcLogo.Release;

            if (UpDowClick != null)
                UpDowClick(this, e);
        }

        private void txt_Knee_Click(object sender, EventArgs e)
        {
            _logo = DrcLogo.Knee;

            if (UpDowClick != null)
                UpDowClick(this, e);
        }
        #endregion

        #region 文本框值改变事件响应

        /// <summary>
        /// Typing or stepping in the threshold input copies the value into _thrdValue and moves the
        /// bar to value times 100, e.g. -12 dB to -1200.
        /// </summary>
        private void txt_Thrd_ValueChanged(object sender, EventArgs e)
        {
            _logo = DrcLogo.Thrd;

            _thrdValue = txt_Thrd.Value;

            // Convert.ToInt32 rounds to the nearest hundredth of a dB before the bar takes the
            // value.
            tBar.Value = Convert.ToInt32(_thrdValue * 100);

            //添加了以下代码以配合测试界面    26/7/2013
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        /// <summary>
        /// The remaining value handlers only record their DrcLogo member and re-raise; these inputs
        /// have no second control to keep in step.
        /// </summary>
        private void txt_Ratio_ValueChanged(object sender, EventArgs e)
        {
            _logo = DrcLogo.Ratio;

            //添加了以下代码以配合测试界面    26/7/2013
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        private void txt_Hold_ValueChanged(object sender, EventArgs e)
        {
            _logo = DrcLogo.Hold;
            //添加了以下代码以配合测试界面    26/7/2013
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        private void txt_Attack_ValueChanged(object sender, EventArgs e)
        {
            _logo = DrcLogo.Attack;
            //添加了以下代码以配合测试界面    26/7/2013
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        private void txt_Release_ValueChanged(object sender, EventArgs e)
        {
            _logo = DrcLogo.Release;
            //添加了以下代码以配合测试界面    26/7/2013
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        private void txt_Knee_ValueChanged(object sender, EventArgs e)
        {
            _logo = DrcLogo.Knee;
            //添加了以下代码以配合测试界面    26/7/2013
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        /// <summary>
        /// Records the source field and then raises this control's own KeyPress with the same
        /// arguments, so setting Handled in a subscriber reaches the child's event arguments.
        /// </summary>
        private void txt_Thrd_KeyPress(object sender, KeyPressEventArgs e)
        {
            _logo = DrcLogo.Thrd;

            base.OnKeyPress(e);
        }

        private void txt_Ratio_KeyPress(object sender, KeyPressEventArgs e)
        {
            _logo = DrcLogo.Ratio;

            base.OnKeyPress(e);
        }

        private void txt_Hold_KeyPress(object sender, KeyPressEventArgs e)
        {
            _logo = DrcLogo.Hold;

            base.OnKeyPress(e);
        }

        private void txt_Attack_KeyPress(object sender, KeyPressEventArgs e)
        {
            _logo = DrcLogo.Attack;

            base.OnKeyPress(e);
        }

        private void txt_Release_KeyPress(object sender, KeyPressEventArgs e)
        {
            _logo = DrcLogo.Release;

            base.OnKeyPress(e);
        }

        private void txt_Knee_KeyPress(object sender, KeyPressEventArgs e)
        {
            _logo = DrcLogo.Knee;

            base.OnKeyPress(e);
        }

        #endregion

        #region ByPass按钮被点击事件

        /// <summary>
        /// ByPass按钮事件
        /// </summary>
        [Category("附加属性"), Description("ByPass按钮事件")]
        public event EventHandler ByPassButtonClick;

        //ByPass按钮被点击事件
        private void btn_ByPass_Click(object sender, EventArgs e)
        {
            // Goes through the IsByPass setter so the button colour flips with the flag before
            // ByPassButtonClick is raised.
            if (IsByPass)
            {
                IsByPass = false;
            }
            else
            {
                IsByPass = true;
            }

            if (ByPassButtonClick != null)
            {
                ByPassButtonClick(this, e);
            }
        }

        /// <summary>
        /// Clicks on children are forwarded to this control's OnMouseDown; the coordinates stay
        /// relative to the child that was clicked.
        /// </summary>
        private void c_MouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(e);
        }

        #endregion

        #region TrackBar的鼠标相关事件

        /// <summary>
        /// 点击TrackBar上的画片松开鼠标时触发
        /// </summary>
        [Category("附加属性"), Description("点击TrackBar上的画片松开鼠标时触发")]
        public event MouseEventHandler BarMouseUp;

        /// <summary>
        /// Listeners receive this control as sender but the bar's own mouse coordinates.
        /// </summary>
        private void tBar_MouseUp(object sender, MouseEventArgs e)
        {
            _logo = DrcLogo.Thrd;

            if (BarMouseUp != null)
                BarMouseUp(this, e);
        }

        /// <summary>
        /// 在TrackBar的滑片上滑动鼠标时触发
        /// </summary>
        [Category("附加属性"), Description("在TrackBar的滑片上滑动鼠标时触发")]
        public event MouseEventHandler BarMouseMove;

        /// <summary>
        /// Raised on every mouse move over the bar, not only while dragging, and Logo is reset to
        /// Thrd each time.
        /// </summary>
        private void tBar_MouseMove(object sender, MouseEventArgs e)
        {
            _logo = DrcLogo.Thrd;

            if (BarMouseMove != null)
                BarMouseMove(this, e);
        }

        #endregion

        /// <summary>
        /// 滚动鼠标滚轮时触发
        /// </summary>
        /// <param name="sender">相应对象</param>
        /// <param name="e">MouseEventArgs对象</param>
        private void tBar_MouseWheel(object sender, MouseEventArgs e)
        {
            // One wheel notch, in either direction, moves the bar by one SmallChange, clamped to
            // the bar range; e.g. at -1200 with SmallChange 100, scrolling up gives -1100, i.e.
            // -11 dB.
            int barValue = tBar.Value;

            // 判断鼠标滚轮的滚动方向
            if (e.Delta > 0)
            {
                // 当前滚动条的值加上SmallChange，来达到滚动条的移动效果。
                barValue += tBar.SmallChange;

                // 判断避免索引值超出滚动条的界限值最大限度
                if (barValue > tBar.Maximum) barValue = tBar.Maximum;
            }
            else
            {
                // 当前滚动条的值减去SmallChange，来达到滚动条的移动效果。
                barValue -= tBar.SmallChange;

                // 判断避免索引值超出滚动条的界限值最小限度
                if (barValue < tBar.Minimum) barValue = tBar.Minimum;
            }
            // 变更数值赋值滚动条。
            tBar.Value = barValue;

            string format = "0.".PadRight(txt_Thrd.Places + 2, '0');

            // The bar works in hundredths of a dB, so dividing by 100 gives dB, and the format
            // rounds to Places decimals. For example, -1270 gives -13 with Places = 0.
            float thrdValue = float.Parse((tBar.Value / 100.0f).ToString(format));

            // Read before ThrdValue is assigned so the event below can tell whether the value
            // really moved.
            float pre = txt_Thrd.Value;

            // The setter updates _thrdValue, the input text and the bar together, so the bar ends
            // at the rounded value rather than the raw one.
            ThrdValue = thrdValue;

            // Hitting a range end leaves the value unchanged, and no event is raised then.
            if (pre != thrdValue && ValueChanged != null)
            {
                _logo = DrcLogo.Thrd;

                ValueChanged(this, e);
            }
        }

        #endregion

        #region 重写方法

        /// <summary>
        /// (虚方法)处理命令键
        /// </summary>
        /// <param name="msg"> 要处理的 Windows Message></param>
        /// <param name="keyData">按键枚举对象</param>
        /// <returns>通知进程是否处理该键</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Arrow and page keys handled here never reach the base; other key-down messages go to
            // the base, and for any other message type the method returns true without calling the
            // base.
            bool bResult = true;

            // Steps start from the input's current value and are clamped to the threshold limits
            // before being written back.
            float value = txt_Thrd.Value;

            // 当前消息为Wm_Keydown Or Wm_SysKeydown
            if (msg.Msg == (int)WMessages.WM_KEYDOWN || msg.Msg == (int)WMessages.WM_SYSKEYDOWN)
            {
                // 处理按键 Left,Down,Up,Next(page down),Prior(page up) 等按键和相应各数值
                switch (keyData)
                {
                    // keyData includes modifiers, so Shift+Down does not match here and goes to
                    // the base instead.
                    case Keys.Left:
                    case Keys.Down:
                        // e.g. from -10 dB with SmallChange 1, Left or Down gives -11; at -90 the
                        // value stays -90.
                        value -= _smallChange;
                        if (value < _thrdMinValue)
                        {
                            value = _thrdMinValue;
                        }

                        // ThrdValue updates the text and the bar; ValueChanged is raised below
                        // even when clamping left the value as it was, and Logo is not changed
                        // here.
                        ThrdValue = value;

                        if (ValueChanged != null)
                        {
                            ValueChanged(this, new EventArgs());
                        }

                        break;

                    // Up steps by the same amount in the other direction, clamped to the maximum,
                    // e.g. 5 dB to the 6 dB ceiling.
                    case Keys.Up:
                        value += _smallChange;
                        if (value > _thrdMaxValue)
                        {
                            value = _thrdMaxValue;
                        }

                        ThrdValue = value;

                        if (ValueChanged != null)
                        {
                            ValueChanged(this, new EventArgs());
                        }

                        break;

                    // Page Down steps by the same SmallChange as the arrow keys, not by a larger
                    // page.
                    case Keys.Next:
                        value -= _smallChange;
                        if (value < _thrdMinValue)
                        {
                            value = _thrdMinValue;
                        }

                        ThrdValue = value;

                        if (ValueChanged != null)
                        {
                            ValueChanged(this, new EventArgs());
                        }

                        break;

                    // Page Up mirrors Page Down upward, again by one SmallChange.
                    case Keys.Prior:
                        value += _smallChange;
                        if (value > _thrdMaxValue)
                        {
                            value = _thrdMaxValue;
                        }

                        ThrdValue = value;

                        if (ValueChanged != null)
                        {
                            ValueChanged(this, new EventArgs());
                        }

                        break;

                    default:
                        // Only unhandled keys reach the base, which keeps normal handling such as
                        // Tab navigation.
                        bResult = base.ProcessCmdKey(ref msg, keyData);

                        break;
                }

            }

            // 通知进程是否处理该键
            return bResult;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Marks this control active and repaints its title in the active colour before the
            // siblings are switched off.
            _activity = true;
            Invalidate(false);

            // Without a parent the method returns before base.OnMouseDown, so the MouseDown event
            // is not raised in that case.
            if (Parent == null)
                return;

            foreach (Control con in Parent.Controls)
            {
                if (con is MyDrcControl)
                {
                    // Siblings are matched by Name, so another MyDrcControl with the same Name
                    // stays active.
                    if (con.Name == Name)
                    {
                        continue;
                    }

                    MyDrcControl ctr = con as MyDrcControl;
                    // Going through the Activity property makes each sibling repaint its title in
                    // the normal colour.
                    ctr.Activity = false;
                }
            }

            // Raising MouseDown last lets subscribers see the activity state already updated.
            base.OnMouseDown(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // The base runs first so the SizeChanged event fires with the size the caller set.
            base.OnSizeChanged(e);

            // A minimum width of 75 is enforced; this assignment raises OnSizeChanged again, which
            // then lays out at 75.
            if (Width < 75)
                Width = 75;

            // Every resize redoes the whole layout, because bar height, centring and pLeft width
            // all depend on the current size.
            Initi();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The base paints the background first; the title and border are drawn over it.
            base.OnPaint(e);

            Rectangle rect = ClientRectangle;
            Graphics g = e.Graphics;

            //填充标题底色
            if (_titleVisible)
            {
                // The title's measured size drives both its box and its centring below.
                SizeF titleSize = g.MeasureString(Text, _textFont);
                float width = titleSize.Width;

                // Box mode fills a band two pixels in from the edges, five pixels taller than the
                // text.
                Rectangle titleRect = new Rectangle(2, 2, Width - 4, (int)(titleSize.Height + 5));

                if (_titleType == TitleMode.Box)
                {
                    using (SolidBrush brush = new SolidBrush(_titleBoxColor)) g.FillRectangle(brush, titleRect);
                }
                else
                {
                    titleRect.X = (Width - UpDownTextWith) / 2;
                    titleRect.Y = (int)(10 + titleSize.Height);
                    titleRect.Height = 3;
                    titleRect.Width = 70;
                    ControlPaint.DrawBorder3D(e.Graphics, titleRect, Border3DStyle.SunkenInner);
                }

                StringFormat format = new StringFormat(StringFormatFlags.FitBlackBox);
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                //控件标题颜色
                if (!_activity)
                {
                    // The text is centred horizontally at (Width - text width) / 2 and drawn 5
                    // pixels from the top in the normal colour when inactive.
                    using (SolidBrush brush = new SolidBrush(_textColor)) g.DrawString(Text, _textFont, brush, new RectangleF((Width - width) / 2f, 5, width, titleSize.Height), format);
                }
                else
                {
                    // The active colour is used while _activity is set, which OnMouseDown and the
                    // Activity property control.
                    using (SolidBrush brush = new SolidBrush(ControlMess.ActiveTextColor)) g.DrawString(Text, _textFont, brush, new RectangleF((Width - width) / 2f, 5, width, titleSize.Height), format);
                }
                format.Dispose();
            }

            // The border is drawn after the title so it lies on top of any title band;
            // BorderStyle.None draws nothing.
            if (_borderStyle == BorderStyle.Fixed3D)
            {
                ControlPaint.DrawBorder3D(e.Graphics, rect, Border3DStyle.SunkenOuter);
            }
            else if (_borderStyle == BorderStyle.FixedSingle)
            {
                ControlPaint.DrawBorder3D(e.Graphics, rect, Border3DStyle.Flat);
            }
        }

        /// <summary>
        /// 判断是否为标准的刻度值
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private bool Mod(int a, int b)
        {
            // IEEERemainder is 0 exactly when a is a whole multiple of b, e.g. Mod(-8400, 600) is
            // true and Mod(-8450, 600) is false.
            if (Math.IEEERemainder(a, b) == 0)
                return true;

            return false;
        }

        /// <summary>
        /// 绘制左边标刻度线
        /// </summary>
        /// <param name="sender">相应对象</param>
        /// <param name="e">PaintEventArgs对象</param>
        private void pLeft_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // The tick area is the right half-tracker-width strip of pLeft: with a 22-pixel
            // tracker it is 11 pixels wide, ending half a pixel inside the edge.
            RectangleF leftRect = new RectangleF(pLeft.Width - tBar.TrackerSize.Width / 2, 0, tBar.TrackerSize.Width / 2 - .5f, pLeft.Height - .5f);
            // Shrinking top and bottom by half the tracker width (11) makes the end ticks fall
            // where the tracker's centre sits at the bar's minimum and maximum.
            leftRect.Inflate(0f, -tBar.TrackerSize.Width / 2);

            // Small ticks start at pLeft.Width minus the bar's SmallTickWidth, while major ticks
            // run across the strip built above.
            DrawTickLine(g, leftRect, tBar.TickFrequency, tBar.SmallTickFrequency, pLeft.Width - tBar.SmallTickWidth, 0, tBar.Minimum, tBar.Maximum, tBar.TickColor);

            //绘制标刻文本
            RectangleF leftRectText = new RectangleF(pLeft.Width - tBar.TrackerSize.Width - 30, 0, 30, pLeft.Height);
            // The label area is 30 pixels wide and inset the same 11 pixels vertically, so labels
            // line up with the ticks.
            leftRectText.Inflate(0, -tBar.TrackerSize.Width / 2);

            // With a 22-pixel tracker, the label rectangles in DrawTickText end at pLeft.Width -
            // 12, one pixel left of where the major ticks start.
            DrawTickText(g, leftRectText, tBar.TickFrequency, tBar.Minimum, tBar.Maximum, tBar.ForeColor, tBar.Font);
        }

        #region 绘制刻度线

        /// <summary>
        /// 自定义刻度文本
        /// </summary>
        /// <param name="g">绘图上下文对象</param>
        /// <param name="drawRect">绘图范围</param>
        /// <param name="tickFrequency">标线位置之间的增量 (Increment tick marks are placed)</param>
        /// <param name="minimum">范围最小值</param>
        /// <param name="maximum">范围最大值</param>
        /// <param name="foreColor">刻度颜色</param>
        /// <param name="font">刻度字体</param>
        private void DrawTickText(Graphics g, RectangleF drawRect, int tickFrequency, int minimum, int maximum, Color foreColor, Font font)
        {
            // 判断当前范围和当前的值是否相等
            if (maximum == minimum) return;

            #region　算法类　当前的坐标空间范围　/　当前范围中标的值增量　＝　　当前坐标中每增加一个刻度值当前坐标的增量

            // 计算显示的刻度当前各值的Y轴增量 
            float yDrawStep;

            // 当前范围中标的值增量　计算当前标线显示的增量个数　≒　当前坐标中要显示的标线个数

            int position = (maximum - minimum) / tickFrequency;

            // 判断为当前范围值对于标的整倍数时(比如当前范围值 = 13(1+3), 当前增加个数 = 3;13 / 3 = 5.3333,但 int为了只保留整数进行舍照，所以 = 5),则需要在当前值个算式进行减一(5 -1 = 4),这样为了确保当前显示最大标线个数不超出最大值。
            if ((maximum - minimum) % tickFrequency == 0) position--;

            #endregion

            // With the designer range -9000..600 and frequency 600, position is 9600 / 600 = 16,
            // minus 1 for the exact fit, so i runs 0..15 and labels -90, -84 ... 0; the maximum
            // gets its own label below. A tickFrequency of 0 would throw on the division.
            StringFormat format = new StringFormat();
            format.FormatFlags = StringFormatFlags.NoWrap;
            format.LineAlignment = StringAlignment.Center;
            format.Alignment = StringAlignment.Far;
            format.Trimming = StringTrimming.EllipsisCharacter;
            // Labels hold only digits and signs, so the hotkey and ellipsis settings never show.
            format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
            Brush textBrush = new SolidBrush(foreColor);
            string tickText;

            //绘制标刻文本
            yDrawStep = drawRect.Height * tickFrequency / (maximum - minimum);
            // Labels are computed by integer division by TickMultiple, which truncates toward
            // zero, e.g. -8450 / 100 gives -84.
            int txtvalue = 0;
            for (int i = 0; i <= position; i++)
            {
                // e.g. i = 2 gives (-9000 + 1200) / 100 = -78.
                txtvalue = (minimum + tickFrequency * i) / tBar.TickMultiple;
                tickText = txtvalue.ToString();
                // Positive labels get an explicit '+', e.g. "+6"; zero and negative values are
                // shown as they are.
                if (txtvalue > 0)
                    tickText = "+" + tickText;

                SizeF _fontSize = g.MeasureString(tickText, font);


                // Each label is vertically centred on its tick: bottom minus i steps minus half
                // the text height; with the same step as DrawTickLine the two stay aligned.
                RectangleF textRect = new RectangleF(drawRect.Left + drawRect.Width - tBar.TrackerSize.Width + 2, drawRect.Bottom - yDrawStep * i - (_fontSize.Height / 2), drawRect.Width, _fontSize.Height);

                g.DrawString(tickText, font, textBrush, textRect, format);
            }

            //绘制标刻文本最大值
            txtvalue = maximum / tBar.TickMultiple;
            // The top label is always the maximum, e.g. 600 / 100 = 6 shown as "+6", even if it
            // does not fall on a tick step.
            tickText = txtvalue.ToString();
            if (txtvalue > 0)
                tickText = "+" + tickText;

            SizeF fontSize = g.MeasureString(tickText, font);

            // Centred on the top edge, where DrawTickLine draws its last line.
            RectangleF textRectMax = new RectangleF(drawRect.Left + drawRect.Width - tBar.TrackerSize.Width + 2, drawRect.Top - (fontSize.Height / 2), drawRect.Width, fontSize.Height);

            g.DrawString(tickText, font, textBrush, textRectMax, format);

            // Both GDI objects are created per paint and released here.
            format.Dispose();
            textBrush.Dispose();
        }

        /// <summary>
        /// 自定义绘制刻度线
        /// </summary>
        /// <param name="g">绘图上下文对象</param>
        /// <param name="drawRect">绘图范围</param>
        /// <param name="tickFrequency">标线位置之间的增量 (Increment tick marks are placed)</param>
        /// <param name="smallTickFrequency">小标线位置之间的增量 (Increment tick marks are placed)</param>
        /// <param name="smallX">小标线X</param>
        /// <param name="smallY">小标线Y</param>
        /// <param name="minimum">范围最小值</param>
        /// <param name="maximum">范围最大值</param>
        /// <param name="tickColor">标得颜色</param>
        private void DrawTickLine(Graphics g, RectangleF drawRect, int tickFrequency, int smallTickFrequency, float smallX, float smallY, int minimum, int maximum, Color tickColor)
        {
            // 判断当前范围和当前的值是否相等
            if (maximum == minimum) return;

            // With -9000..600 and frequency 600, 16 major lines are drawn at -90..0 dB plus the
            // top line at +6; 600 / 150 gives 4, so three small ticks sit between majors. A
            // smallTickFrequency of 0 throws on that division.
            Pen pen = new Pen(tickColor, 1);

            #region　算法类　当前的坐标空间范围　/　当前范围中标的值增量　＝　　当前坐标中每增加一个刻度值当前坐标的增量

            // 计算显示的刻度当前各值的Y轴增量 

            float yDrawStep, yDrawStepSmall;

            // 当前范围中标的值增量　计算当前标线显示的增量个数　≒　当前坐标中要显示的标线个数

            int position = (maximum - minimum) / tickFrequency;

            // 判断为当前范围值对于标的整倍数时(比如当前范围值 = 13(1+3), 当前增加个数 = 3;13 / 3 = 5.3333,但 int为了只保留整数进行舍照，所以 = 5),则需要在当前值个算式进行减一(5 -1 = 4),这样为了确保当前显示最大标线个数不超出最大值。

            if ((maximum - minimum) % tickFrequency == 0) position--;

            // 计算当前标线显示的增量个数　≒　当前坐标中要显示的小标线个数
            int positionSmall = tickFrequency / smallTickFrequency;

            #endregion

            //绘制标刻
            yDrawStep = drawRect.Height * tickFrequency / (maximum - minimum);

            // A small step is the major step scaled by small/major, e.g. 150 / 600 gives a quarter
            // of a major step.
            yDrawStepSmall = yDrawStep * ((float)smallTickFrequency / tickFrequency);

            // Each major line runs the full strip width, and its small ticks are drawn upward from
            // it.
            for (int i = 0; i <= position; i++)
            {
                float x1 = drawRect.Left;
                // Lines are drawn from the bottom up, so i = 0 is the minimum and sits on the
                // strip's bottom edge.
                float y1 = drawRect.Bottom - yDrawStep * i;

                g.DrawLine(pen, x1, y1, drawRect.Right, y1);

                // Only the ticks strictly between two majors are drawn, so j stops one short of
                // positionSmall.
                for (int j = 1; j <= positionSmall - 1; j++)
                {
                    // Small ticks above the top edge are skipped, which matters for the last,
                    // partial interval below the maximum.
                    if (y1 - yDrawStepSmall * j > drawRect.Top)
                    {
                        // Small ticks are a fixed 8 pixels long, starting at smallX.
                        g.DrawLine(pen, smallX, y1 - yDrawStepSmall * j, smallX + 8, y1 - yDrawStepSmall * j);
                    }
                }
            }

            //绘制最上边的标线
            g.DrawLine(pen, drawRect.Left, drawRect.Top, drawRect.Right, drawRect.Top);
            // The pen is created per paint call and released once all lines are drawn.
            pen.Dispose();
        }

        #endregion //绘制刻度线

        #endregion
    }
}
