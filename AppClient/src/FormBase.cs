/*
 * Base form that, on load, passes itself and its assignable context menu to
 * AppCommon.InitilSystemSet, then sets the window icon from main.ico in the startup folder when
 * that file exists.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AppClient
{
    public partial class FormBase : Form
    {
        private System.Windows.Forms.ContextMenuStrip Context;
        public FormBase()
        {
            InitializeComponent();
        }
        public ContextMenuStrip FormContextMenu
        {
            get => Context;
            set => Context = value;
        }
        protected override void OnLoad(EventArgs e)
        {
            AppCommon.InitilSystemSet(this, FormContextMenu);
            // Any failure while reading or decoding the icon is swallowed, so loading continues
            // with the default icon.
            try
            {
                string filename = Application.StartupPath + @"\main.ico";
                if (File.Exists(filename))
                {
                    this.Icon = new Icon(filename);

                }
            }
            catch
            {
            }
            base.OnLoad(e);
        }

      



    }

}
