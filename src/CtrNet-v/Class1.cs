/*
 * Drives a card reader over TCP or a serial port by building fixed-size command frames and
 * reporting each reply through events. Each public command method fills a byte template with the
 * two-byte device address and its own fields, then hands it to SendCommand. SendCommand opens a
 * fresh socket or serial port for that one exchange, sends the frame, collects reply frames split
 * at 0x0A until the line stays silent for the given timeout, and closes the connection. The joined
 * reply bytes go out through GetBufferData, and an exchange with no complete frame raises
 * ShowEvent with "timed out". Connect only probes whether the target is reachable and closes
 * again. The socket, serial port, timeout and response list are instance fields, so commands on
 * one instance must run one at a time.
 */
namespace CtrNet_v
{
    #region Import the required namespaces
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Sockets;
    using System.IO;
    using System.IO.Ports;
    using System.Text;
    using System.Threading;
    #endregion

    /// <summary>
    /// The Handler
    /// </summary>
    internal class GetBufferDataHandler
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetBufferDataHandler"/> class.
        /// </summary>
        public GetBufferDataHandler()
        {
        }
    }

    /// <summary>
    /// The Devices Class
    /// </summary>
    public class Devices
    {
        #region Event
        /// <summary>
        /// Show the Event Handler
        /// </summary>
        public delegate void ShowEventEventHandler(string Events, string tResult);
        /// <summary>
        /// Define the Event
        /// </summary>
        public event ShowEventEventHandler ShowEvent;

        /// <summary>
        /// Get the Buffer Data Handler
        /// </summary>
        public delegate void GetBufferDataHandler(string CommandMode, byte[] FeedBack, string strLog);
        /// <summary>
        /// Define the Event
        /// </summary>
        public event GetBufferDataHandler GetBufferData;
       
        #endregion

        #region Variable Members

        /// <summary>
        /// Const Value of Basic Length
        /// </summary>
        private const int BasicLength = 8;

        /// <summary>
        /// Member Variable of Event Log
        /// </summary>
        private string mvarEventLog = string.Empty;

        /// <summary>
        /// Member Variable of the Device Server IP
        /// </summary>
        private String mvarCnt_IP;

        /// <summary>
        /// Member Variable of the Connect Mode
        /// </summary>
        private int mvarConnectMode;

        /// <summary>
        /// Member Variable of the Port Number
        /// </summary>
        private int mvarCnt_PortNo;

        /// <summary>
        /// Member Variable of the Connect Flag
        /// </summary>
        private bool mvarConnectState;

        /// <summary>
        /// Member Variable of the Message
        /// </summary>
        private string mvarMsg;

        /// <summary>
        /// Member Variable of the Order
        /// </summary>
        private byte[] Cmd;

        /// <summary>
        /// Member Variable of the Comport
        /// </summary>
        private string comString;

        /// <summary>
        /// Member Variable of the Buffer Data
        /// </summary>
        private string BufferData;

        /// <summary>
        /// Member Variable of the Device Address
        /// </summary>
        private String mvarAddress;

        /// <summary>
        /// Member Variable of the Reader Type
        /// </summary>
        private int mvarReaderType;

        /// <summary>
        /// Member Variable of the Key Name
        /// </summary>
        private String mvarKeyName;

        /// <summary>
        /// Member Variable of the Connect Error
        /// </summary>
        private string mvarConnectError;
        #endregion

        #region Function Member Variables
        /// <summary>
        /// Member Variable of the Hardware Comport
        /// </summary>
        private SerialPort hComm = new SerialPort();

        /// <summary>
        /// TCPIP Member Variable of the Comport
        /// </summary>
        private TcpClient TCP = new TcpClient();
        
        /// <summary>
        /// TCP/IP Function Member Variables
        /// </summary>
        System.Net.Sockets.Socket PgSocket;

        /// <summary>
        /// TCP/IP Function Member Variables
        /// </summary>
        int TimeOut;

        /// <summary>
        /// Response List of TCP
        /// </summary>
        List<byte[]> TCPResponseList;

        /// <summary>
        /// Response List of Comm
        /// </summary>
        List<byte[]> CommResponseList;

        /// <summary>
        /// Comm Function Member Variables
        /// </summary>
        SerialPort PgSerial;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="Devices"/> class.
        /// </summary>
        public Devices()
        {
            #region Parameter Setting
            // Field initializers have already created both dictionaries before this body runs;
            // each key is added once, so Add never meets a duplicate here.
            CardTypeModeList.Add(CardTypeMode.S501K, "0000");
            CardTypeModeList.Add(CardTypeMode.S704K, "0001");
            CardTypeModeList.Add(CardTypeMode.UltraLight, "0003");

            // Each BaudRateNumber member maps to a two-digit code in enum order, from "00" for
            // 4800 to "05" for 38400.
            BaudRateNumberList.Add(BaudRateNumber.bps4800, "00");
            BaudRateNumberList.Add(BaudRateNumber.bps9600, "01");
            BaudRateNumberList.Add(BaudRateNumber.bps14400, "02");
            BaudRateNumberList.Add(BaudRateNumber.bps19200, "03");
            BaudRateNumberList.Add(BaudRateNumber.bps28800, "04");
            BaudRateNumberList.Add(BaudRateNumber.bps38400, "05");
            #endregion
        }

        #region Property

        /// <summary>
        /// Gets or sets the CNT_IP
        /// </summary>
        public string Cnt_IP
        {
            // Holds the reader's IP address in TCP mode or the serial port name in serial mode,
            // because Connect and SendCommand pass it on as either one.
            get { return mvarCnt_IP; }
            set { mvarCnt_IP = value; }
        }

        /// <summary>
        /// Gets or sets the Cnt_PortNo
        /// </summary>
        public int Cnt_PortNo
        {
            // Doubles as the TCP port number or the serial baud rate, depending on ConnectMode.
            get { return mvarCnt_PortNo; }
            set { mvarCnt_PortNo = value; }
        }

        /// <summary>
        /// Gets the ConnectState
        /// </summary>
        public bool ConnectState
        {
            // Set only by Connect and DisConnect. In TCP mode Connect calls DisConnect before it
            // returns, so this reflects the state after that close.
            get { return mvarConnectState; }
        }

        /// <summary>
        /// Gets or sets the Msg
        /// </summary>
        public string Msg
        {
            // Carries the message of the last exception caught by Connect or DisConnect;
            // exceptions thrown by the command methods are not recorded here.
            get { return mvarMsg; }
            set { mvarMsg = value; }
        }

        /// <summary>
        /// Gets or sets the ConnectMode
        /// </summary>
        public int ConnectMode
        {
            // Connect treats 0 as TCP and any other value as serial, while SendCommand treats 1 as
            // serial and any other value as TCP, so 0 and 1 are the only values both agree on.
            get { return mvarConnectMode; }
            set { mvarConnectMode = value; }
        }
        #endregion

        #region Event
        /// <summary>
        /// Connect Succeed Handler
        /// </summary>
        public delegate void ConnectSucceedEventHandler();
        /// <summary>
        /// Define the Event
        /// </summary>
        public event ConnectSucceedEventHandler ConnectSucceed;

        /// <summary>
        /// Connect Failed Handler
        /// </summary>
        public delegate void ConnectFailedEventHandler();
        /// <summary>
        /// Define the Event
        /// </summary>
        public event ConnectFailedEventHandler ConnectFailed;
        #endregion

        #region Function

        /// <summary>
        /// The Connect
        /// </summary>
        public void Connect(int Timing = 3000)
        {
            // Any exception in either branch lands in the catch below, which records the message
            // and clears the state without raising ConnectFailed.
            try
            {
                // State and error text are reset first, so a failed probe never leaves an earlier
                // success showing.
                this.mvarConnectState = false;
                this.mvarConnectError = "";
                if (mvarConnectMode == 0)
                {
                    // A new client is created on each call because a closed TcpClient cannot be
                    // connected again.
                    TCP = new TcpClient();
                    // Timing ミリ秒間うごかなかったらタイムアウト
                    IAsyncResult result = TCP.BeginConnect(mvarCnt_IP, mvarCnt_PortNo, null, null);
                    // Waits at most Timing milliseconds; with the default 3000, a target that has
                    // not answered within three seconds counts as failed, even if the attempt
                    // would succeed later.
                    result.AsyncWaitHandle.WaitOne(Timing, true);

                    // Both checks are needed: the wait can end by timeout with the attempt still
                    // pending, or the attempt can complete with an error and leave the client
                    // unconnected.
                    if (result.IsCompleted == false || TCP.Connected == false)
                    {
                        TCP.Close(); // 失敗した場合はソケットを閉じる
                        this.mvarConnectState = false;
                        if (ConnectFailed != null)
                            ConnectFailed();
                    }
                    else if (TCP.Connected)
                    {
                        this.mvarConnectState = true;
                        if (ConnectSucceed != null)
                            ConnectSucceed();
                    }

                    // The connection is only a probe and is closed again here on both paths,
                    // because every command opens its own socket.
                    this.DisConnect();
                }
                else
                {
                    // A new port object is built for each probe, named from Cnt_IP, with the baud
                    // rate from Cnt_PortNo and the same 8 data bits, no parity and one stop bit
                    // that Comm_SendCommand uses.
                    hComm = new SerialPort();
                    SerialPort objSerial = this.hComm;

                    objSerial.PortName = this.mvarCnt_IP; 
                    objSerial.Parity = System.IO.Ports.Parity.None;
                    objSerial.DataBits = 8;
                    objSerial.StopBits = StopBits.One;
                    objSerial.BaudRate = this.mvarCnt_PortNo;
                    objSerial.Handshake = Handshake.None;
                    objSerial.ReceivedBytesThreshold = 1;

                    // A freshly constructed SerialPort starts closed, so this branch is the one
                    // taken. Open throws if the port is missing or held elsewhere, and that
                    // exception goes to the catch.
                    if (!objSerial.IsOpen)
                    {
                        objSerial.Open();
                        objSerial.Close(); // 每個命令自行開啟連接埠
                        this.mvarConnectState = true;
                        if (ConnectSucceed != null)
                            ConnectSucceed();
                    }
                    else
                    {
                        this.mvarConnectState = false;
                        if (ConnectFailed != null)
                            ConnectFailed();
                    }
                }
            }
            catch (Exception exp)
            {
                mvarMsg = exp.Message;
                this.mvarConnectState = false;
            }

        }

        /// <summary>
        /// The DisConnect
        /// </summary>
        /// <returns>The <see cref="bool"/></returns>
        public bool DisConnect()
        {
            try
            {
                // Mode 0 closes the TCP client; any other value closes the serial port object
                // created by Connect.
                if (this.mvarConnectMode == 0)
                {
                    // The non-short-circuit & evaluates both sides. When the client has no socket
                    // or is not connected, false is returned and ConnectState is left as it was.
                    if ((TCP.Client != null) & TCP.Connected)
                    {
                        NetworkStream TCPStream = TCP.GetStream();
                        TCPStream.Close();
                        TCP.Close();
                        this.mvarConnectState = false;
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // Closing is attempted only if the port is open. The second check reports
                    // whether the port really ended up closed, returning true and clearing
                    // ConnectState when it did.
                    if (hComm.IsOpen == true)
                    {
                        hComm.Close();
                    }

                    if (hComm.IsOpen == true)
                    {
                        this.mvarConnectState = true;
                        return false;
                    }
                    else
                    {
                        this.mvarConnectState = false;
                        return true;
                    }
                }
            }
            catch (Exception exp)
            {
                mvarMsg = exp.Message;
                this.mvarConnectState = false;
                return false;
            }

        }
        #endregion

        #region Members of the Order Process

        #region Basic Function

        #region 01.讀取設備Firmware版本資訊

        /// <summary>
        /// 01 Firmware
        /// </summary>
        /// <param name="Address">設備位址</param>
        /// <param name="Timing">Send Timing</param>
        public void Firmware(string Address, int Timing)
        {
            // Five-byte template: bytes 0 to 2 are fixed and bytes 3 and 4 are placeholders for
            // the device address. This frame carries no 0x0D 0x0A tail.
            byte[] Command = new byte[] {0x06, 
                                         0x47, 0x56, 0x30, 0x30};
         
            // The address must encode to exactly two bytes. More would run past the five-byte
            // array, and fewer would make SendCommand's fixed two-byte copy throw.
            byte[] aryAddress = System.Text.Encoding.Default.GetBytes(Address);
            Array.ConstrainedCopy(aryAddress, 0, Command, 3, aryAddress.Length);

            // The "GV" code goes back with the reply through GetBufferData, so handlers can tell
            // which command answered.
            this.SendCommand(Command, Address, "GV", "Firmware", Timing);
        }
        #endregion

        #region 02.設定設備功能碼

        /// <summary>
        /// 02 FunctionCode
        /// </summary>
        /// <param name="Address">設備位址</param>
        /// <param name="F4">設備功能</param>
        /// <param name="Timing">Send Timing</param>
        public void FunctionCode(string Address, string F4, int Timing)
        {
            // Twelve bytes: the address goes to 3–4, F4 to the four zero slots 5–8, and the last
            // three bytes form a fixed tail ending in 0x0D 0x0A.
            byte[] Command = new byte[] {0x09,
                                         0x46, 0x45, 0x30, 0x30,
                                         0x00, 0x00, 0x00, 0x00,
                                         0x47, 0x0D, 0x0A }; 

            byte[] aryAddress = System.Text.Encoding.Default.GetBytes(Address);
            Array.ConstrainedCopy(aryAddress, 0, Command, 3, aryAddress.Length);

            // F4 is meant to encode to four bytes. A shorter value leaves zero bytes at the end of
            // 5–8, and the copy must fit within indices 5–11.
            byte[] aryF4 = System.Text.Encoding.Default.GetBytes(F4);
            Array.ConstrainedCopy(aryF4, 0, Command, 5, aryF4.Length);

            // This shares the "FE" code with EraseFunction, so GetBufferData handlers tell the two
            // apart by the strLog argument.
            this.SendCommand(Command, Address, "FE", "FunctionCode", Timing);
        }
        #endregion

        #region 03.開門4秒

        /// <summary>
        /// 03 OpenDoor
        /// </summary>
        /// <param name="Address">設備位址</param>
        /// <param name="Timing">Send Timing</param>
        public void OpenDoor(string Address, int Timing)
        {
            // Same five-byte shape as Firmware, with the address written over bytes 3–4 and no
            // line-ending tail.
            byte[] Command = new byte[] {0x06, 
                                         0x44, 0x4F, 0x30, 0x30};
           
            byte[] aryAddress = System.Text.Encoding.Default.GetBytes(Address);

            Array.ConstrainedCopy(aryAddress, 0, Command, 3, aryAddress.Length);

            // The "AD" code is only passed to GetBufferData as a label; nothing in this method
            // writes it into the frame.
            this.SendCommand(Command, Address, "AD", "OpenDoor", Timing);
        }
        #endregion

        #region 04.時間同步公總機時間(設定日期)

        /// <summary>
        /// 04 Setting_Date
        /// </summary>
        /// <param name="Address">設備位址</param>
        /// <param name="tDate">設定日期</param>
        /// <param name="Timing">Send Timing</param>
        public void Setting_Date(string Address, DateTime tDate, int Timing)
        {
            // Fourteen bytes: address at 3–4, six date digits at 5–10, and a fixed three-byte tail
            // from index 11 that ends in 0x0D 0x0A.
            byte[] Command = new byte[] {0x07,
                                         0x59, 0x53, 0x30, 0x30, 
                                         0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
                                         0x47, 0x0D , 0x0A };

            byte[] aryAddress = System.Text.Encoding.Default.GetBytes(Address);
            Array.ConstrainedCopy(aryAddress, 0, Command, 3, aryAddress.Length);

            // The format gives a two-digit year, month and day, always six ASCII digits, so the
            // copy fills exactly 5–10.
            string date = tDate.ToString("yyMMdd");
            byte[] aryDate = System.Text.Encoding.Default.GetBytes(date);
            Array.ConstrainedCopy(aryDate, 0, Command, 5, aryDate.Length);

            this.SendCommand(Command, Address, "YS", "Setting_Date", Timing);
        }
        #endregion

        #region 05.時間同步公總機時間(設定時間)

        /// <summary>
        /// 05 Setting_Time
        /// </summary>
        /// <param name="Address">設備位址</param>
        /// <param name="tTime">設定時間</param>
        /// <param name="Timing">Send Timing</param>
        public void Setting_Time(string Address, DateTime tTime, int Timing)
        {
            // Sixteen bytes: address at 3–4, eight characters of weekday and time at 5–12, then
            // the fixed three-byte tail.
            byte[] Command = new byte[] {0x08,
                                         0x57, 0x53, 0x30, 0x30,
                                         0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
                                         0x47, 0x0D, 0x0A };

            byte[] aryAddress = System.Text.Encoding.Default.GetBytes(Address);
            Array.ConstrainedCopy(aryAddress, 0, Command, 3, aryAddress.Length);

            string DayOfWeek = string.Empty;
            // Every DayOfWeek value has a case, so the string always has eight characters: the
            // weekday digit, a literal 0, then the two-digit 24-hour hour, minute and second. A
            // Monday at 14:05:09 gives "10140509".
            switch (tTime.DayOfWeek)
            {
                case System.DayOfWeek.Monday: // 星期一
                    DayOfWeek = "1" + tTime.ToString("0HHmmss"); // (1~6代表星期一到星期六)
                    break;
                case System.DayOfWeek.Tuesday: // 星期二
                    DayOfWeek = "2" + tTime.ToString("0HHmmss");
                    break;
                case System.DayOfWeek.Wednesday: // 星期三
                    DayOfWeek = "3" + tTime.ToString("0HHmmss");
                    break;
                case System.DayOfWeek.Thursday: // 星期四
                    DayOfWeek = "4" + tTime.ToString("0HHmmss");
                    break;
                case System.DayOfWeek.Friday: // 星期五
                    DayOfWeek = "5" + tTime.ToString("0HHmmss");
                    break;
                case System.DayOfWeek.Saturday: // 星期六
                    DayOfWeek = "6" + tTime.ToString("0HHmmss");
                    break;
                case System.DayOfWeek.Sunday: // 星期日
                    // Sunday goes out as 0, outside the 1 to 6 range used for the other days.
                    DayOfWeek = "0" + tTime.ToString("0HHmmss");
                    break;
            } 

            // All characters are ASCII digits, so Encoding.Default yields eight bytes, landing at
            // 5–12.
            byte[] aryTime = System.Text.Encoding.Default.GetBytes(DayOfWeek);
            Array.ConstrainedCopy(aryTime, 0, Command, 5, aryTime.Length);

            this.SendCommand(Command, Address, "WS", "Setting_Time", Timing);
        }
        #endregion

        #region 06.清除資料

        /// <summary>
        /// 06 EraseFunction
        /// </summary>
        /// <param name="Address">設備位址</param>
        /// <param name="EType">0.清除全部資料 1.清除遠端新卡資料 2.清除機器內新卡資料 3.清除遠端及機器內新卡資料 4.清除感應卡資料</param>
        /// <param name="Timing">Send Timing</param>
        public void EraseFunction(string Address, int EType, int Timing)
        {
            // Fourteen bytes: address at 3–4, the four-character erase code at 5–8, slots 9–10
            // left zero, and the three-byte tail from index 11.
            byte[] Command = new byte[] {0x07,
                                         0x46, 0x45, 0x30, 0x30,
                                         0x00, 0x00, 0x00, 0x00, 
                                         0x00, 0x00,
                                         0x47, 0x0D ,0x0A };

            byte[] aryAddress = System.Text.Encoding.Default.GetBytes(Address);
            Array.ConstrainedCopy(aryAddress, 0, Command, 3, aryAddress.Length);

            string cType = string.Empty;
            // Maps the EType values listed in the parameter doc to four-digit codes. Any other
            // value copies no bytes, so 5–8 keep their zero fill and the frame is still sent.
            switch (EType)
            {
                case 0: cType = "0000"; break;
                case 1: cType = "0016"; break;
                case 2: cType = "0018"; break;
                case 3: cType = "0019"; break;
                case 4: cType = "0072"; break;
            }
            byte[] aryEType = System.Text.Encoding.Default.GetBytes(cType);
            Array.ConstrainedCopy(aryEType, 0, Command, 5, aryEType.Length);

            this.SendCommand(Command, Address, "FE", "EraseFunction", Timing);
        }
        #endregion

        #region Time Zone

        /// <summary>
        /// TimeZone
        /// </summary>
        /// <param name="Address">設備位址</param>
        /// <param name="Zn">Time Zone Number</param>
        /// <param name="sTime">Start Time</param>
        /// <param name="eTime">End Time</param>
        /// <param name="ww">Week Bits</param>
        /// <param name="Timing">Send Timing</param>
        public void TimeZone(string Address, string Zn, string sTime, string eTime, string ww, int Timing)
        {
            // This frame is built by length rather than from a template: byte 0 and the tail at
            // 23–25 are set directly, and the ASCII body fills 1–22.
            byte[] Command = new byte[26];
            Command[0] = 0x12;
            Command[23] = 0x47;
            Command[24] = 0x0D;
            Command[25] = 0x0A;

            // The body must be exactly 22 bytes to meet the tail at 23. With a two-character Zn
            // and four-character sTime and eTime, the parts land at 1–2 for ZM, 3–4 for the
            // address, 5–6 for "00", 7–8 for Zn, 9–12 for sTime, 13–16 for eTime and 17–22 for the
            // "000000" filler.
            byte[] aryData = System.Text.Encoding.Default.GetBytes("ZM" + Address + "00" + Zn + sTime + eTime + "000000");
            Array.ConstrainedCopy(aryData, 0, Command, 1, aryData.Length);

            // The first two filler bytes are replaced by raw values, not ASCII digits: ww's first
            // three bits with a leading 0, and its next four bits. For ww "1111100", "0111" gives
            // 7 and "1100" gives 12. ww needs at least seven 0/1 characters, or Substring or the
            // base-2 parse throws.
            Command[17] = Convert.ToByte(Convert.ToInt32("0" + ww.Substring(0, 3), 2));
            Command[18] = Convert.ToByte(Convert.ToInt32(ww.Substring(3, 4), 2));

            this.SendCommand(Command, Address, "ZM", "TimeZone", Timing);
        }
        #endregion

        #region Access Group

        /// <summary>
        /// AcsGroup
        /// </summary>
        /// <param name="Address">設備位址</param>
        /// <param name="GroupNo">Group Number</param>
        /// <param name="ZZ">Zone Bits</param>
        /// <param name="Legal">Legal</param>
        /// <param name="AllTimePass">All Time Pass</param>
        /// <param name="FF">Flag Bits</param>
        /// <param name="Timing">Send Timing</param>
        public void AcsGroup(string Address, string GroupNo, string ZZ, bool Legal, bool AllTimePass, string FF, int Timing)
        {
            // Thirty-seven bytes: byte 0 and the tail at 34–36 are set directly, and the ASCII
            // body starts at index 1.
            byte[] Command = new byte[37];
            Command[0] = 0x13;
            Command[34] = 0x47;
            Command[35] = 0x0D;
            Command[36] = 0x0A;

            // With a two-character GroupNo, the body places VM at 1–2, the address at 3–4, "00" at
            // 5–6 and GroupNo at 7–8. It then places "00" at 9–10 and "??" at 11–12, which are
            // overwritten below, sixteen zeros at 13–28 for the flag bits, and the G run after
            // them.
            byte[] aryData = System.Text.Encoding.Default.GetBytes("VM" + Address + "00" + GroupNo + "00??0000000000000000GGGGGGG");
            Array.ConstrainedCopy(aryData, 0, Command, 1, aryData.Length);

            // Each four-bit half of ZZ becomes 0x30 plus its value, so "10100011" yields 0x3A and
            // 0x33. ZZ needs eight binary characters.
            Command[9] = Convert.ToByte(0x30 + Convert.ToInt32(ZZ.Substring(0, 4), 2));
            Command[10] = Convert.ToByte(0x30 + Convert.ToInt32(ZZ.Substring(4, 4), 2));

            // Writes 0x31 when a flag is true and 0x30 when it is false, at positions 11 and 12.
            Command[11] = Convert.ToByte(Legal ? 0x31 : 0x30);
            Command[12] = Convert.ToByte(AllTimePass ? 0x31 : 0x30);

            // Pads FF with '0' to 64 bits, which the loop turns into sixteen raw nibble values at
            // 13–28; "0110" becomes the byte 6. A 64-character FF fills those slots exactly.
            FF = FF.PadRight(64, '0');
            for (int i = 0; i < FF.Length / 4; i++)
            {
                string Bits = FF.Substring(i * 4, 4);
                int Value = Convert.ToInt32(Bits, 2);
                Command[i + 13] = Convert.ToByte(Value);
            }

            this.SendCommand(Command, Address, "VM", "AcsGroup", Timing);
        }
        #endregion

        #region Card Data

        /// <summary>
        /// PAM
        /// </summary>
        /// <param name="Address">設備位址</param>
        /// <param name="Gn">Group Number</param>
        /// <param name="ID">Card ID</param>
        /// <param name="Legal">Legal</param>
        /// <param name="AllTimePass">All Time Pass</param>
        /// <param name="Password">Password</param>
        /// <param name="EmpID">Employee ID</param>
        /// <param name="EmpData">Employee Data</param>
        /// <param name="Timing">Send Timing</param>
        public void PAM(string Address, string Gn, string ID, bool Legal, bool AllTimePass, string Password, string EmpID, string EmpData, int Timing)
        {
            // Forty-five bytes: byte 0 and 0x0D 0x0A at 43–44 are set directly. The body is copied
            // from index 1 and ends with its own run of seven G characters before the tail.
            byte[] Command = new byte[45];
            Command[0] = 0x14;
            Command[43] = 0x0D;
            Command[44] = 0x0A;

            // The body must total 42 bytes to reach index 42. With an eight-character ID and a
            // two-character Gn, the "00" falls at 15–16, where the flags are written next, and
            // Password, EmpID and EmpData share the 19 bytes from 17 to 35.
            byte[] aryData = System.Text.Encoding.Default.GetBytes("PM" + Address + ID + Gn + "00" + Password + EmpID + EmpData + "GGGGGGG");
            Array.ConstrainedCopy(aryData, 0, Command, 1, aryData.Length);

            // Writes 0x31 or 0x30 over the "00" placeholder. These fixed positions assume the
            // field lengths traced above.
            if (Legal)
            {
                Command[15] = 0x31;
            }
            else
            {
                Command[15] = 0x30;
            }

            // Same rule for the second flag, at index 16.
            if (AllTimePass)
            {
                Command[16] = 0x31;
            }
            else
            {
                Command[16] = 0x30;
            }

            this.SendCommand(Command, Address, "PM", "PAM", Timing);
        }

        /// <summary>
        /// DelPAM
        /// </summary>
        /// <param name="Address">設備位址</param>
        /// <param name="Gn">Group Number</param>
        /// <param name="ID">Card ID</param>
        /// <param name="Timing">Send Timing</param>
        public void DelPAM(string Address, string Gn, string ID, int Timing)
        {
            // Same 45-byte frame with the "PM" code as PAM, but a fixed filler replaces the flags,
            // password and employee fields; handlers tell deletion apart by the "DelPAM" log name.
            byte[] Command = new byte[45];
            Command[0] = 0x14;
            Command[43] = 0x0D;
            Command[44] = 0x0A;

            byte[] aryData = System.Text.Encoding.Default.GetBytes("PM" + Address + ID + Gn + "0011110000000000000000GGGGGGG");
            Array.ConstrainedCopy(aryData, 0, Command, 1, aryData.Length);

            this.SendCommand(Command, Address, "PM", "DelPAM", Timing);
        }

        /// <summary>
        /// Inquiry_PAM
        /// </summary>
        /// <param name="Address">設備位址</param>
        /// <param name="ID">Card ID</param>
        /// <param name="Timing">Send Timing</param>
        public void Inquiry_PAM(string Address, string ID, int Timing)
        {
            // Sixteen bytes. With an eight-character ID, "PI" + address + ID + "G" fills 1–13, and
            // 0x0D 0x0A sit at 14–15.
            byte[] Command = new byte[16];
            Command[0] = 0x08;
            Command[14] = 0x0D;
            Command[15] = 0x0A;

            byte[] aryData = System.Text.Encoding.Default.GetBytes("PI" + Address + ID + "G");
            Array.ConstrainedCopy(aryData, 0, Command, 1, aryData.Length);

            this.SendCommand(Command, Address, "PI", "Inquiry_PAM", Timing);
        }
        #endregion

        #region Counter

        /// <summary>
        /// Setting_Counter
        /// </summary>
        /// <param name="Address">設備位址</param>
        /// <param name="RW">0.Read 1.Write</param>
        /// <param name="Counter">Counter</param>
        /// <param name="Timing">Send Timing</param>
        public void Setting_Counter(string Address, int RW, string Counter, int Timing)
        {
            // Fifteen bytes: the 11-character body fills 1–11, index 12 stays zero, and 0x0D 0x0A
            // end the frame at 13–14.
            byte[] Command = new byte[15];
            Command[0] = 0x08;
            Command[13] = 0x0D;
            Command[14] = 0x0A;

            string Mode = string.Empty;
            // Only 0 selects read; every other RW value, negatives included, sends W.
            if (RW == 0)
            {
                Mode = "R";
            }
            else
            {
                Mode = "W";
            }

            // Counter is left-padded to five digits, so "42" goes out as "00042". Padding never
            // shortens a string, so the value must already be five characters or fewer.
            byte[] aryData = System.Text.Encoding.Default.GetBytes("BC" + Address + Mode + Counter.PadLeft(5, '0') + "G");
            Array.ConstrainedCopy(aryData, 0, Command, 1, aryData.Length);

            this.SendCommand(Command, Address, "BC", "Setting_Counter", Timing);
        }
        #endregion

        #region Inquiry

        /// <summary>
        /// CheckCI
        /// </summary>
        /// <param name="Address">設備位址</param>
        /// <param name="Timing">Send Timing</param>
        public void CheckCI(string Address, int Timing)
        {
            // Same five-byte shape as Firmware: the address overwrites bytes 3–4 and there is no
            // line-ending tail.
            byte[] Command = new byte[] {0x06,
                                         0x43, 0x49, 0x30, 0x30};

            byte[] aryAddress = System.Text.Encoding.Default.GetBytes(Address);
            Array.ConstrainedCopy(aryAddress, 0, Command, 3, aryAddress.Length);

            this.SendCommand(Command, Address, "CI", "CheckCI", Timing);
        }

        /// <summary>
        /// Inquiry_Date
        /// </summary>
        /// <param name="Address">設備位址</param>
        /// <param name="Timing">Send Timing</param>
        public void Inquiry_Date(string Address, int Timing)
        {
            // Five-byte query frame; only the template bytes and the "YI" label differ from
            // CheckCI.
            byte[] Command = new byte[] {0x06,
                                         0x59, 0x49, 0x30, 0x30};

            byte[] aryAddress = System.Text.Encoding.Default.GetBytes(Address);
            Array.ConstrainedCopy(aryAddress, 0, Command, 3, aryAddress.Length);

            this.SendCommand(Command, Address, "YI", "Inquiry_Date", Timing);
        }

        /// <summary>
        /// Inquiry_Time
        /// </summary>
        /// <param name="Address">設備位址</param>
        /// <param name="Timing">Send Timing</param>
        public void Inquiry_Time(string Address, int Timing)
        {
            // Five-byte query frame; the reply reaches handlers labelled "WI".
            byte[] Command = new byte[] {0x06,
                                         0x57, 0x49, 0x30, 0x30};

            byte[] aryAddress = System.Text.Encoding.Default.GetBytes(Address);
            Array.ConstrainedCopy(aryAddress, 0, Command, 3, aryAddress.Length);

            this.SendCommand(Command, Address, "WI", "Inquiry_Time", Timing);
        }

        /// <summary>
        /// ReceiveData
        /// </summary>
        /// <param name="Address">設備位址</param>
        /// <param name="Timing">Send Timing</param>
        public void ReceiveData(string Address, int Timing)
        {
            // Five-byte frame like the other queries; any reply frames are delivered joined, in
            // arrival order, under the "DE" label.
            byte[] Command = new byte[] {0x05,
                                         0x44, 0x45, 0x30, 0x30};

            byte[] aryAddress = System.Text.Encoding.Default.GetBytes(Address);
            Array.ConstrainedCopy(aryAddress, 0, Command, 3, aryAddress.Length);

            this.SendCommand(Command, Address, "DE", "ReceiveData", Timing);
        }
        #endregion

        #region 09.上傳卡片資料記錄(DU)

        /// <summary>
        /// 09 ReceiveDatabyDU
        /// </summary>
        /// <param name="Address">設備位址</param>
        /// <param name="GetCount">讀取筆數上限</param>
        /// <param name="TT">清除暫存區</param>
        /// <param name="Timing">Send Timing</param>
        public void ReceiveDatabyDU(string Address, int GetCount, bool TT, int Timing)
        {
            // Fourteen bytes: address at 3–4, a fixed byte at 5, the five-character count at 6–10,
            // and the three-byte tail from index 11.
            byte[] Command = new byte[] {0x08,
                                         0x44, 0x55, 0x30, 0x30, 
                                         0x52, 
                                         0x00, 0x00, 0x00, 0x00, 0x00,
                                         0x47, 0x0D, 0x0A };

            byte[] aryAddress = System.Text.Encoding.Default.GetBytes(Address);
            Array.ConstrainedCopy(aryAddress, 0, Command, 3, aryAddress.Length);

            string Count = string.Empty;
            // When TT is true, five T characters replace the count and GetCount is ignored;
            // otherwise GetCount 120 goes out as "00120".
            if (TT) 
            {
                Count = "TTTTT";
            }
            else
            {
                Count = GetCount.ToString().PadLeft(5, '0'); 
            }
            byte[] aryCount = System.Text.Encoding.Default.GetBytes(Count);
            Array.ConstrainedCopy(aryCount, 0, Command, 6, aryCount.Length);

            this.SendCommand(Command, Address, "DU", "ReceiveDatabyDU", Timing);
        }
        #endregion

        #endregion

        #region Check Sum
        /// <summary>
        /// Check the Sum
        /// </summary>
        /// <param name="Command"></param>
        /// <param name="Offset"></param>
        /// <param name="Count"></param>
        /// <returns>The <see cref="string"/></returns>
        private string CheckSum(byte[] Command, int Offset, int Count)
        {
            // XORs Count bytes starting at Offset and renders the result as at least two uppercase
            // hex digits. For example, 0x12 and 0x34 give 0x26, written "26", and a single 0x05
            // gives "05". A Count of 0 returns "00", and Offset plus Count must stay within the
            // array.
            int Sum = 0;
            for (int i = Offset; i < Offset + Count; i++)
            {
                Sum = Sum ^ Command[i];
            }

            return Convert.ToString(Sum, 16).PadLeft(2, '0').ToUpper();
        }
        #endregion

        #region Send Command
        /// <summary>
        /// Send the Command
        /// </summary>
        /// <param name="m_Command"></param>
        /// <param name="RAD"></param>
        /// <param name="ComMode"></param>
        /// <param name="EventLog"></param>
        /// <param name="Timing"></param>
        private void SendCommand(Byte[] m_Command, string RAD, string ComMode, string EventLog, int Timing)
        {
            // The log name is kept in a field and reported by whichever event fires below.
            mvarEventLog = EventLog;

            byte[] aryAddress = System.Text.Encoding.Default.GetBytes(RAD);
            // Copies exactly the first two bytes of RAD into 3–4 again, so RAD must encode to at
            // least two bytes or ConstrainedCopy throws.
            Array.ConstrainedCopy(aryAddress, 0, m_Command, 3, 2);

            // 清除 Response list
            this.TCPResponseList = new List<byte[]>();
            // The list is shared state: both transports fill it through the ref parameter, and the
            // code below reads it after they return.
            this.TCPResponseList.Clear();
            // 檢查是TCP or Comm Port
            if (mvarConnectMode == 1)
            {
                // Here 1 selects serial and every other value selects TCP. Exceptions from either
                // transport, such as a refused connection or a missing port, propagate out of
                // SendCommand and the public command method.
                this.Comm_SendCommand(mvarCnt_IP,
                                      mvarCnt_PortNo,
                                      Timing,
                                      m_Command,
                                      ref TCPResponseList);// 使用Comm送出命令
            }
            else
            {
                this.TCP_SendCommand(mvarCnt_IP,
                                     mvarCnt_PortNo,
                                     Timing,
                                     m_Command,
                                     ref TCPResponseList);// 使用TCP 送出命令
            }

            // Only complete frames ending in 0x0A reach the list. Bytes after the last 0x0A are
            // dropped by the readers, so a reply without that terminator is reported as timed out.
            if (this.TCPResponseList.Count > 0)
            {
                int TotalLength = 0;
                for (int x = 0; x < this.TCPResponseList.Count; x++)
                {
                    TotalLength += this.TCPResponseList[x].Length;
                }
                Byte[] FeedBack = new Byte[TotalLength];

                // Joins the frames in arrival order. With frames of 5 and 7 bytes, TotalLength is
                // 12; Copied is 5 after the first frame and 12 after the second, so the second
                // starts at 12 − 7 = 5.
                int Copied = 0;
                for (int x = 0; x < TCPResponseList.Count; x++)
                {
                    Byte[] data = this.TCPResponseList[x];
                    Copied += data.Length;
                    Array.ConstrainedCopy(data, 0, FeedBack, Copied - data.Length, data.Length);
                }

                // Handlers receive the command code, the joined bytes and the log name; with no
                // subscriber the reply is discarded.
                if (GetBufferData != null)
                    GetBufferData(ComMode, FeedBack, mvarEventLog);
            }
            else
            {
                // No complete frame arrived before the idle timeout, so the log name goes to
                // ShowEvent with the fixed text "timed out".
                if (ShowEvent != null)
                    ShowEvent(mvarEventLog, "timed out");
            }
        }
        #endregion

        #region TCP/IP and COMM Function

        /// <summary>
        /// TCP/IP Function
        /// </summary>
        /// <param name="ComportOrIP"></param>
        /// <param name="BaudRateOrPort"></param>
        /// <param name="timeout"></param>
        /// <param name="aryInfo"></param>
        /// <param name="ResponseList"></param>
        /// <param name="WaitResponseArrayCount"></param>
        private void TCP_SendCommand(string ComportOrIP, int BaudRateOrPort, int timeout, byte[] aryInfo, ref List<byte[]> ResponseList, int WaitResponseArrayCount = 0)
        {
            // The timeout is stored in a field because TCP_GetBufferData reads it from there
            // instead of taking a parameter.
            this.TimeOut = timeout;
            // The socket is created before the try so that the finally disposes it on every path,
            // including the early return for a null address.
            this.PgSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                // A null address returns with an empty list, which SendCommand reports as timed
                // out. Any other value must be a literal IP address, because IPAddress.Parse does
                // not resolve host names and throws on malformed text.
                if (ComportOrIP == null)
                    return;
                // connect to the reader's IP and port
                IPEndPoint Server = new IPEndPoint(IPAddress.Parse(ComportOrIP), BaudRateOrPort);
                // These one-second socket send and receive timeouts are separate from the idle
                // timeout used by the read loop.
                this.PgSocket.SendTimeout = 1000;
                this.PgSocket.ReceiveTimeout = 1000;
                // 嘗試連線
                this.PgSocket.Connect(Server);
                System.Threading.Thread.Sleep(20);
                // 發送命令
                try
                {
                    this.PgSocket.Send(aryInfo, aryInfo.Length, SocketFlags.None);
                }
                catch (Exception ex)
                {
                    // On a failed send the socket is disconnected and closed before rethrowing;
                    // the new Exception keeps only the original message, not its type or stack.
                    this.PgSocket.Disconnect(true);// 如果嘗試失敗則停止連線設備
                    this.PgSocket.Close();
                    System.Threading.Thread.Sleep(50);
                    throw new Exception(ex.Message);
                }
                // With a timeout of 0 the read loop ends at its first empty poll, so this
                // 100-second sleep is the only time allowed for the reply to arrive.
                if (timeout == 0)
                    System.Threading.Thread.Sleep(100000);
                // 讀取回應命令(連接狀態 將UID 儲存 至 BufferData)
                this.TCP_GetBufferData(ref ResponseList, WaitResponseArrayCount);
                // 終止設備連線
                this.PgSocket.Disconnect(true);
                this.PgSocket.Close();
                System.Threading.Thread.Sleep(20);
            }
            finally
            {
                // Runs on every exit, including after the send catch rethrows or the read throws.
                this.PgSocket.Dispose();
            }
        }

        /// <summary>
        /// TCP/IP get the Buffer Data 
        /// </summary>
        /// <param name="ResponseList"></param>
        /// <param name="WaitResponseArrayCount"></param>
        private void TCP_GetBufferData(ref List<byte[]> ResponseList, int WaitResponseArrayCount = 0)
        {
            // 儲存接受到的值
            DateTime BT = DateTime.Now;
            // Collects the frame in progress. It lives only for this call, so an unterminated tail
            // is lost when the loop ends.
            List<byte> aBytes = new List<byte>();
            aBytes.Clear();

            // Clearing through the ref parameter empties the caller's own list before any frames
            // are added.
            ResponseList.Clear();// 清除ResponseList同時清除內容

            // 判斷資料是否連續
            while (true)
            {
                // Polls every 50 ms. With TimeOut 500, the loop ends at the first empty poll more
                // than 500 ms after the last data, roughly 500 to 550 ms of silence.
                System.Threading.Thread.Sleep(50);

                // 判斷PgSocket 內是否有值
                int Num = this.PgSocket.Available;

                // 如果PgSocket 有值，開始跑迴圈
                if (Num > 0)
                {
                    // One Receive fills a buffer the size of the socket's receive buffer, and Num
                    // becomes the count actually read.
                    Byte[] Read = new Byte[this.PgSocket.ReceiveBufferSize];
                    Num = this.PgSocket.Receive(Read, Read.Length, SocketFlags.None);
                 
                    for (int i = 0; i < Num; i++)
                    {
                        aBytes.Add(Read[i]);

                        if (Read[i] == 10)  // 判斷傳到的值是否為"0x0A" 結束碼
                        {
                            // Each stored frame includes its 0x0A and any 0x0D before it, exactly
                            // as received.
                            ResponseList.Add(aBytes.ToArray());
                            // With the default WaitResponseArrayCount of 0 the check below never
                            // matches, because the list already holds at least one frame. A match
                            // ends only this byte loop, not the outer polling loop.
                            aBytes.Clear();
                            // 判斷WaitResponseArrayCount等於ResponseList筆數時，就直接跳出迴圈
                            if (WaitResponseArrayCount == ResponseList.Count)
                                break;
                        }
                    }
                    BT = DateTime.Now; // 如果有收到資料，從收到資料的時間開始再等TimeOut毫秒，無資料進來，才會跳離開迴圈
                }
                else
                {
                    // Reached only on an empty poll, so a steady stream of data keeps the loop
                    // running regardless of TimeOut.
                    if (DateTime.Now.Subtract(BT).TotalMilliseconds > this.TimeOut)
                    {
                        break;
                    }
                        
                }
            }
        }

        /// <summary>
        /// Comm Port Function
        /// </summary>
        /// <param name="ComportOrIP"></param>
        /// <param name="BaudRateOrPort"></param>
        /// <param name="timeout"></param>
        /// <param name="aryInfo"></param>
        /// <param name="ResponseList"></param>
        /// <param name="WaitResponseArrayCount"></param>
        private void Comm_SendCommand(string ComportOrIP, int BaudRateOrPort, int timeout, byte[] aryInfo, ref List<byte[]> ResponseList, int WaitResponseArrayCount = 0)
        {
 
            // The field carries the timeout to Comm_GetBufferData, which reads it from there.
            this.TimeOut = timeout;
            // A new port object is created on each call: named by ComportOrIP, at the baud rate in
            // BaudRateOrPort, with 8 data bits, no parity and one stop bit. It is stored in the
            // field that Comm_GetBufferData reads.
            this.PgSerial = new SerialPort(ComportOrIP, BaudRateOrPort, Parity.None, 8, StopBits.One);

            // The using block disposes the port on every exit, including when Open throws for a
            // missing or busy port; those exceptions still propagate to SendCommand's caller.
            using (PgSerial)
            {
                //- Enables the RTS line
                this.PgSerial.RtsEnable = true;
                //- Enables the DTR line
                this.PgSerial.DtrEnable = true;
                //- 設定讀取緩衝區的大小(1024 x 8)
                this.PgSerial.ReadBufferSize = (1024 * 8);
                //- 設定寫入緩衝區的大小(1024 x 8)
                this.PgSerial.WriteBufferSize = (1024 * 8);
                //- 設定讀取逾時(毫秒)
                this.PgSerial.ReadTimeout = 1000;
                //- 設定寫入逾時(毫秒)
                this.PgSerial.WriteTimeout = 1000;

                this.PgSerial.Open();
                // Bytes already waiting in the driver are dropped, so only data arriving after
                // this point is collected as the reply.
                this.PgSerial.DiscardInBuffer();
                System.Threading.Thread.Sleep(20);
                PgSerial.Write(aryInfo, 0, aryInfo.Length);

                // As with TCP, a timeout of 0 makes this 100-second sleep the only wait, since the
                // read loop then stops at its first empty poll.
                if (timeout == 0)
                    System.Threading.Thread.Sleep(100000);

                this.Comm_GetBufferData(ref ResponseList, WaitResponseArrayCount);

                this.PgSerial.Close();
                this.PgSerial.Dispose();
            }

        }

        /// <summary>
        /// Comm Port get the Buffer Data
        /// </summary>
        /// <param name="ResponseList"></param>
        /// <param name="WaitResponseArrayCount"></param>
        public void Comm_GetBufferData(ref List<byte[]> ResponseList, int WaitResponseArrayCount = 0)
        {
            // This method reads PgSerial, so it works only while Comm_SendCommand holds the port
            // open; with the field null or the port closed, BytesToRead throws.
            DateTime BT = DateTime.Now;
            List<byte> aBytes = new List<byte>();

            aBytes.Clear();
            ResponseList.Clear(); // 清除ResponseList同時清除內容

            // 依資料是否連續來判斷是否等待下個資料的進入
            // 在此以TimeOut毫秒來判斷是否有新值進入
            // 因為到這個階段已傳完資料所以等TimeOut毫秒後如沒有新值進入就判定設備出了狀況導致資料中斷無下一組值進入
            while (true)
            {
                // Same 50 ms polling as the TCP reader, so idle detection works at that
                // granularity.
                System.Threading.Thread.Sleep(50);

                if (this.PgSerial.BytesToRead > 0)
                {
                    // ReadExisting returns text decoded with the port's encoding, which
                    // Encoding.Default turns back into bytes before the 0x0A split.
                    string Feedback = this.PgSerial.ReadExisting();

                    Byte[] str = System.Text.Encoding.Default.GetBytes(Feedback);
                    for (int i = 0; i < str.Length; i++)
                    {
                        aBytes.Add(str[i]); // 依序將串列資料放入aBytes

                        if (str[i] == 10)  // 判斷是否為"0x0A" 結束碼
                        {
                            ResponseList.Add(aBytes.ToArray());
                            // Same frame rule as TCP_GetBufferData: a WaitResponseArrayCount of 0
                            // never matches, and a match leaves only the byte loop.
                            aBytes.Clear();
                            // 判斷WaitResponseArrayCount是否等於ResponseList筆數，如是，就直接跳出迴圈
                            if (WaitResponseArrayCount == ResponseList.Count)
                                break;
                        }
                    }

                    BT = DateTime.Now; // 如果有收到資料，從收到資料的時間開始再等TimeOut毫秒，無資料進來，才會跳離開迴圈
                }
                else
                {
                    // 等待回應指令TimeOut設定時間後 離開
                    if (DateTime.Now.Subtract(BT).TotalMilliseconds > this.TimeOut)
                    {
                        break;
                    }
                }
            }
        
        }

        #endregion

        #endregion

        #region Value
        /// <summary>
        /// CardType Mode
        /// </summary>
        public enum CardTypeMode
        {
            /// <summary>
            /// Define the S501K
            /// </summary>
            S501K,

            /// <summary>
            /// Define the S704K
            /// </summary>
            S704K,

            /// <summary>
            /// Define the UltraLight
            /// </summary>
            UltraLight
        }

        /// <summary>
        /// BaudRate Number
        /// </summary>
        public enum BaudRateNumber
        {
            /// <summary>
            /// Define the 4800
            /// </summary>
            bps4800,

            /// <summary>
            /// Define the 9600
            /// </summary>
            bps9600,

            /// <summary>
            /// Define the 14400
            /// </summary>
            bps14400,

            /// <summary>
            /// Define the 19200
            /// </summary>
            bps19200,

            /// <summary>
            /// Define the 28800
            /// </summary>
            bps28800,

            /// <summary>
            /// Define the 38400
            /// </summary>
            bps38400
        }

        #region Record
        /// <summary>
        /// ParentType - CardTypeMode
        /// </summary>
        public Dictionary<CardTypeMode, string> CardTypeModeList = new Dictionary<CardTypeMode, string>();

        /// <summary>
        /// ParentType - BaudRateNumber
        /// </summary>
        public Dictionary<BaudRateNumber, string> BaudRateNumberList = new Dictionary<BaudRateNumber, string>();
        #endregion

        #endregion
    }
}
