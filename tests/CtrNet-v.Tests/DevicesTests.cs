namespace CtrNet_v.Tests
{
    #region Import the required namespaces
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;
    using CtrNet_v.Stubs;
    using Xunit;
    #endregion

    /// <summary>
    /// Each job of Devices, as a caller uses it, against the controller stand-in on 127.0.0.1
    /// </summary>
    public class DevicesTests : IDisposable
    {
        #region Variable Members
        /// <summary>
        /// Send Timing of every command (ms)
        /// </summary>
        private const int Timing = 200;

        /// <summary>
        /// The controller stand-in
        /// </summary>
        private Controller Device = new Controller(0);

        /// <summary>
        /// The library under test
        /// </summary>
        private Devices Client = new Devices();

        /// <summary>
        /// What GetBufferData or ShowEvent brought
        /// </summary>
        private string CommandMode, EventLog, Result;

        /// <summary>
        /// What GetBufferData brought
        /// </summary>
        private byte[] FeedBack;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="DevicesTests"/> class.
        /// </summary>
        public DevicesTests()
        {
            this.Client.Cnt_IP = "127.0.0.1";
            this.Client.Cnt_PortNo = this.Device.PortNo;
            // Each event overwrites the fields, so a test sees only the last event. EventLog is
            // set by both handlers, so it holds the name from whichever event fired last.
            this.Client.GetBufferData += (CommandMode, FeedBack, strLog) =>
            {
                this.CommandMode = CommandMode;
                this.FeedBack = FeedBack;
                this.EventLog = strLog;
            };
            this.Client.ShowEvent += (Events, tResult) =>
            {
                this.EventLog = Events;
                this.Result = tResult;
            };
        }

        /// <summary>
        /// Stop the stand-in
        /// </summary>
        public void Dispose()
        {
            this.Device.Dispose();
        }

        /// <summary>
        /// The device got Frame, and GetBufferData brought its answer line
        /// </summary>
        private void Answered(string CommandMode, string EventLog, string Frame)
        {
            // Turns the spaced hex text into bytes; for example, "06 44 4F 30 37" becomes five
            // bytes.
            byte[] Sent = Convert.FromHexString(Frame.Replace(" ", ""));
            Assert.Equal(Sent, this.Device.LastFrame);
            Assert.Equal(CommandMode, this.CommandMode);
            Assert.Equal(EventLog, this.EventLog);
            Assert.Equal(Sent.Last() == 0x0A ? Sent : Sent.Concat(new byte[] { 0x0D, 0x0A }), this.FeedBack);
        }

        #region Connect
        [Fact]
        public void Connect_ToListeningDevice_RaisesConnectSucceed()
        {
            // Locals captured by the handlers; Connect raises its events before returning, so they
            // can be checked right after.
            bool Succeed = false, Failed = false;
            this.Client.ConnectSucceed += () => Succeed = true;
            this.Client.ConnectFailed += () => Failed = true;

            this.Client.Connect();

            Assert.True(Succeed);
            Assert.False(Failed);
        }

        [Fact]
        public void Connect_WhereNothingListens_RaisesConnectFailed()
        {
            // Binding to port 0 and then stopping gives a port that was just free and now has no
            // listener.
            TcpListener Closed = new TcpListener(IPAddress.Loopback, 0);
            Closed.Start();
            this.Client.Cnt_PortNo = ((IPEndPoint)Closed.LocalEndpoint).Port;
            Closed.Stop();
            bool Succeed = false, Failed = false;
            this.Client.ConnectSucceed += () => Succeed = true;
            this.Client.ConnectFailed += () => Failed = true;

            this.Client.Connect();

            Assert.True(Failed);
            Assert.False(Succeed);
            // A failed Connect must also leave ConnectState false, not just raise ConnectFailed.
            Assert.False(this.Client.ConnectState);
        }

        [Fact]
        public void SerialLine_ConnectDisConnectAndCommands()
        {
            string Folder = Directory.CreateTempSubdirectory().FullName;
            string HostEnd = Path.Combine(Folder, "host"), DeviceEnd = Path.Combine(Folder, "device");
            // socat links two raw pseudo-terminals, so bytes written at HostEnd arrive at
            // DeviceEnd; the test needs socat installed.
            using (Process Cable = Process.Start("socat", $"pty,raw,echo=0,link={HostEnd} pty,raw,echo=0,link={DeviceEnd}"))
            {
                try
                {
                    // Waits at most 100 × 50 ms = 5 s for socat to create both links before using
                    // them.
                    for (int i = 0; i < 100 && !(File.Exists(HostEnd) && File.Exists(DeviceEnd)); i++)
                    {
                        Thread.Sleep(50);
                    }

                    this.Device.Dispose();
                    this.Device = new Controller(0, DeviceEnd);
                    this.Client.ConnectMode = 1;
                    this.Client.Cnt_IP = HostEnd;
                    this.Client.Cnt_PortNo = 9600;

                    this.Client.Connect();
                    Assert.True(this.Client.ConnectState);
                    // Connect 只檢查連接埠，不佔用它 (每個命令自行開啟)
                    string Port = new FileInfo(HostEnd).ResolveLinkTarget(true).FullName;
                    // Each entry in /proc/self/fd is a link to a file this process holds open. No
                    // entry pointing at the resolved pseudo-terminal means the client keeps no
                    // handle after Connect.
                    Assert.DoesNotContain(Port, Directory.GetFiles("/proc/self/fd").Select(Fd => new FileInfo(Fd).LinkTarget));

                    // These commands send the same frames over the serial line as their TCP tests
                    // below, so one set of expected frames covers both transports.
                    this.Client.EraseFunction("07", 3, Timing);
                    this.Answered("FE", "EraseFunction", "07 46 45 30 37 30 30 31 39 00 00 47 0D 0A");
                    this.Client.ReceiveData("07", Timing);
                    this.Answered("DE", "ReceiveData", "05 44 45 30 37");
                    this.Client.AcsGroup("07", "12", "01011100", true, false, "1100001100000001", Timing);
                    this.Answered("VM", "AcsGroup", "13 56 4D 30 37 30 30 31 32 35 3C 31 30 0C 03 00 01 00 00 00 00 00 00 00 00 00 00 00 00 47 47 47 47 47 47 47 0A");

                    // DisConnect must return true and clear the ConnectState set by Connect.
                    Assert.True(this.Client.DisConnect());
                    Assert.False(this.Client.ConnectState);
                }
                finally
                {
                    // Runs even when an assertion fails, so socat never outlives the test and the
                    // temporary links are removed.
                    Cable.Kill();
                    Directory.Delete(Folder, true);
                }
            }
        }
        #endregion

        #region Commands
        [Fact]
        public void Firmware()
        {
            // Every command test passes the same address and Timing, so only the command's own
            // fields change the frame.
            this.Client.Firmware("07", Timing);
            this.Answered("GV", "Firmware", "06 47 56 30 37");
        }

        [Fact]
        public void FunctionCode()
        {
            this.Client.FunctionCode("07", "0016", Timing);
            this.Answered("FE", "FunctionCode", "09 46 45 30 37 30 30 31 36 47 0D 0A");
        }

        [Fact]
        public void OpenDoor()
        {
            this.Client.OpenDoor("07", Timing);
            this.Answered("AD", "OpenDoor", "06 44 4F 30 37");
        }

        [Fact]
        public void Setting_Date()
        {
            // A fixed date keeps the frame the same on every run.
            this.Client.Setting_Date("07", new DateTime(2026, 12, 11), Timing);
            this.Answered("YS", "Setting_Date", "07 59 53 30 37 32 36 31 32 31 31 47 0D 0A");
        }

        [Theory]
        [InlineData(13, "30")] // 星期日
        [InlineData(11, "35")] // 星期五
        public void Setting_Time_DayOfWeekDigit(int Day, string Digit)
        {
            // The two cases differ only in the day of the month, so the single differing byte is
            // the weekday digit taken from the date.
            this.Client.Setting_Time("07", new DateTime(2026, 12, Day, 14, 5, 9), Timing);
            this.Answered("WS", "Setting_Time", "08 57 53 30 37 " + Digit + " 30 31 34 30 35 30 39 47 0D 0A");
        }

        [Theory]
        [InlineData(0, "30 30 30 30")]
        [InlineData(1, "30 30 31 36")]
        [InlineData(2, "30 30 31 38")]
        [InlineData(3, "30 30 31 39")]
        [InlineData(4, "30 30 37 32")]
        public void EraseFunction_TypeCodes(int EType, string Code)
        {
            // Types 0 to 4 each place a different four-byte code; the rest of the frame is the
            // same for every type.
            this.Client.EraseFunction("07", EType, Timing);
            this.Answered("FE", "EraseFunction", "07 46 45 30 37 " + Code + " 00 00 47 0D 0A");
        }

        [Fact]
        public void TimeZone_WeekBits()
        {
            // The week string of seven flags is packed into bytes rather than sent as text.
            this.Client.TimeZone("07", "01", "0800", "1730", "1111100", Timing);
            this.Answered("ZM", "TimeZone", "12 5A 4D 30 37 30 30 30 31 30 38 30 30 31 37 33 30 07 0C 30 30 30 30 47 0D 0A");
        }

        [Fact]
        public void AcsGroup_ZoneLegalAllTimePassAndFlagBits()
        {
            // The same call as in the serial test, so both transports are held to one frame.
            this.Client.AcsGroup("07", "12", "01011100", true, false, "1100001100000001", Timing);
            this.Answered("VM", "AcsGroup", "13 56 4D 30 37 30 30 31 32 35 3C 31 30 0C 03 00 01 00 00 00 00 00 00 00 00 00 00 00 00 47 47 47 47 47 47 47 0A");
        }

        [Theory]
        [InlineData(true, false, "31 30")]
        [InlineData(false, true, "30 31")]
        public void PAM_LegalAndAllTimePass(bool Legal, bool AllTimePass, string Flags)
        {
            // Between the two cases only the two flag bytes that follow the group change, one for
            // Legal and one for AllTimePass.
            this.Client.PAM("07", "12", "12345678", Legal, AllTimePass, "1234", "00000001", "ABCDEFGH", Timing);
            this.Answered("PM", "PAM", "14 50 4D 30 37 31 32 33 34 35 36 37 38 31 32 " + Flags + " 31 32 33 34 30 30 30 30 30 30 30 31 41 42 43 44 45 46 47 48 47 47 47 47 47 47 47 0A");
        }

        [Fact]
        public void DelPAM()
        {
            this.Client.DelPAM("07", "12", "12345678", Timing);
            this.Answered("PM", "DelPAM", "14 50 4D 30 37 31 32 33 34 35 36 37 38 31 32 30 30 31 31 31 31 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 30 47 47 47 47 47 47 47 0A");
        }

        [Fact]
        public void Inquiry_PAM()
        {
            this.Client.Inquiry_PAM("07", "12345678", Timing);
            this.Answered("PI", "Inquiry_PAM", "08 50 49 30 37 31 32 33 34 35 36 37 38 47 0D 0A");
        }

        [Theory]
        [InlineData(0, "52")]
        [InlineData(1, "57")]
        public void Setting_Counter_ReadAndWrite(int RW, string Mode)
        {
            // RW 0 and 1 change only the mode byte; the counter text and the remaining bytes stay
            // the same.
            this.Client.Setting_Counter("07", RW, "123", Timing);
            this.Answered("BC", "Setting_Counter", "08 42 43 30 37 " + Mode + " 30 30 31 32 33 47 00 0D 0A");
        }

        [Fact]
        public void CheckCI()
        {
            this.Client.CheckCI("07", Timing);
            this.Answered("CI", "CheckCI", "06 43 49 30 37");
        }

        [Fact]
        public void Inquiry_Date()
        {
            this.Client.Inquiry_Date("07", Timing);
            this.Answered("YI", "Inquiry_Date", "06 59 49 30 37");
        }

        [Fact]
        public void Inquiry_Time()
        {
            this.Client.Inquiry_Time("07", Timing);
            this.Answered("WI", "Inquiry_Time", "06 57 49 30 37");
        }

        [Fact]
        public void ReceiveData()
        {
            this.Client.ReceiveData("07", Timing);
            this.Answered("DE", "ReceiveData", "05 44 45 30 37");
        }

        [Theory]
        [InlineData(25, false, "30 30 30 32 35")]
        [InlineData(25, true, "54 54 54 54 54")]
        public void ReceiveDatabyDU_CountOrTT(int GetCount, bool TT, string Count)
        {
            // With TT true, the whole count field is replaced, so GetCount no longer appears in
            // the frame.
            this.Client.ReceiveDatabyDU("07", GetCount, TT, Timing);
            this.Answered("DU", "ReceiveDatabyDU", "08 44 55 30 37 52 " + Count + " 47 0D 0A");
        }
        #endregion

        #region Error paths
        [Fact]
        public void NoHandlerSubscribed_TimedOutAndAnswered()
        {
            // Bare has no handlers and no Cnt_IP. CheckCI has to return without throwing even
            // though nothing is reachable and nothing is subscribed.
            Devices Bare = new Devices();
            Bare.CheckCI("07", Timing);

            Bare.Cnt_IP = "127.0.0.1";
            Bare.Cnt_PortNo = this.Device.PortNo;
            Bare.OpenDoor("07", Timing);

            Assert.Equal(Convert.FromHexString("06444F3037"), this.Device.LastFrame);
        }

        [Fact]
        public void DeviceThatNeverAnswers_TimedOut()
        {
            // The listener never accepts or reads, so the client's frame gets no answer within
            // Timing.
            TcpListener Silent = new TcpListener(IPAddress.Loopback, 0);
            Silent.Start();
            this.Client.Cnt_PortNo = ((IPEndPoint)Silent.LocalEndpoint).Port;

            this.Client.OpenDoor("07", Timing);
            // Stopped only after the call returns, so the port stays open for the whole wait.
            Silent.Stop();

            Assert.Equal("OpenDoor", this.EventLog);
            Assert.Equal("timed out", this.Result);
            // FeedBack stays null because this instance's GetBufferData never fired; a timeout
            // comes only through ShowEvent.
            Assert.Null(this.FeedBack);
        }

        [Fact]
        public void Cnt_IPNeverSet_TimedOut()
        {
            // Cnt_IP is never set; the test expects a "timed out" ShowEvent rather than an
            // exception.
            Devices Unset = new Devices();
            Unset.ShowEvent += (Events, tResult) =>
            {
                this.EventLog = Events;
                this.Result = tResult;
            };

            Unset.CheckCI("07", Timing);

            Assert.Equal("CheckCI", this.EventLog);
            Assert.Equal("timed out", this.Result);
        }
        #endregion
    }
}
