/*
 * Reads numbers from byte buffers in the four orders of BitEndianType. Little and Big are the
 * plain byte orders. The swap forms keep each 16-bit pair whole and differ from the plain orders
 * inside it: BigSwap has the high byte first in each pair and the low pair first (CDAB),
 * LittleSwap the low byte first in each pair and the high pair first (BADC).
 */
namespace ZensaTec
{
    public class BitConverterFENREREN
    {
        public static readonly BitConverterFENREREN Little = new BitConverterFENREREN(BitEndianType.Little);
        public static readonly BitConverterFENREREN BigEndian = new BitConverterFENREREN(BitEndianType.Big);
        public static readonly BitConverterFENREREN LittleSwap = new BitConverterFENREREN(BitEndianType.LittleSwap);
        public static readonly BitConverterFENREREN BigSwap = new BitConverterFENREREN(BitEndianType.BigSwap);

        public BitEndianType EndianType { get; }

        private BitConverterFENREREN(BitEndianType endianType)
        {
            EndianType = endianType;
        }

        public static BitConverterFENREREN GetBitConverter(BitEndianType endianType)
        {
            switch (endianType)
            {
                case BitEndianType.Big: return BigEndian;
                case BitEndianType.LittleSwap: return LittleSwap;
                case BitEndianType.BigSwap: return BigSwap;
                default: return Little;
            }
        }

        /// <summary>
        /// Copies size bytes from offset into the machine's own (little-endian) order.
        /// </summary>
        private byte[] Ordered(byte[] data, int offset, int size)
        {
            var buf = new byte[size];
            Array.Copy(data, offset, buf, 0, size);
            // Big and BigSwap put the high byte of each pair first; Big and LittleSwap the high
            // pair first.
            if (EndianType == BitEndianType.Big || EndianType == BitEndianType.BigSwap)
            {
                for (int i = 0; i + 1 < size; i += 2)
                {
                    (buf[i], buf[i + 1]) = (buf[i + 1], buf[i]);
                }
            }
            if (EndianType == BitEndianType.Big || EndianType == BitEndianType.LittleSwap)
            {
                for (int i = 0, j = size - 2; i < j; i += 2, j -= 2)
                {
                    (buf[i], buf[j]) = (buf[j], buf[i]);
                    (buf[i + 1], buf[j + 1]) = (buf[j + 1], buf[i + 1]);
                }
            }
            if (!BitConverter.IsLittleEndian) Array.Reverse(buf);
            return buf;
        }

        public short ToInt16(byte[] data, int offset) => BitConverter.ToInt16(Ordered(data, offset, 2), 0);
        public ushort ToUInt16(byte[] data, int offset) => BitConverter.ToUInt16(Ordered(data, offset, 2), 0);
        public int ToInt32(byte[] data, int offset) => BitConverter.ToInt32(Ordered(data, offset, 4), 0);
        public uint ToUInt32(byte[] data, int offset) => BitConverter.ToUInt32(Ordered(data, offset, 4), 0);
        public long ToInt64(byte[] data, int offset) => BitConverter.ToInt64(Ordered(data, offset, 8), 0);
        public ulong ToUInt64(byte[] data, int offset) => BitConverter.ToUInt64(Ordered(data, offset, 8), 0);
        public double ToDouble(byte[] data, int offset) => BitConverter.ToDouble(Ordered(data, offset, 8), 0);

        /// <summary>
        /// The 16 bytes, put in order as one value, hold decimal.GetBits' four parts: low, middle
        /// and high word of the integer, then the flags with sign and scale.
        /// </summary>
        public decimal ToDecimal(byte[] data, int offset)
        {
            var buf = Ordered(data, offset, 16);
            return new decimal(new[] { BitConverter.ToInt32(buf, 0), BitConverter.ToInt32(buf, 4), BitConverter.ToInt32(buf, 8), BitConverter.ToInt32(buf, 12) });
        }
    }
}
