// The one short example of CtrNet-v: connects to the controller, then sends a few commands and prints each answer.
// Usage: dotnet run --project example -- CNT_IP CNT_PORTNO CONNECTMODE ADDRESS
namespace CtrNet_v.Example
{
    #region Import the required namespaces
    using System;
    #endregion

    /// <summary>
    /// The Example Program
    /// </summary>
    public class Program
    {
        /// <summary>
        /// Connect, then send Firmware, Setting_Date, Setting_Time, OpenDoor and ReceiveDatabyDU
        /// </summary>
        /// <param name="args">CNT_IP CNT_PORTNO CONNECTMODE ADDRESS</param>
        public static void Main(string[] args)
        {
            Devices Device = new Devices();
            // Any of the four arguments missing makes args[n] throw before anything is sent.
            Device.Cnt_IP = args[0];
            Device.Cnt_PortNo = int.Parse(args[1]);
            Device.ConnectMode = int.Parse(args[2]);
            string Address = args[3];

            // Handlers are attached before Connect so the outcome event it raises is not missed.
            Device.ConnectSucceed += () => Console.WriteLine("ConnectSucceed");
            Device.ConnectFailed += () => Console.WriteLine("ConnectFailed");
            Device.GetBufferData += (CommandMode, FeedBack, strLog) =>
                Console.WriteLine("{0} {1}: {2}", CommandMode, strLog, BitConverter.ToString(FeedBack).Replace("-", " "));
            Device.ShowEvent += (Events, tResult) => Console.WriteLine("{0}: {1}", Events, tResult);

            Device.Connect();

            // One reading of the clock serves both date and time, so the two cannot straddle
            // midnight.
            DateTime Now = DateTime.Now;
            // The last argument is the send timing in milliseconds.
            Device.Firmware(Address, 500);
            Device.Setting_Date(Address, Now, 500);
            Device.Setting_Time(Address, Now, 500);
            Device.OpenDoor(Address, 500);
            Device.ReceiveDatabyDU(Address, 10, false, 500);
        }
    }
}
