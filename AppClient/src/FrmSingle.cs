/*
 * Hosts the form given in OpenForm as a borderless child that fills pnl. OpenForm must be set
 * before Load. On closing, CSysMess.IsReadVu is cleared, and the hosted form is closed and
 * disposed unless it is a FrmPeqList.
 */
using System;
using System.Windows.Forms;
using DevOperate;
using AppHelper;
using AppControl;

namespace AppClient
{
    public partial class FrmSingle : Win8Form
    {
        private Form _openForm = null;
        public Form OpenForm
        {
            get { return _openForm; }
            set { _openForm = value; }
        }

        public FrmSingle()
        {
            InitializeComponent();
        }

        private void FrmSingle_Load(object sender, EventArgs e)
        {
            // WinForms refuses to add a top-level form to another control's Controls, so TopLevel
            // must be turned off first.
            OpenForm.TopLevel = false;
            OpenForm.FormBorderStyle = FormBorderStyle.None;
            OpenForm.Dock = DockStyle.Fill;
            pnl.Controls.Add(OpenForm);
            OpenForm.Show();
        }

        private void FrmSingle_FormClosing(object sender, FormClosingEventArgs e)
        {
            CSysMess.IsReadVu = false;
            // A FrmPeqList is neither closed nor disposed here, so it stays alive after this host
            // closes.
            if (!(OpenForm is FrmPeqList))
            {
                OpenForm.Close();
                OpenForm.Dispose();
            }
        }
    }
}
