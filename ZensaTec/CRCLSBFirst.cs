/*
 * Computes the reflected CRC-16 with polynomial 0xA001 and start value 0xFFFF (the CRC-16/MODBUS
 * parameters) over byte spans, and packs results into two-byte arrays in either byte order.
 * Compute looks up a 256-entry table built once by the static initializer; ComputeDirect and CRC3A
 * run the same algorithm bit by bit. The overloads with offset and len slice the span and pass it
 * on. Compute(data, false) and CRC3A return the raw register, while ComputeDirect and
 * Compute(data, true) invert it.
 */
using System;

namespace ZensaTec
{
    /// <summary>
    /// CRC16低字节在前计算
    /// * GB10002 (XY平台) 
    /// * GA10024
    /// </summary>
    public class CRCLSBFirst
    {
        // 数据已经压缩到的函数，只要字节流就可以了。
        static readonly ushort[] Table = GenerateTable();
        // 放到静态变量中，只计算一次算出下面这段数组，因为值是固定的。另外在底层中根据输入的数字位置直接取值会更快。
        private static ushort[] GenerateTable()
        {
            // Each entry is the register after byte value i passes through eight shift steps, with
            // 0xA001 XORed in whenever a 1 falls out of bit 0. One lookup later stands in for
            // those eight steps.
            ushort[] table = new ushort[256];
            for (int i = 0; i < 256; i++)
            {
                ushort crc = (ushort)i;
                for (int j = 0; j < 8; j++)
                {
                    if ((crc & 0x0001) != 0)
                        crc = (ushort)((crc >> 1) ^ 0xA001);
                    else
                        crc >>= 1;
                }
                table[i] = crc;
            }
            return table;
        }

        public static UInt16 Compute(ReadOnlySpan<byte> data, bool isReversed = false)
        {
            if (data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }

            // The register starts at all ones. For the ASCII bytes "123456789" the result without
            // inversion is 0x4B37.
            ushort crc = 0xFFFF;

            #region 数据已经压缩到的代码，只要字节流就可以了。
            foreach (byte b in data)
            {
                // The low byte of the register, mixed with the next input byte, picks the table
                // row. The register's high byte shifts down and is combined with that row.
                byte index = (byte)(crc ^ b);
                crc = (ushort)((crc >> 8) ^ Table[index]);
            }
            #endregion

            if (isReversed)
            {
                // Inverting gives the same value ComputeDirect returns.
                crc ^= 0xFFFF;
            }

            return crc;
        }
        /// <summary>
        /// 低字节在前 
        /// * GB10002_XY平台/GA10024
        /// * 存储到哪个字节都无所谓
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="offset">索引位置</param>
        /// <param name="len">检验总长度</param>
        /// <returns></returns>
        public static ushort Compute(ReadOnlySpan<byte> data, int offset, int len)
        {
            // Slice throws ArgumentOutOfRangeException when offset and len run past the end of the
            // span.
            return Compute(data.Slice(offset, len), false);
        }

        /// <summary>
        /// 产生低字节在前的CRC16
        /// * GB10002 XY平台 = GA10024
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="offset">索引位置</param>
        /// <param name="len">检验总长度</param>
        /// <returns></returns>
        public static byte[] ComputeBytes(ReadOnlySpan<byte> data, int offset, int len)
        {
            // Defaults to low byte first.
            return ComputeBytes(data, offset, len, true);
        }

        /// <summary>
        /// 产生低字节在前的CRC16
        /// * GB10002 XY平台 = GA10024
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="offset">索引位置</param>
        /// <param name="len">检验总长度</param>
        /// <param name="lowByteFirst">是否低字节在前，高位在前请将此处设置出false</param>
        /// <returns></returns>
        public static byte[] ComputeBytes(ReadOnlySpan<byte> data, int offset, int len, bool lowByteFirst)
        {
            return ComputeBytes(data.Slice(offset, len), lowByteFirst);
        }
        /// <summary>
        /// 产生低字节在前的CRC16
        /// * GB10002 XY平台 = GA10024
        /// * 同数据上下线中的同CRC-16/MODBUS一致
        /// 校验：数据协议3.1 Page17
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] ComputeBytes(ReadOnlySpan<byte> data, bool lowByteFirst = true)
        {
            // Byte order affects only the packing; the checksum itself is computed without final
            // inversion.
            UInt16 xChecknum = CRCLSBFirst.Compute(data, false);
            if (lowByteFirst)
            {
                Span<byte> resultBytes = stackalloc byte[2]; // 栈上分配2字节内存
                // E.g. checksum 0x4B37 becomes {0x37, 0x4B} here and {0x4B, 0x37} in the other
                // branch.
                resultBytes[0] = (byte)(xChecknum & 0x00ff);
                resultBytes[1] = (byte)((xChecknum & 0xff00) >> 8);
                // ToArray copies the two stack bytes into a new heap array, which is what outlives
                // the call.
                return resultBytes.ToArray(); // 自动转为byte[]
            }
            else
            {
                Span<byte> resultBytes = stackalloc byte[2];
                resultBytes[0] = (byte)((xChecknum & 0xff00) >> 8);
                resultBytes[1] = (byte)(xChecknum & 0x00ff);
                return resultBytes.ToArray();
            }
        }

        /// <summary>
        /// 产生低字节在前的CRC16 -快速运算
        /// * GB10002 XY平台 = GA10024
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="offset">索引位置</param>
        /// <param name="len">检验总长度</param>
        /// <returns></returns>
        public static ushort ComputeDirect(ReadOnlySpan<byte> data, int offset, int len)
        {
            return ComputeDirect(data.Slice(offset, len));
        }
        /// <summary>
        /// 产生低字节在前的CRC16 -快速运算
        /// * 可以使字排列(3b3a)，修改相应的数字查看效果
        /// * GB10002 XY平台 = GA10024
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ushort ComputeDirect(ReadOnlySpan<byte> data)
        {
            ushort crc = 0xffff;
            foreach (var item in data)
            {
                byte b = item;
                // The byte goes into the low half of the register, and eight reflected shift steps
                // follow, matching one table lookup in Compute.
                crc = (ushort)(crc ^ b);

                for (int i = 0; i < 8; i++)
                {
                    if ((crc & 0x0001) != 0)
                    {
                        crc = (ushort)((crc >> 0x01) ^ 0xa001);
                        continue;
                    }
                    crc = (ushort)(crc >> 0x01);
                }
            }
            // The result is inverted, so it matches Compute(data, true) rather than Compute's
            // default.
            return (ushort)(crc ^ 0xffff);
        }

        /// <summary>
        /// 产生低字节在后高字节在前达的CRC16
        /// 校验：数据协议3.1 Page17
        /// </summary>
        /// <param name="data"></param>
        /// <param name="offset">索引位置</param>
        /// <param name="len">检验总长度</param>
        /// <returns></returns>
        public static UInt16 CRC3A(ReadOnlySpan<byte> data, int offset, int len)
        {
            int i, j;

            ushort crc = 0xffff;

            // Covers indices offset through offset+len-1; e.g. offset 2 and len 3 cover 2, 3 and
            // 4.
            for (i = offset; i <= len + offset - 1; i++)
            {
                // Unlike the Slice-based overloads, a range past the end is cut short instead of
                // throwing, so the CRC covers only the bytes that exist.
                if (i >= data.Length)
                {
                    break;
                }
                crc ^= data[i];

                for (j = 0; j < 8; j++)
                {
                    if ((crc & 0x0001) != 0)
                    {
                        crc = (ushort)(crc >> 1);
                        crc ^= 0xa001;
                    }
                    else
                    {
                        crc = (ushort)(crc >> 1);
                    }
                }
            }

            // Returned without inversion, so for an in-range slice it equals Compute(data, offset,
            // len).
            return crc;
        }
    }
}
