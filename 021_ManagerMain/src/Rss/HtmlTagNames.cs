namespace Manager.Main.Rss
{
    /// <summary>
    /// Html tag name.
    /// </summary>
    public enum HtmlTagNames
    {
        /// <summary>
        /// Insert a line break.
        /// </summary>
        LineBreak = 0,

        /// <summary>
        /// Color of following text.
        /// </summary>
        Color,

        /// <summary>
        /// Color of following text background.
        /// </summary>
        BackColor,

        /// <summary>
        /// Size of following text.
        /// </summary>
        Size,

        /// <summary>
        /// Bold font.
        /// </summary>
        Bold,

        /// <summary>
        /// Italic text.
        /// </summary>
        Italic,

        /// <summary>
        /// Strike through font.
        /// </summary>
        Strikethrought,

        /// <summary>
        /// Underlined font.
        /// </summary>
        Underline,

        /// <summary>
        /// Image to be shown.
        /// </summary>
        Image,

        /// <summary>
        /// Hyperlink (url) int a caption.
        /// </summary>
        Link,

        /// <summary>
        /// Non breaking space (nbsp) character.
        /// </summary>
        NonBreakingSpaceCharacter,
    }
}
