/*
 * Reads a serial-attached device's settings into public fields, or writes them back, through its
 * text command mode. Read and Write send an escape string and start a timer.
 * serialPort_DataReceived cuts each reply line out of the received text and hands it to
 * parseResponse, where the stage field picks the next command after each CMD, AOK, EXIT or
 * 'Storing in config' line. A read sends every get command at once and copies key=value replies
 * into the fields; a write sends one set command per AOK, then save and reboot. Open must succeed
 * and the event handlers must be attached before a run starts.
 */
using System;
using System.Timers;
using System.IO.Ports;

namespace IWT323Tool
{
    class IWT323
    {
        /// <summary>
        /// Step of the current read or write run. READY means no run is active, and the timer
        /// handlers use it to tell a finished run from a live one.
        /// </summary>
        public enum Stage
        {
            READY=0,
            R_CMD,
            R_ALL,
            W_CMD,
            W_SSID,
            W_PHRASE,
            W_DHCP,
            W_PROTO,
            W_COMM_OPEN,
            W_COMM_CLOSE,
            W_WLAN_JOIN,
            W_AUTOCONN,
            W_COMM_REMOTE,
            W_PORT,
            W_IP_ADDR,
            W_NET_MASK,
            W_GATE_WAY,
            W_OPT_FORMAT,
            W_DEVICE_ID,
            W_IP_REMOTE,
            W_IP_HOST,
            W_SYS_MASK,
            W_SYS_VALUE,
            W_REBOOT,
            W_SAVE,
            W_EXIT,
        };

        /// <summary>
        /// Written by Read, Write, the timer handlers and parseResponse, which run on the caller's
        /// thread, timer threads and the serial thread.
        /// </summary>
        public Stage stage;
        /// <summary>
        /// Sent as is by 'set ip proto'; a read sets it to 2 or 24 from the PROTO line.
        /// </summary>
        public int proto;

        /// <summary>
        /// readComplete and writeComplete carry true on success and false on timeout. These events
        /// are raised on serial or timer threads, not on the thread that called Read or Write.
        /// </summary>
        public event Action<bool> readComplete;
        public event Action<string> readError;
        public event Action<bool> writeComplete;
        public event Action<int> writeProgress;
        public event Action<int> readProgress;
        public event Action<string> addLog;
        SerialPort serialPort;
        /// <summary>
        /// Received text not yet ended by '\n'. It is kept between DataReceived calls, so a reply
        /// split across two reads is parsed once, whole.
        /// </summary>
        string line;

        /// <summary>
        /// Settings: a read fills them from replies, and a write sends them in the order given by
        /// the AOK chain in parseResponse.
        /// </summary>
        public int dhcp;
        public string ip_address;
        public int local_port;
        public int remote_port;
        public string net_mask;
        public string gate_way;
        public string host;
        public String ssid;
        public String phrase;
        public int autoconn;
        public string comm_remote;
        public string mac;
        public string deviceid;
        /// <summary>
        /// Hex digits without a prefix: a write sends 'set sys value 0x' followed by this text, so
        /// '0000' becomes 0x0000.
        /// </summary>
        public string sys_value;

        /// <summary>
        /// Recreated by each Read or Write and restarted on every CMD and AOK line, so the limit (5
        /// s for a read, 3 s for a write) applies to the gap between those replies.
        /// </summary>
        System.Timers.Timer timer;
        /// <summary>
        /// Created only under Mono, where it polls the port in place of the DataReceived event.
        /// </summary>
        System.Threading.Thread receiver;
        // Held while a reply is parsed and while a timeout is handled, so only one of them ends a run.
        readonly object sync = new object();

        /// <summary>
        /// Gives every setting a defined default, so a write before any read still sends complete
        /// commands. DataReceived is hooked once here, so reopening the port adds no second
        /// handler.
        /// </summary>
        public IWT323()
        {
            serialPort = new SerialPort();
            serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);
            ip_address = "";
            net_mask = "";
            gate_way = "";
            local_port = 0;
            remote_port = 0;
            host = "";
            ssid = "";
            phrase = "";
            autoconn = 0;
            comm_remote = "";
            dhcp = 0;
            proto = 0x02;
            mac = "";
            deviceid = "";
            sys_value = "0000";

            stage = Stage.READY;
        }

        public void Open(string portname)
        {
            serialPort.PortName = portname;
            if (receiver != null)
            {
                // The thread of an earlier session ends once its port is closed.
                receiver.Join();
            }
            serialPort.Open();
            // Drops any partial line from an earlier session, so the first reply is not joined to
            // old text.
            line = "";
            // Mono never raises DataReceived on Linux: a thread watches for bytes instead.
            if (Type.GetType("Mono.Runtime") != null)
            {
                receiver = new System.Threading.Thread(receive);
                receiver.IsBackground = true;
                receiver.Start();
            }
        }

        /// <summary>
        /// Mono polling loop: calls the same handler as DataReceived whenever bytes are waiting,
        /// otherwise sleeps 5 ms so it does not spin. It ends when Close makes IsOpen false, or
        /// when a read throws because the port went away.
        /// </summary>
        private void receive()
        {
            try
            {
                while (serialPort.IsOpen)
                {
                    if (serialPort.BytesToRead > 0)
                    {
                        serialPort_DataReceived(serialPort, null);
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(5);
                    }
                }
            }
            catch (InvalidOperationException)
            {
                // The port was closed, or its line hung up, while it was being read.
            }
            catch (System.IO.IOException)
            {
            }
        }

        public bool IsOpen()
        {
            return serialPort.IsOpen;
        }

        public void Close()
        {
            serialPort.Close();
        }

        /// <summary>
        /// Starts a read. The device's CMD reply to the escape string moves R_CMD to R_ALL. If the
        /// port write throws, stage is already R_CMD and the timer is running, so
        /// readComplete(false) still follows when the timer elapses.
        /// </summary>
        public void Read()
        {
            try
            {
                timer = new System.Timers.Timer(5000);
                timer.AutoReset = true;
                timer.Elapsed += new System.Timers.ElapsedEventHandler(read_timer_Elapsed);
                timer.Start();

                readProgress(0);
                addLog("R_CMD");
                stage = Stage.R_CMD;
                serialPort.Write("\rexit\r$$$");
            }
            catch (Exception e)
            {
                if (readError != null)
                {
                    readError(e.ToString());
                }
            }
        }

        /// <summary>
        /// Starts a write with a 3 s timer. Its errors also go to readError, since there is no
        /// separate write error event.
        /// </summary>
        public void Write()
        {
            try
            {
                timer = new System.Timers.Timer(3000);
                timer.AutoReset = true;
                timer.Elapsed += new System.Timers.ElapsedEventHandler(write_timer_Elapsed);
                timer.Start();

                writeProgress(0);
                stage = Stage.W_CMD;
                addLog("W_CMD");
                serialPort.Write("\rexit\r$$$");
            }
            catch (Exception e)
            {
                if (readError != null)
                {
                    readError(e.ToString());
                }
            }
        }

        private void read_timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Runs on a thread-pool thread; taking sync keeps it from running in the middle of
            // parseResponse.
            lock (sync)
            {
                // A timeout that was already due when the last reply ended the run reports nothing.
                if (stage == Stage.READY)
                {
                    return;
                }
                addLog("Read: Timed Out.");
                stage = Stage.READY;
                addLog("Read: READY(Forced)");
                // AutoReset is true, so without Stop the timer would fire again every interval,
                // and only the READY check would silence it.
                timer.Stop();
                readComplete(false);
            }
        }

        private void write_timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            lock (sync)
            {
                // A timeout that was already due when the last reply ended the run reports nothing.
                if (stage == Stage.READY)
                {
                    return;
                }
                addLog("Write: Timed Out.");
                stage = Stage.READY;
                addLog("Write: READY(Forced)");
                timer.Stop();
                writeComplete(false);
            }
        }

        /// <summary>
        /// Handles one line with its line ending already removed. Status lines advance the stage
        /// machine; a line starting with a known key is copied into a field. Only the first
        /// matching branch runs.
        /// </summary>
        private void parseResponse(string cmd)
        {
            addLog("   "+cmd);
            if (cmd.CompareTo("EXIT") == 0)
            {
                // EXIT matters only in R_ALL, where it answers the final exit of the batch, so it
                // comes after the get replies that filled the fields.
                switch (stage)
                {
                    case Stage.R_ALL:
                        timer.Stop();
                        stage = Stage.READY;
                        addLog("READY");
                        readProgress(100);
                        readComplete(true);
                        break;
                    default:
                        break;
                }
            }
            else if (cmd.CompareTo("CMD") == 0)
            {
                // Waits 250 ms under the lock before the next command; the timer restart below
                // comes after this wait, so the wait does not count against the limit.
                System.Threading.Thread.Sleep(250);
                switch (stage)
                {
                    case Stage.W_CMD:
                        stage = Stage.W_AUTOCONN;
                        addLog("W_AUTOCONN");
                        serialPort.Write(string.Format("set sys autoconn {0}\r",autoconn));
                        writeProgress(10);
                        break;
                    case Stage.R_CMD:
                        stage = Stage.R_ALL;
                        addLog("R_ALL");
                        // These commands go out together. Their key=value replies are parsed by
                        // the branches below while stage stays R_ALL, and the final exit brings
                        // the EXIT that ends the read.
                        serialPort.Write("get wlan\r");
                        serialPort.Write("get ip\r");
                        serialPort.Write("get dns\r");
                        serialPort.Write("get sys\r");
                        serialPort.Write("get comm\r");
                        serialPort.Write("get mac\r");
                        serialPort.Write("get opt\r");
                        serialPort.Write("exit\r");
                        readProgress(50);
                        break;
                    default:
                        break;
                }
                // Restarts the countdown so the next reply gets the full interval, even when the
                // stage did not change.
                timer.Stop();
                timer.Start();
            }
            else if (cmd.CompareTo("AOK") == 0)
            {
                // Each AOK acknowledges the last set command and sends the next one, in this
                // order: autoconn, ssid, join, comm open, comm close, phrase, dhcp, proto, local
                // port, comm remote, address, netmask, gateway, host, remote port, sys mask, sys
                // value, opt format, device id, save. An AOK in any other stage is ignored but
                // still restarts the timer.
                switch (stage)
                {
                    case Stage.W_AUTOCONN:
                        addLog("W_SSID");
                        stage = Stage.W_SSID;
                        serialPort.Write(string.Format("set wlan ssid {0}\r", ssid));
                        writeProgress(15);
                        break;
                    case Stage.W_SSID:
                        addLog("W_WLAN_JOIN");
                        stage = Stage.W_WLAN_JOIN;
                        serialPort.Write("set wlan join 1\r");
                        writeProgress(20);
                        break;
                    case Stage.W_WLAN_JOIN:
                        addLog("W_COMM_OPEN");
                        stage = Stage.W_COMM_OPEN;
                        serialPort.Write("set comm open 0\r");
                        writeProgress(25);
                        break;
                    case Stage.W_COMM_OPEN:
                        addLog("W_COMM_CLOSE");
                        stage = Stage.W_COMM_CLOSE;
                        serialPort.Write("set comm close 0\r");
                        writeProgress(30);
                        break;
                    case Stage.W_COMM_CLOSE:
                        addLog("W_PHRASE");
                        stage = Stage.W_PHRASE;
                        serialPort.Write(string.Format("set wlan phrase {0}\r", phrase));
                        writeProgress(35);
                        break;
                    case Stage.W_PHRASE:
                        addLog("W_DHCP");
                        stage = Stage.W_DHCP;
                        serialPort.Write(string.Format("set ip dhcp {0}\r", dhcp));
                        writeProgress(40);
                        break;
                    case Stage.W_DHCP:
                        addLog("W_PROTO");
                        stage = Stage.W_PROTO;
                        serialPort.Write(string.Format("set ip proto {0}\r", proto));
                        writeProgress(45);
                        break;
                    case Stage.W_PROTO:
                        addLog("W_PORT");
                        stage = Stage.W_PORT;
                        serialPort.Write(string.Format("set ip localport {0:d}\r", local_port));
                        writeProgress(50);
                        break;
                    case Stage.W_PORT:
                        addLog("W_COMM_REMOTE");
                        stage = Stage.W_COMM_REMOTE;
                        serialPort.Write(string.Format("set comm remote {0}\r", comm_remote));
                        writeProgress(55);
                        break;
                    case Stage.W_COMM_REMOTE:
                        addLog("W_IP_ADDR");
                        stage = Stage.W_IP_ADDR;
                        serialPort.Write(string.Format("set ip address {0}\r", ip_address));
                        writeProgress(60);
                        break;
                    case Stage.W_IP_ADDR:
                        addLog("W_NET_MASK");
                        stage = Stage.W_NET_MASK;
                        serialPort.Write(string.Format("set ip netmask {0}\r", net_mask));
                        writeProgress(65);
                        break;
                    case Stage.W_NET_MASK:
                        addLog("W_GATE_WAY");
                        stage = Stage.W_GATE_WAY;
                        serialPort.Write(string.Format("set ip gateway {0}\r", gate_way));
                        writeProgress(70);
                        break;
                    case Stage.W_GATE_WAY:
                        addLog("W_IP_HOST");
                        stage = Stage.W_IP_HOST;
                        serialPort.Write(string.Format("set ip host {0}\r", host));
                        writeProgress(75);
                        break;
                    case Stage.W_IP_HOST:
                        addLog("W_IP_REMOTE");
                        stage = Stage.W_IP_REMOTE;
                        serialPort.Write(string.Format("set ip remote {0}\r", remote_port));
                        writeProgress(80);
                        break;
                    case Stage.W_IP_REMOTE:
                        addLog("W_SYS_MASK");
                        stage = Stage.W_SYS_MASK;
                        // A fixed mask, unlike the neighbouring commands whose values come from
                        // fields.
                        serialPort.Write("set sys mask 0x21F0\r");
                        writeProgress(85);
                        break;
                    case Stage.W_SYS_MASK:
                        addLog("W_SYS_VALUE");
                        stage = Stage.W_SYS_VALUE;
                        serialPort.Write(string.Format("set sys value 0x{0}\r",sys_value));
                        writeProgress(90);
                        break;
                    case Stage.W_SYS_VALUE:
                        addLog("W_OPT_FORMAT");
                        stage = Stage.W_OPT_FORMAT;
                        serialPort.Write("set opt format 1\r");
                        writeProgress(95);
                        break;
                    case Stage.W_OPT_FORMAT:
                        addLog("W_DEVICE_ID");
                        stage = Stage.W_DEVICE_ID;
                        serialPort.Write(string.Format("set opt deviceid {0}\r", deviceid));
                        // Progress reaches 100 before save is sent, and it stays there until
                        // writeComplete.
                        writeProgress(100);
                        break;
                    case Stage.W_DEVICE_ID:
                        addLog("W_SAVE");
                        stage = Stage.W_SAVE;
                        serialPort.Write("save\r");
                        writeProgress(100);
                        break;
                    default:
                        break;
                }
                timer.Stop();
                timer.Start();
            }
            else if (cmd.CompareTo("Storing in config") == 0)
            {
                // In W_SAVE this reply ends the write: reboot is sent and success is reported
                // without waiting for any answer to reboot. In other stages the line is ignored.
                switch (stage)
                {
                    case Stage.W_SAVE:
                        addLog("READY");
                        stage = Stage.READY;
                        serialPort.Write("reboot\r");
                        timer.Stop();
                        writeProgress(100);
                        writeComplete(true);
                        break;
                    default:
                        break;
                }
            }
            else if (cmd.IndexOf("SSID=", 0) == 0)
            {
                // Drops the five-character key, so 'SSID=abc' gives 'abc'. This line and
                // Passphrase are taken in any stage; DHCP, GW, IP and NM are read only in R_ALL.
                ssid = cmd.Substring(5);
            }
            else if (cmd.IndexOf("Passphrase=", 0) == 0)
            {
                phrase = cmd.Substring(11);
            }
            else if ((stage == Stage.R_ALL) && (cmd.IndexOf("DHCP=",0) == 0))
            {
                // Any value other than exactly ON, including an empty one, gives 0.
                if (cmd.CompareTo("DHCP=ON") == 0)
                {
                    dhcp = 1;
                }
                else
                {
                    dhcp = 0;
                }
            }
            else if ((stage == Stage.R_ALL) && (cmd.IndexOf("GW=",0) == 0))
            {
                gate_way = cmd.Substring(3);
            }
            else if ((stage == Stage.R_ALL) && (cmd.IndexOf("IP=",0) == 0))
            {
                int s=cmd.IndexOf(':');
                if (s != -1)
                {
                    ip_address = cmd.Substring(3, s - 3);
                    local_port = int.Parse(cmd.Substring(s + 1));
                }
                else
                {
                    ip_address = "0.0.0.0";
                    local_port = 0;
                }
            }
            else if ((stage == Stage.R_ALL) && (cmd.IndexOf("NM=",0) == 0)) 
            {
                net_mask = cmd.Substring(3);
            }
            else if (cmd.IndexOf("Autoconn=", 0) == 0) 
            {
                // The text after the nine-character key must be a whole number, or int.Parse
                // throws.
                autoconn = int.Parse(cmd.Substring(9));
            }
            else if (cmd.IndexOf("REMOTE=",0) == 0)
            {
                // The value is kept only when it starts with 'GET ' right after the key, and then
                // without those four characters: 'REMOTE=GET abc' gives 'abc'. Any other value
                // clears comm_remote.
                if (cmd.IndexOf("GET ") == 7)
                {
                    comm_remote = cmd.Substring(11);
                }
                else
                {
                    comm_remote = "";
                }
            }
            else if (cmd.IndexOf("HOST=",0) == 0)
            {
                // Keeps the text before the first colon, so 'HOST=a.b.c.d:2000' gives a.b.c.d and
                // the port is not stored. Without a colon, host becomes 0.0.0.0.
                int s = cmd.IndexOf(':');
                if (s != -1)
                {
                    host = cmd.Substring(5, s-5);
                }
                else
                {
                    host = "0.0.0.0";
                }
            }
            else if (cmd.IndexOf("PROTO=") == 0)
            {
                // A PROTO line without HTTP gives 2 and one with it gives 24; a write sends back
                // whichever value was read.
                if (cmd.IndexOf("HTTP") == -1)
                {
                    proto = 2;
                }
                else
                {
                    proto = 24;
                }
            }
            else if (cmd.IndexOf("Mac Addr=", 0) == 0)
            {
                // Both 'Mac Addr=' and 'DeviceId=' are nine characters long, hence Substring(9).
                mac = cmd.Substring(9);
            }
            else if (cmd.IndexOf("DeviceId=", 0) == 0) 
            {
                deviceid = cmd.Substring(9);
            }
        }

        /// <summary>
        /// Called by SerialPort on its event thread, or by receive under Mono. It reads every byte
        /// now waiting and decodes it as ASCII, where bytes above 0x7F become '?'. Each complete
        /// line up to '\n' is cut out and parsed; text after the last '\n' stays in line for the
        /// next call.
        /// </summary>
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            int n = serialPort.BytesToRead;
            byte[] received = new byte[n];
            serialPort.Read(received,0,n);

            line += System.Text.Encoding.ASCII.GetString(received);

            int i;
            while ((i = line.IndexOf('\n')) != -1)
            {
                string cmdline;

                cmdline = line.Substring(0, i);                    // Shift Current line
                // TrimEnd removes every trailing '\r', so 'AOK\r\r' still matches AOK.
                cmdline = cmdline.TrimEnd('\r');
                line = line.Substring(i + 1);

                // The lock is taken once per line, so a timeout can fall between two lines but not
                // inside one.
                lock (sync)
                {
                    parseResponse(cmdline);
                }
            }

        }
    }
}
