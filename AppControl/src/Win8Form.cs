namespace AppControl
{
    /// <summary>
    /// 自绘标题栏和边框的窗体，默认边框10、标题栏30
    /// </summary>
    public class Win8Form : Win8Base
    {
        public Win8Form()
        {
            // Both are set in the constructor, so values assigned after construction win.
            BorderWidth = 10;
            CaptionHeight = 30;
        }
    }
}
