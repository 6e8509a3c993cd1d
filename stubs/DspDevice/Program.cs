// Stand-in for the DSP device at the other end of the serial link, for machines that have none.
// It listens on a loopback address; the programs reach it through the serial port stand-in
// (stubs/SerialPort, setting SERIAL_STANDIN). The first argument chooses which side of the device
// it plays:
//     DspDevice bootloader HOST:PORT IMAGE-FILE [--write-protected] [--abort-block N] [--noise-block N]
// plays the boot loader that takes a firmware image from the upgrader (BootLoader.cs);
//     DspDevice ktv --usb HOST:PORT --serial HOST:PORT ... [--mod FILE]
// plays the KTV DSP device that the KTV window adjusts over USB and serial (KtvDevice.cs).
namespace DspDevice
{
    using System;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;

    public static class Program
    {
        const string Usage =
            "usage: DspDevice bootloader HOST:PORT IMAGE-FILE [--write-protected] [--abort-block N] [--noise-block N]\n" +
            "  bootloader         the boot loader: takes a firmware image by YMODEM and writes it to IMAGE-FILE\n" +
            "  --write-protected  starts locked: the upgrader must unlock it (\"3\") first\n" +
            "  --abort-block N    answers block N (0 = the name block) of the first transfer with CA CA\n" +
            "  --noise-block N    puts a noise byte (0xFF) before its reply to data block N (1 = the first)\n" +
            "usage: DspDevice ktv --usb HOST:PORT --serial HOST:PORT ... [--mod FILE]\n" +
            "  ktv                the KTV DSP device, its records from FILE (.mod) or its defaults";

        public static int Main(string[] args)
        {
            try
            {
                if (args.Length >= 1 && args[0] == "ktv") return KtvDevice.Run(args.Skip(1).ToArray());
                if (args.Length >= 3 && args[0] == "bootloader")
                {
                    var options = args.Skip(3).ToList();
                    int at = options.IndexOf("--abort-block"), noise = options.IndexOf("--noise-block");
                    var device = new BootLoader(args[2], options.Contains("--write-protected"),
                        at < 0 ? -1 : int.Parse(options[at + 1]), noise < 0 ? -1 : int.Parse(options[noise + 1]));
                    device.Serve(Listen(args[1]));
                    return 0;
                }
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is SocketException)
            {
                Console.Error.WriteLine(e.Message);
            }
            Console.Error.WriteLine(Usage);
            return 2;
        }

        // Starts listening on HOST:PORT.
        static TcpListener Listen(string address)
        {
            int colon = address.LastIndexOf(':');
            if (colon < 0) throw new FormatException("HOST:PORT expected, not " + address);
            var listener = new TcpListener(IPAddress.Parse(address.Substring(0, colon)), int.Parse(address.Substring(colon + 1)));
            listener.Start();
            Console.WriteLine("listening on " + address);
            return listener;
        }
    }
}
