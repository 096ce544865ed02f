/*
 * Exercises the shared library's public static helpers and extension methods with xUnit facts that
 * each stand alone: CRC-16 checks, bit edits, byte-order decoding, settings storage, enum
 * descriptions, text and number conversions, epoch arithmetic, SM2 signing, reply-type mapping and
 * serial port listing. Most facts compare fixed inputs with hand-worked results. The SM2 fact
 * makes a fresh key pair on every run. The port fact starts two devices and stops them in a
 * finally block so they never outlive it.
 */
using System.Text;
using Org.BouncyCastle.Asn1.GM;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Utilities.Encoders;
using Xunit;
using ZensaTec;
using ZensaTec.SM2;

/// <summary>The shared library's jobs through its public calls.</summary>
public class LibraryTests
{
    [Fact]
    public void Crc16IsModbusWithEitherByteOrder()
    {
        // The nine ASCII digits are the usual CRC check string, and 0x4B37 is the known check
        // value for CRC-16/MODBUS.
        var check = Encoding.ASCII.GetBytes("123456789");
        Assert.Equal(0x4B37, CRCLSBFirst.Compute(check));
        // ComputeBytes puts the low byte first by default, and passing false puts the high byte
        // first.
        Assert.Equal(new byte[] { 0x37, 0x4B }, CRCLSBFirst.ComputeBytes(check));
        Assert.Equal(new byte[] { 0x4B, 0x37 }, CRCLSBFirst.ComputeBytes(check, false));
        // The leading 0xAA stands in front of the payload, so offset 1 and length 9 must skip it
        // to give the same 0x4B37.
        var framed = new byte[] { 0xAA }.Concat(check).ToArray();
        Assert.Equal(0x4B37, CRCLSBFirst.Compute(framed, 1, 9));
        Assert.Equal(new byte[] { 0x4B, 0x37 }, CRCLSBFirst.ComputeBytes(framed, 1, 9, false));
        // ComputeDirect is expected to return the complement, 0x4B37 ^ 0xFFFF = 0xB4C8.
        Assert.Equal(0x4B37 ^ 0xFFFF, CRCLSBFirst.ComputeDirect(framed, 1, 9));
        Assert.Equal(CRCLSBFirst.Compute(check, true), CRCLSBFirst.ComputeDirect(check));
        // Length 20 runs past the ten-byte buffer, yet the result is still the nine-byte value
        // rather than an exception.
        Assert.Equal(0x4B37, CRCLSBFirst.CRC3A(framed, 1, 20));
    }

    [Fact]
    public void BitToolsReadSetClearToggleAndLabel()
    {
        // 20 is 0b10100, so bit 2 reads 1 and bit 3 reads 0.
        Assert.Equal(1, BitTools.GetBitValue(20, 2));
        Assert.Equal(0, BitTools.GetBitValue(20, 3));
        Assert.True(BitTools.IsBitSet(0x80, 7));
        Assert.Equal(1L, BitTools.GetBit(1L << 40, 40));
        // GetBitFirst gives the index of the highest set bit: 0x12 is 0b10010 so 4, 0x80000001
        // gives 31, and zero gives -1.
        Assert.Equal(4, BitTools.GetBitFirst((ushort)0x12));
        Assert.Equal(-1, BitTools.GetBitFirst((ushort)0));
        Assert.Equal(31, BitTools.GetBitFirst(0x80000001u));
        Assert.Equal(-1, BitTools.GetBitFirst(0u));
        Assert.Equal(0x88, BitTools.SetBit((byte)0x80, 3));
        // Index 8 lies outside a byte, and the value is expected back unchanged.
        Assert.Equal((byte)0x80, BitTools.SetBit((byte)0x80, 8));
        Assert.Equal(1L << 40, BitTools.SetBit(0L, 40));
        Assert.Equal(5, BitTools.ClearBit(7, 1));
        Assert.Equal(4, BitTools.ToggleBit(5, 0));
        // 5 is 0b101; setting channel 1 gives 0b111 = 7 and clearing channel 0 gives 0b100 = 4.
        Assert.Equal(7, BitTools.SetChannelState(5, 1, true));
        Assert.Equal(4, BitTools.SetChannelState(5, 0, false));
        // The label is added only when the bit is set, joined by commas: bit 0 of 5 adds "A",
        // clear bit 1 leaves the text as it is, and bit 2 appends ",B".
        var text = BitTools.IsBitToText(5, 0, "", "A");
        text = BitTools.IsBitToText(5, 1, text, "X");
        Assert.Equal("A,B", BitTools.IsBitToText(5, 2, text, "B"));
    }

    [Fact]
    public void ByteReadersFollowEachOrderAndGuardShortBuffers()
    {
        var four = new byte[] { 1, 2, 3, 4 };
        // Swap orders move 16-bit words: BigSwap reads 01 02 03 04 as words 0x0102 and 0x0304 with
        // the second word high, while LittleSwap byte-swaps each word in place.
        Assert.Equal(0x04030201, four.ToInt32(BitEndianType.Little));
        Assert.Equal(0x01020304, four.ToInt32(BitEndianType.Big));
        Assert.Equal(0x03040102u, four.ToUInt32(BitEndianType.BigSwap));
        Assert.Equal(0x02010403u, four.ToUInt32(BitEndianType.LittleSwap));
        Assert.Equal((ushort)0x0304, four.ToUInt16(2, BitEndianType.Big));
        Assert.Equal((short)-2, new byte[] { 0xFF, 0xFE }.ToInt16(BitEndianType.Big));

        var eight = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 };
        // For eight bytes, BigSwap reverses the word order (0708 0506 0304 0102), and LittleSwap
        // keeps the word order but swaps the bytes in each word.
        Assert.Equal(0x0708050603040102UL, eight.ToUInt64(BitEndianType.BigSwap));
        Assert.Equal(0x0201040306050807L, eight.ToInt64(BitEndianType.LittleSwap));
        Assert.Equal(1.5, BitConverter.GetBytes(1.5).Reverse().ToArray().ToDouble(BitEndianType.Big));
        // decimal.GetBits gives four ints, which are flattened into 16 bytes in machine order.
        // Little reads that array directly, and Big reads the reversed copy.
        var dec = decimal.GetBits(-12.5m).SelectMany(BitConverter.GetBytes).ToArray();
        Assert.Equal(-12.5m, dec.ToDecimal(BitEndianType.Little));
        Assert.Equal(-12.5m, dec.Reverse().ToArray().ToDecimal(BitEndianType.Big));
        Assert.Equal(0x0102, BitConverterFENREREN.BigEndian.ToUInt16(four, 0));

        // Reads that run past the buffer give sentinels rather than throwing: -1 for Int16 and
        // Int64, and 0 for UInt32.
        Assert.Equal(-1, four.ToInt16(3, BitEndianType.Big));
        Assert.Equal(0u, new byte[3].ToUInt32(BitEndianType.Big));
        Assert.Equal(-1L, four.ToInt64(BitEndianType.Little));
    }

    [Fact]
    public void ConfigSettingIsSavedThenRead()
    {
        // The key is written before each read, and the second write overwrites "41" with "true".
        ConfigTools.SetConfig("TestSetting", "41");
        Assert.Equal(41, ConfigTools.GetInt("TestSetting"));
        ConfigTools.SetConfig("TestSetting", "true");
        Assert.Equal("true", ConfigTools.GetString("TestSetting"));
        Assert.True(ConfigTools.GetBool("TestSetting"));
        // Missing keys return the supplied default.
        Assert.True(ConfigTools.GetBool("NoSuchSetting", true));
        Assert.Equal(5, ConfigTools.GetInt("NoSuchSetting", 5));
        // Description starts out empty until it is set.
        var node = new AppSettingNode("TestSetting", "41");
        Assert.Equal(string.Empty, node.Description);
        node.Description = "answer";
        Assert.Equal("answer", node.Description);
    }

    [Fact]
    public void EnumDescriptionsFollowTheLanguageAndFallBack()
    {
        // GetLocalizedDescription is expected to give the same text as GetDescCH in the test
        // process.
        Assert.Equal("低报警", GasState.al.GetLocalizedDescription());
        Assert.Equal("低报警", GasState.al.GetDescCH());
        Assert.Equal("default", LocalizedLanguageEnum.Def.GetDescEn());
        Assert.Equal("Tx", EnumMsgType.NetTx.GetDescEn());
        Assert.Equal("ParamTx", EnumMsgType.QueryParam.GetDescEn());
        Assert.Equal("参数查询", EnumMsgType.QueryParam.GetDescCH());
        // A value with no enum member falls back to its number as text.
        Assert.Equal("7", ((GasState)7).GetLocalizedDescription());

        // ToDictionary keys by member name, and its values follow the requested language.
        var en = EnumExtension.ToDictionary(typeof(GasState), LocalizedLanguageEnum.en);
        Assert.Equal("AL", en["al"]);
        Assert.Equal("normal", en["online"]);
        Assert.Equal("NetTx", EnumExtension.ToDictionary(typeof(EnumMsgType), LocalizedLanguageEnum.en)["NetTx"]);
        // With no language, the value for online is the member name itself.
        Assert.Equal("online", EnumExtension.ToDictionary(typeof(GasState), null)["online"]);

        // ToEntities carries the numeric value as Id, alongside Name and DescCH.
        var entity = EnumExtension.ToEntities<GasState>().Single(e => e.Name == "al");
        Assert.Equal(1, entity.Id);
        Assert.Equal("低报警", entity.DescCH);
    }

    [Fact]
    public void TextAndNumberConversions()
    {
        // Non-numeric text gives 0, as do values out of range for the target type, for example
        // "-3" as uint and "256" as byte.
        Assert.Equal(3, "2.5".ToInt());
        Assert.Equal(-2, "-2.9".ToInt());
        Assert.Equal(0, "x".ToInt());
        Assert.Equal(0u, "-3".ToUInt());
        Assert.Equal(0L, "2.5".ToLong());
        Assert.Equal((byte)0, "256".ToByte());
        Assert.Equal(3, 2.1m.ToInt());
        Assert.Equal((ushort)0, double.NaN.ToUInt16());
        // Surrounding spaces are ignored, but "1" is not read as true.
        Assert.True(" True ".ToBool());
        Assert.False("1".ToBool());
        Assert.True("1e3".IsNumberic());
        Assert.False("∞".IsNumberic());
        Assert.True("10.0.0.255".IsIpAddress());
        Assert.False("10.0.0.256".IsIpAddress());
        // An odd digit count pads the last nibble with zero, so "ABC" gives AB C0.
        Assert.Equal(new byte[] { 0xAB, 0xC0 }, "ABC".ToHexBytes());
        Assert.Equal("CO2-a_1.5", "CO2 -a_1.5%".TrimGasName());
        Assert.Equal("123", "a1b2c3".TrimNumber());
        // A length past the end of the array gives an empty string.
        Assert.Equal(string.Empty, new byte[] { 0x61 }.ToUTF8(0, 2));
        Assert.Equal("custom", "gas".ToGasNameCus("custom"));
        // The result is the index of the last byte of the match: {2,3} starts at 1 and ends at 2.
        // The third case shows that a failed partial match at 0 still finds {1,1,2} ending at 3.
        Assert.Equal(2, new byte[] { 1, 2, 3, 4 }.ArrayIndexOf(0, 4, new byte[] { 2, 3 }));
        Assert.Equal(-1, new byte[] { 1, 2, 3, 4 }.ArrayIndexOf(0, 1, new byte[] { 2, 3 }));
        Assert.Equal(3, new byte[] { 1, 1, 1, 2 }.ArrayIndexOf(0, 4, new byte[] { 1, 1, 2 }));
    }

    [Fact]
    public void UtcCountsFrom1970And2000()
    {
        // 946684800 is the count of seconds from 1970-01-01 to 2000-01-01.
        Assert.Equal(946684800, UTC.TickUTC(new DateTime(2000, 1, 1)));
        Assert.Equal(new DateTime(2000, 1, 1, 0, 0, 5), UTC.UTCTimeS(946684805));
        Assert.Equal(new DateTime(1970, 1, 1, 0, 0, 1), UTC.UTCTimeMs(1000));
        Assert.Equal(946684801000, UTC.TickMillBy2000(1));
        // The second argument is an hour offset: 8 hours is 28800 s, taken off the 2000 epoch
        // before adding 10.
        Assert.Equal(946684800 - 28800 + 10, UTC.TickBy2000(10, 8));
        Assert.Equal(new DateTime(1999, 12, 31, 16, 0, 0), UTC.DateBy2000(0, 8));
        Assert.Equal(10, UTC.TickTo2000(UTC.TickSecBy2000(10)));
        Assert.Equal(10, UTC.TickTo2000(UTC.TickBy2000(10, 8), 8));
        // Tick is the current UTC seconds count, so a one-second window allows for a clock tick
        // between the two reads.
        Assert.InRange(UTC.Tick - UTC.TickUTC(DateTime.UtcNow), -1, 1);
    }

    [Fact]
    public void Sm2SignatureVerifiesAndATamperedTextFails()
    {
        var curve = GMNamedCurves.GetByName("sm2p256v1");
        var generator = new ECKeyPairGenerator();
        generator.Init(new ECKeyGenerationParameters(new ECDomainParameters(curve.Curve, curve.G, curve.N, curve.H), new SecureRandom()));
        var pair = generator.GenerateKeyPair();
        // The private key is the unsigned scalar in hex, and the public key is the uncompressed
        // point encoding in hex.
        var privateKey = Hex.ToHexString(((ECPrivateKeyParameters)pair.Private).D.ToByteArrayUnsigned());
        var publicKey = Hex.ToHexString(((ECPublicKeyParameters)pair.Public).Q.GetEncoded(false));

        var signature = SM2Signature.GenerateSignatureToHex("amount=100", privateKey);
        Assert.True(SM2Signature.VerifySignature("amount=100", signature, publicKey));
        // Changing the signed text must make verification fail.
        Assert.False(SM2Signature.VerifySignature("amount=900", signature, publicKey));
        var base64 = SM2Signature.GenerateSignatureToBase64("amount=100", privateKey);
        // The Base64 signature is checked through the overload with the two extra flags.
        Assert.True(SM2Signature.VerifySignature("amount=100", base64, publicKey, true, false));
    }

    [Fact]
    public void MessageTypesMapToTheirReplies()
    {
        Assert.Equal(EnumMsgType.QueryVolRx, MsgTypeTrans.Convert(EnumMsgType.QueryVol));
        Assert.Equal(EnumMsgType.QueryParamRx, MsgTypeTrans.Convert(EnumMsgType.QueryParam));
        Assert.Equal(EnumMsgType.ConfigRx, MsgTypeTrans.Convert(EnumMsgType.ConfigTx));
        Assert.Equal(EnumMsgType.ReadRx, MsgTypeTrans.Convert(EnumMsgType.ReadTx));
        // NetTx maps to itself.
        Assert.Equal(EnumMsgType.NetTx, MsgTypeTrans.Convert(EnumMsgType.NetTx));
    }

    [Fact]
    public void PortListFallsBackToPortNamesSortedByNumber()
    {
        // Both devices start before the listing, so their port paths are present when GetComPorts
        // runs.
        var high = new WifiDevice.Device();
        var low = new WifiDevice.Device();
        high.Start("/dev/ttyUSB12");
        low.Start("/dev/ttyUSB3");
        try
        {
            var ports = SystemEx.GetComPorts().Where(p => p.ComName == "/dev/ttyUSB12" || p.ComName == "/dev/ttyUSB3").ToList();
            // ComId comes from the trailing number and the list is sorted numerically, so 3 comes
            // before 12 whatever order the devices were started in.
            Assert.Equal(new[] { 3, 12 }, ports.Select(p => p.ComId));
        }
        finally
        {
            // The devices are stopped in finally so a failed assertion still releases both ports.
            high.Stop();
            low.Stop();
        }
    }
}
