/*
 * Checks the frame rules the window relies on without opening a window: CmdTools builds the
 * request frames from the static ConfigHelper settings and a WIFIInfoModel,
 * SerialPortTools.Instance splits received bytes into frames and reports them through the callback
 * given to Open, and ConvertFuns checks and converts field text. The first test changes static
 * settings, so it restores them in finally, where later tests read them.
 */
using WIFISetting;
using WIFISetting.Model;
using WIFISetting.SerialCom;
using WIFISetting.Tools;
using Xunit;
using ZensaTec;

/// <summary>The frame rules the window rests on: building requests, gathering replies, field checks.</summary>
public class FrameTests
{
    [Fact]
    public void FramesCarryAddressCodesLengthCrcInTheChosenOrderAndEnd()
    {
        // Address 7 rather than the default 1 shows that the address byte comes from this setting.
        ConfigHelper.DeviceAddress = 7;
        try
        {
            ConfigHelper.SerialIsBigCrc = false;
            var query = CmdTools.QueryWIFIIMEI();
            // A query carries no data, so its length byte is 0 and the frame is 8 bytes: header,
            // two CRC bytes at 5 and 6, and the end byte 0x16 at 7.
            Assert.Equal(new byte[] { 0x68, 7, 0x23, 0x63, 0 }, query.Take(5));
            // The CRC covers the five header bytes; with SerialIsBigCrc false it must match
            // ComputeBytes with true, the low-byte-first order.
            Assert.Equal(CRCLSBFirst.ComputeBytes(query.AsSpan(0, 5), true), query.Skip(5).Take(2));
            Assert.Equal(0x16, query[7]);

            ConfigHelper.SerialIsBigCrc = true;
            // A new frame is built after the flag flips, and its CRC bytes must now come in the
            // other order.
            Assert.Equal(CRCLSBFirst.ComputeBytes(query.AsSpan(0, 5), false), CmdTools.QueryWIFIIMEI().Skip(5).Take(2));
        }
        finally
        {
            ConfigHelper.SerialIsBigCrc = false;
            ConfigHelper.DeviceAddress = 1;
        }
    }

    [Fact]
    public void SetFramesPutEachFieldWhereTheQueryReplyHoldsIt()
    {
        var info = new WIFIInfoModel
        {
            AccessMode = 1, RunMode = 2, IsDHCP = false, ClientIP = "10.1.2.3", ClientPort = 8080,
            ClientSubnetMask = "255.255.0.0", ClientGateway = "10.1.0.1",
            SSID = "net", Password = "pw", ServerIPMode = 2, ServerIP = "a.example.com", ServerPort = 9000,
            IMEI = "123456789", IsAutoUP = false,
        };
        var lan = CmdTools.SetWIFIClientMode(info);
        // The expected 19 data bytes are 3 mode bytes, 4 IP, 2 port, 2 zero bytes, 4 mask and 4
        // gateway. AccessMode 1 is written as 2, RunMode 2 as 3, IsDHCP false as 1, and port 8080
        // as 0x1F 0x90, high byte first.
        Assert.Equal(new byte[] { 0x24, 0x60, 19, 2, 1, 3, 10, 1, 2, 3, 0x1F, 0x90, 0, 0, 255, 255, 0, 0, 10, 1, 0, 1 }, lan.Skip(2).Take(22));

        var wifi = CmdTools.SetWIFISSID(info);
        // 36 is the 20-byte SSID field plus the 16-byte password field, each zero-padded.
        Assert.Equal(36, wifi[4]);
        Assert.Equal("net", ConvertFuns.TrimByte(wifi.AsSpan(5, 20)));
        Assert.Equal("pw", ConvertFuns.TrimByte(wifi.AsSpan(25, 16)));

        var server = CmdTools.SetWIFIServer(info);
        // Data starts at frame index 5: the mode byte, then a 24-byte host field at 6 to 29, then
        // port 9000 as 0x23 0x28.
        Assert.Equal(2, server[5]);
        Assert.Equal("a.example.com", ConvertFuns.TrimByte(server.AsSpan(6, 24)));
        Assert.Equal(new byte[] { 0x23, 0x28 }, server.Skip(30).Take(2));
        info.ServerIPMode = 0;
        info.ServerIP = "127.0.0.9";
        // In IP form the host field starts with the four address bytes and is followed by zero
        // padding.
        Assert.Equal(new byte[] { 0, 127, 0, 0, 9, 0 }, CmdTools.SetWIFIServer(info).Skip(5).Take(6));

        // The nine-digit IMEI only fits the 6-byte field, so only "123456" is sent.
        Assert.Equal("123456", ConvertFuns.TrimByte(CmdTools.SetIMEI(info).AsSpan(5, 6)));
        Assert.Equal(1, CmdTools.SetAutoUP(info)[5]);
    }

    [Fact]
    public void ReceiveHandsOnWholeFramesAcrossChunksSkipsNoiseAndReportsCorruptOnes()
    {
        var got = new List<EventMessage>();
        // No such port exists, so Open reports one Error. The test still expects later Receive
        // calls to reach the same callback, so the parser can be fed bytes directly.
        SerialPortTools.Instance.Open("/dev/ttyNONE0", 9600, got.Add);
        try
        {
            Assert.Equal(EventCode.Error, Assert.Single(got).Code);
            got.Clear();
            // A 0x16 inside the data must not be taken as the frame end; the 11-byte frame is
            // measured by its length byte.
            var frame = CmdTools.BuildFrame(FC.COM, SFC.COM_IMEI, new byte[] { 0x31, 0x32, 0x16 });
            // Two noise bytes come before the first 0x68, giving 24 bytes in all.
            var stream = new byte[] { 0x00, 0x16 }.Concat(frame).Concat(frame).ToArray();
            // The first 5 bytes end inside the first frame, so nothing may be reported yet.
            SerialPortTools.Instance.Receive(stream, 5);
            Assert.Empty(got);
            // The other 19 bytes complete both frames, and each must arrive whole and unchanged.
            SerialPortTools.Instance.Receive(stream.Skip(5).ToArray(), stream.Length - 5);
            Assert.Equal(2, got.Count);
            Assert.All(got, m => Assert.Equal(frame, m.Hex));
            Assert.All(got, m => Assert.Equal(EventCode.Rx, m.Code));

            got.Clear();
            var bad = (byte[])frame.Clone();
            // Index 6 is the second data byte, so the length and the end byte still fit but the
            // CRC fails. The frame after it must still be found.
            bad[6] ^= 0xFF;
            SerialPortTools.Instance.Receive(bad.Concat(frame).ToArray(), bad.Length + frame.Length);
            Assert.Equal(EventCode.Error, got[0].Code);
            Assert.Equal(frame, got.Last().Hex);
        }
        finally
        {
            // Instance is shared by all tests, so it is closed even when an assertion fails.
            SerialPortTools.Instance.Close();
        }
    }

    [Fact]
    public void FieldChecksAndConversions()
    {
        Assert.True(ConvertFuns.IsIPAddress("255.255.255.0"));
        Assert.False(ConvertFuns.IsIPAddress("256.1.1.1"));
        Assert.False(ConvertFuns.IsIPAddress("1.2.3"));
        Assert.True(ConvertFuns.IsDomain("host.example.com"));
        Assert.False(ConvertFuns.IsDomain("bad_host"));
        Assert.False(ConvertFuns.IsDomain("127.0.0.1"));
        // The slice skips the leading 9, so the four bytes after it form the address.
        Assert.Equal("192.168.1.10", ConvertFuns.BytesToIP(new byte[] { 9, 192, 168, 1, 10 }.AsSpan(1)));
        // Both strings rest on TrimByte dropping the padding after the text, as the set-frame test
        // above relies on.
        Assert.Equal("ab", ConvertFuns.TrimByte(new byte[] { 0x61, 0x62, 0, 0xFF }));
        Assert.Equal(string.Empty, ConvertFuns.TrimByte(new byte[0]));
    }
}
