/*
 * Defines notice window sizes, and notice kinds whose int values are opaque ARGB colours.
 */
namespace ZensaTec
{
    /// <summary>
    /// 提示界面大小显示模式（小，中，大，自动）
    /// </summary>
    public enum FrmTipsSizeMode
    {
        Small = 0,
        Medium = 1,
        Large = 2,
        None = 3
    }

    public enum FrmTipsState
    {

        /// <summary>
        /// unchecked lets these 0xFF-led values, above int.MaxValue, wrap to negative ints.
        /// </summary>
        Default = unchecked((int)0xFF409EFF),
        Success = unchecked((int)0xFF67C23A),
        Info = unchecked((int)0xFF909D99),
        Warning = unchecked((int)0xFFF56C6C),
        Error = unchecked((int)0xFFEF3F87),
    }

}
