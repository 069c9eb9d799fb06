/*
 * Borderless progress popup that shows either a progress bar or a text label, chosen by ProStyle.
 * Callers push progress through BarValue. In bar mode the value goes straight to the bar; in label
 * mode it only sets how many trailing dots follow the prompt. A hidden close button can be shown,
 * and its clicks are forwarded through CloseClick.
 */
using AppControl;
using System;
using System.Windows.Forms;

namespace AppClient
{
    public partial class FrmProcess : Form
    {
        public enum Style
        {
            LableText,
            ProcessBar
        }
        string txt = "Please wait";
        public FrmProcess()
        {
            InitializeComponent();
            // The default prompt is replaced by whatever AppCommon.GetText returns for C0057.
            txt = AppCommon.GetText("C0057");
        }
        private Style _proStyle = Style.ProcessBar;
        public Style ProStyle
        {
            get => _proStyle; set
            {
                _proStyle = value;
                if (_proStyle == Style.LableText)
                {
                    pBar.Visible = false;
                    lbl_text.Visible = true;
                }
                else
                {
                    pBar.Visible = true;
                    lbl_text.Visible = false;
                }
            }
        }
        public int Maximum
        {
            get { return pBar.Maximum; }
            set { pBar.Maximum = value; }
        }
        int _barValue = 0;
        public int BarValue
        {
            get => _barValue; set
            {
                // The value is stored in both styles, so the getter returns the last value even
                // while only the label is visible.
                _barValue = value;
                if (_proStyle == Style.ProcessBar)
                {
                    pBar.Value = _barValue;
                }
                else
                {
                    // Modulo 5 cycles the label through zero to four dots; e.g. BarValue 7 gives
                    // count 2, so the prompt is followed by "..".
                    int count = value % 5;
                    lbl_text.Text = txt + "".PadRight(count, '.');
                }
            }
        }
        public bool CloseButtonVisible
        { get=>btn_Close.Visible; set=>btn_Close.Visible=value; }
        public event EventHandler CloseClick;
        private void btn_Close_Click(object sender, EventArgs e)
        {
            if (CloseClick != null)
            {
                CloseClick(this, e);
            }
        }
    }
}
