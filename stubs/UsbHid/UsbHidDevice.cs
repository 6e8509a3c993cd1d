// Stand-in for the outside UsbHid library (a USB HID device class) that Form1 uses to reach the
// KTV DSP device. These machines can have no HID device, so this replacement carries the
// program's 64-byte reports to the DSP device's stand-in (stubs/DspDevice) over a loopback TCP
// connection whose address the environment variable KTV_USB_STANDIN gives (host:port, for
// example 127.0.0.1:7010).
// The link: the host first writes "VVVV:PPPP\n" (vendor and product id, hex); a device with
// those ids answers with its serial number and "\n". After that each side writes whole 64-byte
// reports; a report from the device reaches DataReceived with a report ID byte (0) first.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using UsbHid.USB.Classes;
using UsbHid.USB.Classes.Messaging;

namespace UsbHid
{
    public class UsbHidDevice : IDisposable
    {
        public delegate void ConnectedDelegate();
        public delegate void DisConnectedDelegate();
        public delegate void DataReceivedDelegate(byte[] data);

        public event ConnectedDelegate OnConnected;
        public event DisConnectedDelegate OnDisConnected;
        public event DataReceivedDelegate DataReceived;

        private readonly int vendorId;
        private readonly int productId;
        private TcpClient client;
        private NetworkStream stream;
        private readonly object writeLock = new object();
        private int linkEnded;

        public UsbHidDevice(int vid, int pid)
        {
            vendorId = vid;
            productId = pid;
        }

        public bool IsDeviceConnected { get; private set; }

        public string SerialNumber { get; private set; }

        // Opens the link to the device; false when no device with these ids answers.
        public bool Connect()
        {
            if (IsDeviceConnected) return true;
            TcpClient c = HidLink.Open();
            if (c == null) return false;
            try
            {
                NetworkStream s = c.GetStream();
                byte[] ids = Encoding.ASCII.GetBytes(string.Format("{0:X4}:{1:X4}\n", vendorId, productId));
                s.Write(ids, 0, ids.Length);
                c.ReceiveTimeout = 2000;
                string serial = ReadLine(s);
                if (serial == null) throw new IOException("no answer");
                c.ReceiveTimeout = 0;
                client = c;
                stream = s;
                SerialNumber = serial;
            }
            catch (Exception)
            {
                c.Close();
                return false;
            }
            linkEnded = 0;
            IsDeviceConnected = true;
            OnConnected?.Invoke();
            Thread reader = new Thread(ReadReports);
            reader.IsBackground = true;
            reader.Name = "UsbHid reader";
            reader.Start();
            return true;
        }

        // Writes one report (padded to HidLink.ReportLength bytes).
        public bool SendMessage(CommandMessage message)
        {
            if (!IsDeviceConnected) return false;
            byte[] report = new byte[HidLink.ReportLength];
            Array.Copy(message.Data, report, Math.Min(message.Data.Length, report.Length));
            try
            {
                lock (writeLock)
                {
                    stream.Write(report, 0, report.Length);
                }
                return true;
            }
            catch (Exception)
            {
                EndLink();
                return false;
            }
        }

        public void Dispose()
        {
            EndLink();
        }

        private void ReadReports()
        {
            NetworkStream s = stream;
            byte[] report = new byte[HidLink.ReportLength];
            try
            {
                while (true)
                {
                    int got = 0;
                    while (got < report.Length)
                    {
                        int n = s.Read(report, got, report.Length - got);
                        if (n <= 0) throw new IOException("link closed");
                        got += n;
                    }
                    byte[] data = new byte[report.Length + 1];
                    Array.Copy(report, 0, data, 1, report.Length);
                    DataReceived?.Invoke(data);
                }
            }
            catch (Exception)
            {
                EndLink();
            }
        }

        // Closes the link and raises OnDisConnected, once, whoever ends it first.
        private void EndLink()
        {
            if (!IsDeviceConnected || Interlocked.Exchange(ref linkEnded, 1) == 1) return;
            IsDeviceConnected = false;
            client.Close();
            OnDisConnected?.Invoke();
        }

        private static string ReadLine(Stream s)
        {
            StringBuilder line = new StringBuilder();
            while (true)
            {
                int b = s.ReadByte();
                if (b < 0) return null;
                if (b == '\n') return line.ToString();
                line.Append((char)b);
            }
        }
    }
}

namespace UsbHid.USB.Classes
{
    // Where the device's stand-in listens: the KTV_USB_STANDIN setting (host:port).
    internal static class HidLink
    {
        public const string Setting = "KTV_USB_STANDIN";
        public const int ReportLength = 64;

        public static TcpClient Open()
        {
            string address = Environment.GetEnvironmentVariable(Setting);
            if (string.IsNullOrEmpty(address)) return null;
            int colon = address.LastIndexOf(':');
            int port;
            if (colon <= 0 || !int.TryParse(address.Substring(colon + 1), out port)) return null;
            TcpClient c = new TcpClient();
            try
            {
                IAsyncResult r = c.BeginConnect(address.Substring(0, colon), port, null, null);
                if (r.AsyncWaitHandle.WaitOne(1000))
                {
                    c.EndConnect(r);
                    c.NoDelay = true;
                    return c;
                }
            }
            catch (Exception)
            {
            }
            c.Close();
            return null;
        }
    }
}

namespace UsbHid.USB.Classes.Messaging
{
    // One output report as the program builds it.
    public class CommandMessage
    {
        public CommandMessage(byte[] data)
        {
            Data = data;
        }

        public byte[] Data { get; private set; }
    }
}
