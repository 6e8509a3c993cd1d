// Stand-in for System.IO.Ports.SerialPort: Mono's SerialPort cannot run on these machines and they
// have no serial device. Compiled into a program, this source type takes the place of the one in
// System.dll (warning CS0436), so the program's code stays as it is. Only the members the programs
// call are here.
//
// A port is a TCP connection to a loopback address named by the environment variable
// SERIAL_STANDIN, a comma-separated list of NAME=HOST:PORT, e.g.
//     SERIAL_STANDIN="COM3=127.0.0.1:7003,COM4=127.0.0.1:7004"
// GetPortNames lists the names; Open connects to the name's address and fails like a real port when
// nothing listens there; a reader thread queues what arrives and raises DataReceived; Close ends
// the connection. Baud rate, RTS, DTR and buffer sizes are kept but change nothing.
namespace System.IO.Ports
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;

    public delegate void SerialDataReceivedEventHandler(object sender, SerialDataReceivedEventArgs e);

    public class SerialDataReceivedEventArgs : EventArgs
    {
    }

    public class SerialPort
    {
        private const string Setting = "SERIAL_STANDIN";

        private TcpClient client;
        private NetworkStream stream;
        private readonly Queue<byte> received = new Queue<byte>();

        public string PortName { get; set; } = "COM1";
        public int BaudRate { get; set; } = 9600;
        public string NewLine { get; set; } = "\n";
        public bool RtsEnable { get; set; }
        public bool DtrEnable { get; set; }
        public int ReceivedBytesThreshold { get; set; } = 1;
        public int ReadBufferSize { get; set; } = 4096;
        public int WriteBufferSize { get; set; } = 2048;

        public event SerialDataReceivedEventHandler DataReceived;

        public bool IsOpen
        {
            get { return client != null; }
        }

        public int BytesToRead
        {
            get { lock (received) return received.Count; }
        }

        // Write returns once the bytes are handed to the connection, so none wait.
        public int BytesToWrite
        {
            get { return 0; }
        }

        public static string[] GetPortNames()
        {
            return Addresses().Keys.ToArray();
        }

        // NAME -> HOST:PORT from SERIAL_STANDIN.
        private static Dictionary<string, string> Addresses()
        {
            var ports = new Dictionary<string, string>();
            foreach (string entry in (Environment.GetEnvironmentVariable(Setting) ?? "").Split(','))
            {
                int eq = entry.IndexOf('=');
                if (eq > 0)
                {
                    ports[entry.Substring(0, eq).Trim()] = entry.Substring(eq + 1).Trim();
                }
            }
            return ports;
        }

        public void Open()
        {
            if (IsOpen)
            {
                throw new InvalidOperationException("The port is already open.");
            }
            string address;
            int colon, port;
            if (!Addresses().TryGetValue(PortName, out address) || (colon = address.LastIndexOf(':')) < 0
                || !int.TryParse(address.Substring(colon + 1), out port))
            {
                throw new IOException("The port '" + PortName + "' does not exist.");
            }
            var connection = new TcpClient();
            try
            {
                connection.Connect(address.Substring(0, colon), port);
            }
            catch (SocketException)
            {
                connection.Close();
                throw new IOException("The port '" + PortName + "' does not exist (nothing answers at " + address + ").");
            }
            connection.NoDelay = true;
            lock (received) received.Clear();
            client = connection;
            stream = connection.GetStream();
            var reader = new Thread(() => Receive(connection, stream));
            reader.IsBackground = true;
            reader.Start();
        }

        public void Close()
        {
            TcpClient connection = client;
            client = null;
            stream = null;
            if (connection != null)
            {
                connection.Close();
            }
        }

        // Queues what arrives and raises DataReceived, until the connection ends.
        private void Receive(TcpClient connection, NetworkStream from)
        {
            var buffer = new byte[4096];
            while (true)
            {
                int count;
                try
                {
                    count = from.Read(buffer, 0, buffer.Length);
                }
                catch (Exception)
                {
                    count = 0;
                }
                if (count <= 0 || client != connection)
                {
                    lock (received) Monitor.PulseAll(received);
                    return;
                }
                int queued;
                lock (received)
                {
                    for (int i = 0; i < count; i++)
                    {
                        received.Enqueue(buffer[i]);
                    }
                    queued = received.Count;
                    Monitor.PulseAll(received);
                }
                SerialDataReceivedEventHandler handler = DataReceived;
                if (handler != null && queued >= ReceivedBytesThreshold)
                {
                    handler(this, new SerialDataReceivedEventArgs());
                }
            }
        }

        // Waits for at least one byte, then takes up to count of them.
        public int Read(byte[] buffer, int offset, int count)
        {
            lock (received)
            {
                while (received.Count == 0)
                {
                    if (!IsOpen)
                    {
                        throw new InvalidOperationException("The port is closed.");
                    }
                    Monitor.Wait(received, 100);
                }
                int n = Math.Min(count, received.Count);
                for (int i = 0; i < n; i++)
                {
                    buffer[offset + i] = received.Dequeue();
                }
                return n;
            }
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            if (!IsOpen)
            {
                throw new InvalidOperationException("The port is closed.");
            }
            stream.Write(buffer, offset, count);
        }

        public void Write(string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            Write(bytes, 0, bytes.Length);
        }
    }
}
