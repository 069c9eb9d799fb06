namespace AppControl
{
    /// <summary>
    /// 带多个子标签的控件实现此接口，用于多语言文本设置
    /// </summary>
    public interface IText
    {
        /// <summary>
        /// 控件文本
        /// </summary>
        string Text { get; set; }

        /// <summary>
        /// 根据标签名称设置控件文本，格式为 name|text;name|text
        /// </summary>
        void SetLableText(string NameAndTexts);
    }
}
