namespace AppControl
{
    /// <summary>
    /// 文本框，右侧可带一个图标按钮（IconClick）
    /// </summary>
    public class MyTextBox : MyBaseTextBox
    {
    }
}
