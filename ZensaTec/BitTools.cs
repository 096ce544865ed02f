/*
 * Static helpers read, set, clear and flip single bits of integers, find the highest set bit, and
 * build comma-joined labels from set bits. SetChannelState and IsBitToText are built on SetBit,
 * ClearBit and IsBitSet, so alarm flags can be kept one per bit in an int state and later turned
 * into text. Nothing is stored between calls, and each method returns a new value instead of
 * changing its argument.
 */
using System;

namespace ZensaTec
{
    /// <summary>
    /// 位运算实用工具（静态，无状态）
    /// </summary>
    public class BitTools
    {
        /// <summary>
        /// 获取number在 bitPosition位上的值（0 或 1）
        /// * bitPosition 从右向左数，从0开始
        /// * 例：10100 bitPosition=2 值为 1
        /// </summary>
        public static int GetBitValue(int number, int bitPosition)
        {
            // Shifts the wanted bit down to position 0 and masks off the rest; e.g. number 20
            // (10100) with bitPosition 3 gives 20>>3 = 2, and 2&1 = 0. C# uses only the low five
            // bits of an int shift count, so bitPosition 32 reads bit 0.
            return (number >> bitPosition) & 1;
        }

        /// <summary>
        /// 获取number在 bitPosition位上的值（0 或 1） static
        /// * bitPosition 从右向左数，从0开始
        /// * 例：10100 bitPosition=2 值为 1
        /// </summary>
        public static long GetBit(long number, int bitPosition)
        {
            // Works the same as GetBitValue on a long, where the shift count is taken modulo 64.
            return (number >> bitPosition) & 1;
        }

        /// <summary>
        /// 获取最前面的位
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static int GetBitFirst(UInt16 number)
        {
            // Scans from bit 15 downward, so the first hit is the highest set bit; e.g. 0x0012
            // (10010) returns 4, and 0 falls through to -1.
            for (int i = 15; i >= 0; i--)
            {
                if ((number & (1 << i)) != 0)
                {
                    return i;
                }
            }
            return -1; // 如果没有找到任何位，返回-1
        }

        /// <summary>
        /// 获取最前面的位
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static int GetBitFirst(UInt32 number)
        {
            // Zero has no set bit, so it returns -1 without scanning.
            if (number == 0)
            {
                return -1;
            }
            for (int i = 31; i >= 0; i--)
            {
                if ((number & (1 << i)) != 0)
                {
                    return i;
                }
            }
            return -1; // 如果没有找到任何位，返回-1
        }

        /// <summary>
        /// 判断　bitPosition 是否为1
        /// </summary>
        /// <param name="number"></param>
        /// <param name="bitPosition"></param>
        /// <returns></returns>
        public static bool IsBitSet(int number, int bitPosition)
        {
            // Works like GetBitValue but compares with 1, so callers get a bool.
            return ((number >> bitPosition) & 1) == 1;
        }
        /// <summary>
        /// 设置bitPosition位为1
        /// </summary>
        public static int SetBit(int number, int bitPosition)
        {
            return number | (1 << bitPosition);
        }
        /// <summary>
        /// 设置bitPosition位为1
        /// </summary>
        public static long SetBit(long number, int bitPosition)
        {
            return number | (1L << bitPosition);
        }
        /// <summary>
        /// 设置bitPosition位为1
        /// </summary>
        public static byte SetBit(byte number, int bitPosition)
        {
            // The OR is done in int and then cast back. A bitPosition of 8 or more sets a bit that
            // the cast drops, so the byte comes back unchanged.
            return (byte)(number | (1 << bitPosition));
        }

        /// <summary>
        /// 将number 第bitPosition位设置为 0
        /// </summary>
        public static int ClearBit(int number, int bitPosition)
        {
            // ~ inverts the one-bit mask, so every other bit survives the AND; e.g. 7 with
            // bitPosition 1 gives 7 & ~2 = 5.
            return number & ~(1 << bitPosition);
        }

        /// <summary>
        /// 反转第bitPosition位
        /// </summary>
        public static int ToggleBit(int number, int bitPosition)
        {
            // XOR flips only the chosen bit: 5 with bitPosition 0 gives 4, and a second call gives
            // 5 again.
            return number ^ (1 << bitPosition);
        }
       
        /// <summary>
        /// 判断某位是否有数据，并返回文本
        /// </summary>
        /// <param name="number"></param>
        /// <param name="bitPosition"></param>
        /// <returns></returns>
        public static string IsBitToText(int number, int bitPosition, string joinSource, string viewTxt)
        {
            // When the bit is clear, joinSource comes back unchanged. Callers can therefore chain
            // calls over several bit positions and build a list such as "A,B".
            if (IsBitSet(number, bitPosition))
            {
                // A comma is added only when something is already in the list, so the first label
                // has no leading separator.
                if (SystemEx.IsNotNullEx(joinSource))
                {
                    joinSource += ",";
                }
                joinSource += viewTxt;
            }
            return joinSource;
        }

        /// <summary>
        /// 设置通道状态
        /// </summary>
        /// <param name="state"></param>
        /// <param name="statePos"></param>
        /// <param name="isAlarm"></param>
        /// <returns></returns>
        public static int SetChannelState(int state, int statePos, bool isAlarm)
        {
            // isAlarm true sets the bit and false clears it; e.g. state 5 (101) with statePos 1
            // gives 7 on alarm, and state 5 with statePos 0 and no alarm gives 4.
            if (isAlarm)
            {
                state = SetBit(state, statePos);
            }
            else
            {
                state = ClearBit(state, statePos);
            }
            return state;
        }
      
    }
}
