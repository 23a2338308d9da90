// Stand-in for the door access controller that CtrNet_v.Devices drives; the device is not here.
// A plain echo, not the controller: on 127.0.0.1:PORT, and on a serial device where one is named,
// it answers every frame with that same frame, ending it with CR LF (0x0D 0x0A) where it does not
// already end with 0x0A, and prints each frame it gets in hex.
// Usage: dotnet run --project stubs/Controller -- PORT [SERIAL-DEVICE]
namespace CtrNet_v.Stubs
{
    #region Import the required namespaces
    using System;
    using System.Collections.Generic;
    using System.IO.Ports;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;
    using System.Threading.Tasks;
    #endregion

    /// <summary>
    /// The Controller Stand-in
    /// </summary>
    public class Controller : IDisposable
    {
        #region Variable Members
        /// <summary>
        /// Member Variable of the TCP Listener
        /// </summary>
        private TcpListener Listener;

        /// <summary>
        /// Member Variable of the Serial Device
        /// </summary>
        private SerialPort Serial;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="Controller"/> class.
        /// </summary>
        /// <param name="PortNo">TCP port on 127.0.0.1 (0: any free port)</param>
        /// <param name="SerialDevice">Serial device to answer on, or null</param>
        public Controller(int PortNo, string SerialDevice = null)
        {
            this.Listener = new TcpListener(IPAddress.Loopback, PortNo);
            this.Listener.Start();
            Task.Factory.StartNew(this.ListenTCP, TaskCreationOptions.LongRunning);

            if (SerialDevice != null)
            {
                this.Serial = new SerialPort(SerialDevice, 9600, Parity.None, 8, StopBits.One);
                this.Serial.Open();
                Task.Factory.StartNew(this.ListenSerial, TaskCreationOptions.LongRunning);
            }
        }

        #region Property
        /// <summary>
        /// Gets the TCP port the stand-in listens on
        /// </summary>
        public int PortNo
        {
            get { return ((IPEndPoint)this.Listener.LocalEndpoint).Port; }
        }

        /// <summary>
        /// Gets the last frame received
        /// </summary>
        public byte[] LastFrame { get; private set; }
        #endregion

        #region Function
        /// <summary>
        /// Answer each TCP connection's frame
        /// </summary>
        private void ListenTCP()
        {
            while (true)
            {
                using (Socket Client = this.Listener.AcceptSocket())
                {
                    byte[] Frame = this.ReadFrame(() => Client.Available, Buffer => Client.Receive(Buffer));
                    if (Frame.Length > 0)
                    {
                        Client.Send(this.Answer(Frame, "TCP"));
                    }
                }
            }
        }

        /// <summary>
        /// Answer each frame of the serial device
        /// </summary>
        private void ListenSerial()
        {
            while (true)
            {
                byte[] Frame = this.ReadFrame(() => this.Serial.BytesToRead, Buffer => this.Serial.Read(Buffer, 0, Buffer.Length));
                byte[] Reply = this.Answer(Frame, "Serial");
                this.Serial.Write(Reply, 0, Reply.Length);
            }
        }

        /// <summary>
        /// Read one frame: the first bytes, then all that follows until the line is quiet for 30 ms
        /// </summary>
        /// <param name="Available">Count of bytes waiting</param>
        /// <param name="Read">Blocking read into the buffer</param>
        /// <returns>The <see cref="byte"/> array</returns>
        private byte[] ReadFrame(Func<int> Available, Func<byte[], int> Read)
        {
            List<byte> Frame = new List<byte>();
            byte[] Buffer = new byte[1024];
            int Count = Read(Buffer);
            while (Count > 0)
            {
                Frame.AddRange(Buffer.Take(Count));
                Thread.Sleep(30);
                Count = Available() > 0 ? Read(Buffer) : 0;
            }

            return Frame.ToArray();
        }

        /// <summary>
        /// The frame itself, ending with 0x0A
        /// </summary>
        /// <param name="Frame">Frame received</param>
        /// <param name="Line">TCP or Serial</param>
        /// <returns>The <see cref="byte"/> array</returns>
        private byte[] Answer(byte[] Frame, string Line)
        {
            this.LastFrame = Frame;
            Console.WriteLine("{0}: {1}", Line, BitConverter.ToString(Frame).Replace("-", " "));
            if (Frame[Frame.Length - 1] == 0x0A)
            {
                return Frame;
            }

            return Frame.Concat(new byte[] { 0x0D, 0x0A }).ToArray();
        }

        /// <summary>
        /// Stop listening
        /// </summary>
        public void Dispose()
        {
            this.Listener.Stop();
            if (this.Serial != null)
            {
                this.Serial.Close();
            }
        }
        #endregion

        /// <summary>
        /// Run the stand-in until it is stopped
        /// </summary>
        /// <param name="args">PORT [SERIAL-DEVICE]</param>
        public static void Main(string[] args)
        {
            Controller Device = new Controller(int.Parse(args[0]), args.Length > 1 ? args[1] : null);
            Console.WriteLine("Controller stand-in on 127.0.0.1:{0}{1}", Device.PortNo, args.Length > 1 ? " and " + args[1] : "");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
