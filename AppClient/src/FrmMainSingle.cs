/*
 * Main window for a single device: it sets mode to 0 and hides the device tree and network-group
 * menu.
 */
namespace AppClient
{
    /// <summary>
    /// 主窗口（单机版）：同一窗口，只管一台设备，不显示设备树和网络组
    /// </summary>
    public class FrmMainSingle : FrmMain
    {
        public FrmMainSingle()
        {
            mode = 0;
            tv.Visible = false;
            mi_NetGroup.Visible = false;
        }
    }
}
