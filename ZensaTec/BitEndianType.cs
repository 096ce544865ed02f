/*
 * Names four byte and bit order choices, Big, Little and two swap forms, with Little as the
 * default at 0.
 */
namespace ZensaTec
{
	public enum BitEndianType
	{
		/// <summary>
		/// 默认小端位组
		/// </summary>
		Little = 0,
        /// <summary>
        /// 大端位组
        /// </summary>
        Big = 1,
		/// <summary>
		/// 小端位组
		/// </summary>
		LittleSwap = 2,
		/// <summary>
		/// 大端字节小端位组
		/// </summary>
		BigSwap = 3
	}
}
