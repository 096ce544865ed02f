/*
 * Starts the WIFI module stand-in: WifiDevice.exe [--link /dev/ttyUSB0] [--address 1] [--big-crc]
 * It runs until Enter is pressed or the process is ended.
 */
namespace WifiDevice
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            var device = new Device();
            var link = "/dev/ttyUSB0";
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--link") link = args[++i];
                else if (args[i] == "--address") device.DeviceAddress = byte.Parse(args[++i]);
                else if (args[i] == "--big-crc") device.BigCrc = true;
            }
            device.Start(link);
            Console.WriteLine($"WIFI module stand-in at address {device.DeviceAddress} on {link}");
            if (Console.In.ReadLine() == null) Thread.Sleep(Timeout.Infinite);
            device.Stop();
        }
    }
}
