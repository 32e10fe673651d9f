/*
 * Drives one serial port to a device: GetPeriodicInfo opens it, queries a device info line and an
 * IMEI, and records the device type that later selects the upload packet format and port handling.
 * SendFile runs the upload on a thread-pool thread, holding a monitor on the port while it pushes
 * the device into its UART boot mode and streams a YModem-style packet sequence, reporting each
 * stage through events. The _isBusy flag ties opening and closing to that upload, and _buffer
 * collects replies between polls. After a successful upload it watches for the port vanishing from
 * the system, or for a 60 second timer, and then raises PortClosedByDevice.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Timers;
using Jalterex.IO.SerialPort;
using Jalterex.Logging;
using System.Text;
using System.Linq;
using FirmwareUpdated.Protocol.Parsing;
using FirmwareUpdated.Protocol.Requesting;
using FirmwareUpdated.Protocol.YModem;
using System.Collections.Generic;
using System.IO;
using Timer = System.Timers.Timer;

namespace FirmwareUpdated.Protocol
{
    /// <summary>
    /// Usually reached through Instance, though the public constructor also allows separate
    /// instances, each with its own port.
    /// </summary>
    public class GpsSerialPort : IDisposable
    {
        #region Private fields

        private readonly ILog _log = LogManager.GetLogger(typeof(GpsSerialPort));
        private readonly SerialPort _port;
        private readonly SerialPortService _serialPortService;
        /// <summary>
        /// Started only after a successful upload; when it elapses, watching ends and
        /// PortClosedByDevice is raised even without a removal.
        /// </summary>
        private readonly Timer _serialPortServiceTimer;
        /// <summary>
        /// Set only by the upload task; while true, the wrapper Close refuses to close the port.
        /// </summary>
        private bool _isBusy;
        /// <summary>
        /// 0 until known, 1 or 2 from the info reply, 4 from a .xim file name; it selects the
        /// packet format, the baud rate and whether the port is closed and reopened around the
        /// boot-mode request.
        /// </summary>
        private int _deviceType;
        /// <summary>
        /// Reply text gathered by FillBuffer during the upload; each stage clears it before sending
        /// so a match can only come from the new reply.
        /// </summary>
        private readonly StringBuilder _buffer;

        private static  GpsSerialPort _instance;
        #endregion

        #region Singleton

        public static GpsSerialPort Instance
        {
            // Created on first access and reused afterwards.
            get { return _instance ?? (_instance = new GpsSerialPort()); }
        }

        #endregion
        
        #region Constructor

        public GpsSerialPort()
        {
            _log.Info("Creating GpsSerialPort.");
            _port = new SerialPort();
            //Filling port list
            string[] portNames = (Utilities.GetPortNamesSortedByNumber());
            // With no ports present, the name stays at SerialPort's own default until PortName is
            // set.
            if (portNames.Length > 0)
                _port.PortName = portNames[0];
            _port.DataBits = GpsSerialPortConstants.DataBits;
            _port.BaudRate = GpsSerialPortConstants.BaudRate;
            _port.Parity = GpsSerialPortConstants.Parity;
            _port.StopBits = GpsSerialPortConstants.StopBits;
            _port.Encoding = GpsSerialPortConstants.Encoding;
            _port.Handshake = GpsSerialPortConstants.Handshake;
            _port.NewLine = Parsing.Constants.ResponsePacketEndToken;
            _port.DtrEnable = true;
            _port.RtsEnable = true;

            _port.PinChanged += _port_PinChanged;
            _port.DataReceived += _port_DataReceived;
            _port.ErrorReceived += _port_ErrorReceived;

            _buffer = new StringBuilder();

            _serialPortService = new SerialPortService();

            // Not started here; StartWatchingPortClosed starts it and each elapse calls
            // StopWatchingPortClosed, which stops it again.
            _serialPortServiceTimer = new Timer { Interval = 60000 };
            _serialPortServiceTimer.Elapsed += _serialPortServiceTimer_Elapsed;
            _log.Info("GpsSerialPort created.");
        }

        private void _serialPortServiceTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            StopWatchingPortClosed();
        }

        #endregion


        /// <summary>
        /// A .xim extension in any letter case marks the device as type 4 and switches to the fast
        /// rate; other extensions change nothing, so an earlier .xim choice stays in force.
        /// </summary>
        public void UpdatePortByFileName(string fileName)
        {
            if (Path.GetExtension(fileName).ToLower().Equals(".xim"))
            {
                _port.BaudRate = GpsSerialPortConstants.FmbBaudrate;
                _deviceType = 4;
            }
        }
        
        public string PortName
        {
            get { return _port.PortName; }
            set
            {
                // Failures, such as changing the name while the port is open, are logged and
                // raised through Error instead of thrown.
                try
                {
                    _port.PortName = value;
                    _log.DebugFormat("Setting portname {0}", _port.PortName);
                }
                catch (Exception e)
                {
                    _log.DebugFormat("While setting PortName.", e);
                    OnError(e);
                }
            }
        }
        public bool IsOpen
        {
            get { return _port.IsOpen; }
        }
        public bool IsBusy
        {
            get { return _isBusy; }
        }

        /// <summary>
        /// True only for type 4, which keeps the port open after GetPeriodicInfo and skips the
        /// close and reopen around the boot-mode request.
        /// </summary>
        public bool isFmbDevice
        {
            get { return _deviceType == 4; }
        }

        #region Private Methods

        /// <summary>
        /// Opens the port when an upload starts and closes it when it ends; _isBusy must already
        /// hold its new value, because Close refuses while it is true.
        /// </summary>
        private void OnChangedBusy()
        {
            if (_isBusy)
            {
                Open();
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Returns true when the port is already open or opens now, false otherwise; exceptions are
        /// only logged, never raised through Error.
        /// </summary>
        public bool Open()
        {
            if (_port.IsOpen)
            {
                return _port.IsOpen;
            }
            try
            {
                // Type 4 always starts at the fast rate, even if an earlier fallback left the
                // slower one set.
                if (isFmbDevice)
                {
                    _port.BaudRate = GpsSerialPortConstants.FmbBaudrate;
                }
                
                _port.Open(); 
                _log.InfoFormat("Port {0} Opened on {1} Baudrate", _port.PortName, _port.BaudRate);
                return true;
            }
            catch (Exception e)
            {
                _log.ErrorFormat("While opening port {0} Exception:{1}", PortName, e);
                // Only type 4 gets a second attempt, at BaudRate; other types return false at
                // once.
                if (isFmbDevice)
                {
                    if (!_port.IsOpen)
                    {
                        // The slower rate stays set after this, so later reads on type 4 run at
                        // 115200 until the next Open.
                        _port.BaudRate = GpsSerialPortConstants.BaudRate;
                        try
                        {
                            _port.Open();
                            _log.InfoFormat("Port {0} Opened on {1} Baudrate2", _port.PortName,
                                _port.BaudRate);
                            return true;
                        }
                        catch (Exception e2)
                        {
                            _log.ErrorFormat("While opening port {0} Exception2:{1}", PortName, e2);
                            return false;
                        }
                    }
                }
                return false;
            }
        }

        public bool Close()
        {
            // Refuses while an upload holds the port, returning false without closing it.
            if (_isBusy)
            {
                return false;
            }
            try
            {
                _port.Close();
            } 
            
            catch (InvalidOperationException e)
            {
                _log.ErrorFormat("While closing port {0} Exception:{1}", PortName, e);
                return false;
            }
            catch (Exception e)
            {
                _log.ErrorFormat("While closing port {0} Exception:{1}", PortName, e);
            }
            return !_port.IsOpen;
        }

        #region EventHandling

        /// <summary>
        /// These events, except CodeVersionReceived, are raised synchronously on the calling
        /// thread; during an upload that is a thread-pool thread, so UI listeners must marshal back
        /// themselves.
        /// </summary>
        public event EventHandler<GpsSerialPortErrorEventArgs> Error;
        public event EventHandler<DeviceFoundEventArgs> DeviceFound;
        public event EventHandler<ConnectButtonEventArgs> ConnectPressed;
        public event EventHandler<DisconnectButtonEventArgs> DisconnectPressed;
        public event EventHandler<ImeiReceivedEventArgs> ImeiReceived;
        public event EventHandler Timeout;

        protected void OnError(Exception error)
        {
            if (Error != null)
            {
                Error(this, new GpsSerialPortErrorEventArgs(error));
            }
        }

        protected void OnDeviceFound(bool found, string portName)
        {
            if (DeviceFound != null)
            {
                DeviceFound(this, new DeviceFoundEventArgs(found, portName));
            }
        }

        /// <summary>
        /// Public so the UI side can raise the button events through this object; it does no port
        /// work.
        /// </summary>
        public void OnConnectPressed()
        { 
            if (ConnectPressed != null)
            {
                ConnectPressed(this, new ConnectButtonEventArgs());
            }
        }

        public void OnDisconnectPressed()
        {
            if (DisconnectPressed != null)
            {
                DisconnectPressed(this, new DisconnectButtonEventArgs());
            }
        }

        protected void OnImei(string imei)
        {
            if (ImeiReceived != null)
            {
                ImeiReceived(this, new ImeiReceivedEventArgs(imei));
            }
        }
        protected void OnTimeout()
        {
            if (Timeout != null)
            {
                Timeout(this, EventArgs.Empty);
            }
        }
      
  
        #endregion
        #endregion

        #region packet handling

        /// <summary>
        /// Fills string buffer with new data.
        /// </summary>
        private void FillBuffer()
        {
            // Reads only what is already waiting, so callers poll it in loops; a read error is
            // logged and raised through Error, and the calling loop keeps going until its timeout.
            try
            {
                if (_port.BytesToRead > 0)
                    _buffer.Append(_port.ReadExisting());
            }
            catch (Exception e)
            {
                _log.Error("FillBuffer().", e);
                OnError(e);
            }
        }

        /// <summary>
        /// Clears string buffer.
        /// </summary>
        private void ClearBuffer()
        {
            _buffer.Remove(0, _buffer.Length);
        }

        private void Send(IRequestPacket requestPacket)
        {
            // A failed write is reported through Error and the caller goes on to its reply wait,
            // which then runs to its timeout.
            try
            {
                _port.Write(requestPacket.Request);
                _log.DebugFormat("-->:{0}", requestPacket.Request);
            }
            catch (Exception e)
            {
                _log.Error("Send()", e);
                OnError(e);
            }
        }

        /// <summary>
        /// Returns false only when the port cannot be opened; otherwise true even if neither reply
        /// came, so results reach callers only through CodeVersionReceived and ImeiReceived. Each
        /// phase resends its query until a match or two seconds pass, and each try takes at least
        /// 100 ms inside ReadInfo.
        /// </summary>
        public bool GetPeriodicInfo()
        {
            
            //Если мы не можем открыть выбранный порт, то выбрасываем ошибку
            if (!_port.IsOpen)
            {
                if (!Open())
                {
                    OnError(new Exception("Can`t open selected port!"));
                    return false;
                }
            }

            Thread.Sleep(500);

            // Only empties _buffer; ReadInfo reads straight from the port, so bytes already
            // waiting there still reach the first read.
            ClearBuffer();
            
            // пытаемся сначала получить версию загрузчика в течение двух секунд
            DateTime startTime = DateTime.Now;
            TimeSpan passedTime = new TimeSpan();

            while (passedTime.TotalMilliseconds < 2000)
            {
                _port.Write(".tst_device_info\r\n");

                // Also sets _deviceType from the matched prefix unless the type is 4; when no
                // matching line is found it returns null and leaves the type unchanged.
                string[] Infostring = ReadInfo(true);

                if (Infostring != null)
                {
                    // Accepts the reply only when its first comma field has at least two dots,
                    // e.g. "1.2.3" splits into three parts; otherwise the loop queries again.
                    if (Infostring[0].Split('.').Length > 2)
                    {
                        // If raising throws, the exception is swallowed and the query repeats
                        // after 20 ms instead of the loop stopping.
                        try
                        {
                            OnCodeVersionReceived(Infostring[0]);
                            break;
                        }
                        catch
                        {
                        }
                        Thread.Sleep(20);
                    }
                }

                passedTime = DateTime.Now.Subtract(startTime);
            }
            
            //теперь пытаемся получить IMEI в течение двух секунд
            ClearBuffer();
            startTime = DateTime.Now;
            passedTime = new TimeSpan();

            List<string> RawInfolist = new List<string>();
            while (passedTime.TotalMilliseconds < 2000)
            {
                _port.Write(".imei\r\n");

                // ReadInfo(false) never returns null: splitting always yields at least one
                // element, an empty string when nothing arrived, so validity rests on ImeiResponse
                // alone.
                string[] Infostring = ReadInfo(false);

                // если было что-то найдено
                if (Infostring != null)
                {
                    // для отладки, сохраняем всю информацию в список
                    RawInfolist.AddRange(Infostring);

                    // пробуем распознать ответ
                    IResponsePacket imeirespons = new ImeiResponse(Infostring[0]);

                    // если удалось, то передаем IMEI
                    if (imeirespons.IsValid)
                    {
                        try
                        {
                            OnImei(imeirespons.Response);
                            break;
                        }
                        catch
                        {
                        }
                        Thread.Sleep(20);
                    }
                }

                passedTime = DateTime.Now.Subtract(startTime);
            }

            // Type 4 keeps the port open; other types close it here, and the upload task reopens
            // it through OnChangedBusy.
            if (!isFmbDevice) _port.Close();

            return true;
        }

        /// <summary>
        /// Waits 100 ms, then takes every byte waiting on the port, bypassing _buffer. With
        /// lookForTst it takes the first line starting with one of three test prefixes, strips that
        /// prefix and the line breaks, splits the rest on commas and appends the type digit;
        /// without it, it returns the lines as read. E.g. a line "tst:at_ver:A,B\r" yields ["A",
        /// "B", "2"] and sets the type to 2.
        /// </summary>
        string[] ReadInfo(bool lookForTst)
        {
            StringBuilder str = new StringBuilder();
            
            // sleep by 100ms to give the device some time to respond
            Thread.Sleep(100);
            // append input from port to StringBuilder object
            str.Append(Input);
            // split string into lines
            string[] lines = str.ToString().Split('\n');

            string usefullString = "";

            List<string> result = new List<string>();

            // Stays 0 when not looking for a test line; only a test line read sets the device type.
            int deviceType = 0;

            if (lookForTst)
            {
                int i;
                // проходимся по всем линиям
                for (i = 0; i < lines.Length; i++)
                {
                    // если нашли - берем
                    if (lines[i].StartsWith("tst:fm_device_inf:"))
                    {
                        usefullString = lines[i];
                        deviceType = 1;
                        break;
                    }
                    // если нашли - берем
                    if (lines[i].StartsWith("tst:at_device_inf:"))
                    {
                        usefullString = lines[i];
                        deviceType = 2;
                        break;
                    }
                    // если нашли - берем
                    if (lines[i].StartsWith("tst:at_ver:"))
                    {
                        usefullString = lines[i];
                        deviceType = 2;
                        break;
                    }
                }

                // если не нашли ничего - возвращаем null
                if (usefullString.Equals(""))
                {
                    return null;
                }

                // удаляем переводы строк и префиксы
                usefullString = usefullString.Replace("\r", String.Empty);
                usefullString = usefullString.Replace("\n", String.Empty);
                usefullString = usefullString.Replace("tst:fm_device_inf:", String.Empty);
                usefullString = usefullString.Replace("tst:at_device_inf:", String.Empty);
                usefullString = usefullString.Replace("tst:at_ver:", String.Empty);

                // добавляем все что есть в массив result
                result.AddRange(usefullString.Split(','));

                // The type goes last, so the caller's element 0 is still the first comma field.
                switch (deviceType)
                {
                    case 1:
                        result.Add("1");
                        break;
                    case 2:
                        result.Add("2");
                        break;
                    case 3:
                        result.Add("3");
                        break;
                }
            }
            else // если ничего не ищем, то засовываем все что есть
            {
                result.AddRange(lines);
            }

            // A type 4 device keeps its type regardless of what the reply looked like, and a read
            // that did not look for a test line keeps the type found before.
            if (lookForTst && !isFmbDevice)
            {
                _deviceType = deviceType;
            }

            return result.ToArray();
        }

        /// <summary>
        /// Reads from port
        /// </summary>
        private string Input
        {
            // Sizes the buffer from BytesToRead at this instant; anything arriving later waits for
            // the next read, and an idle port gives an empty string.
            get
            {
                // count number of available bytes
                int count = _port.BytesToRead;
                // create buffer
                char[] buf = new char[count];
                // read from stream (saved in buffer)
                _port.Read(buf, 0, count);
                // return character buffer as a string
                return new string(buf);
            }
        }

        #endregion

        #region file updating

        /// <summary>
        /// Returns at once; the upload runs on a thread-pool thread. A call that finds the monitor
        /// on _port already taken logs a warning and does nothing. Results arrive only through
        /// events: FileTransmissionProgressChanged for each stage, Timeout, DeviceFound with false
        /// when the port would not open, and Error.
        /// </summary>
        public void SendFile(byte[] fileD, string filename)
        {
            WaitCallback fileUpdatingTask = delegate
                {
                    if (!Monitor.TryEnter(_port))
                    {
                        _log.WarnFormat("SendFile() : Monitor.TryEnter(_port) failed");
                        return;
                    }

                    // Setting the flag first makes OnChangedBusy open the port and keeps the
                    // wrapper Close from shutting it during the upload.
                    _isBusy = true;
                    OnChangedBusy();

                    if (Thread.CurrentThread.Name == null)
                        Thread.CurrentThread.Name = "SendFile thread";
                    try
                    {
                        // Open failures inside OnChangedBusy are only logged, so the port state is
                        // checked here before anything is sent.
                        if (_port.IsOpen)
                        {
                            SendFileInternal(fileD, filename);

                        }
                        else
                        {
                            OnDeviceFound(false, PortName);
                        }
                    }
                    catch (Exception e)
                    {
                        _log.Error("SendFile().", e);
                        OnError(e);
                    }
                    finally
                    {
                        // Cleared before OnChangedBusy so that Close is allowed to run, and both
                        // before the port is released to a queued upload.
                        _isBusy = false;
                        OnChangedBusy();
                        Monitor.Exit(_port);
                    }

                };
            ThreadPool.QueueUserWorkItem(fileUpdatingTask);
        }

        /// <summary>
        /// Runs the upload in stages, each of which ends with OnTimeout and a return when its reply
        /// does not come: boot mode, header packet answered by ACK then C, data packets each
        /// answered by ACK, EOT answered by ACK then C, and the last packet answered by ACK. Only
        /// full success starts port-close watching and reports FileTransmitted.
        /// </summary>
        private void SendFileInternal(byte[] fileD, string filename)
        {
            string ACK = Encoding.ASCII.GetString(new byte[] { (byte)SpecialSymbols.ACK });
            string ACKC = Encoding.ASCII.GetString(new byte[] { (byte)SpecialSymbols.ACK, (byte)'C' });
            // The boot-mode cue is four C characters in a row anywhere in the gathered replies.
            string C = new string('C', 4);
            // The packet layout depends on _deviceType, so GetPeriodicInfo or UpdatePortByFileName
            // should have set it beforehand.
            IList<Packet> packets = PacketBuilder.BuildFromFile(fileD, filename, _deviceType);
            int packetsCount = packets.Count;
            Thread.Sleep(1000);
            //Trying to enter UART-Bootloader
            int n = 4;
            bool uartbootloaderentered = false;
            ClearBuffer();

            do
            {
                Thread.Sleep(200);
                // Try to send serial message
                Send(new UartBootModeSetRequest());
                Thread.Sleep(200);

                // Other types pause after the request: type 3 waits 10 s with the port open, the
                // rest close, wait 10 s and reopen, so four failed attempts take about 4 × (0.4 +
                // 10 + 10) ≈ 82 s before Timeout.
                if (!isFmbDevice)
                {
                    if (_deviceType == 3) Thread.Sleep(10000);
                    else
                    {
                        try
                        {
                            // Calls the SerialPort directly, because the wrapper Close refuses
                            // while _isBusy is set.
                            _port.Close();
                        }
                        catch (Exception e)
                        {
                            _log.Error("Error on closing port after Uart Boot Mode request: {0}", e);
                            _log.Debug("Trying to continue.");
                        }

                        Thread.Sleep(10000);

                        // The result is not checked; if the port stays closed, each FillBuffer
                        // read fails, is raised through Error, and the wait runs to its timeout.
                        Open();
                    }
                }

                FillBuffer();
                DateTime startTime = DateTime.Now;

                // Polls without sleeping; the buffer is not cleared between attempts, so a C run
                // from an earlier attempt still counts.
                do
                {
                    FillBuffer();
                    if (_buffer.Length > 0)
                        uartbootloaderentered = _buffer.ToString().Contains(C);
                } while (!uartbootloaderentered && DateTime.Now.Subtract(startTime).TotalMilliseconds < GpsSerialPortConstants.WaitUARTBootModeTimeout);
                --n;
            } while (!uartbootloaderentered && n > 0);

            if (uartbootloaderentered)
            {
                OnFileTransmissionProgressChanged(-1, TransmissionState.UARTBootModeEntered);
            }
            else
            {
                OnTimeout();
                return;
            }

            ClearBuffer();
            // Packet 0 is the header; the device must answer ACK followed by C before data is
            // sent.
            _port.Write(packets[0].Buffer, 0, packets[0].Buffer.Length);
            _log.DebugFormat("--> Sending zero packet with header");
               
            DateTime st = DateTime.Now;
            bool gotACK_C = false;
            do
            {
                FillBuffer();
                gotACK_C = _buffer.ToString().Contains(ACKC);
            } while (!gotACK_C && DateTime.Now.Subtract(st).TotalMilliseconds < GpsSerialPortConstants.WaitYModemPacketTimeout);
            if (gotACK_C)
            {
                OnFileTransmissionProgressChanged(-1, TransmissionState.TransmissionStarted);
            }
            else
            {
                OnTimeout();
                return;
            }
               

            // Data packets run from 1 to count-2, with the last list entry held back until after
            // EOT. Progress is i*100/(count-2): with 52 packets there are 50 data packets and
            // packet 25 reports 50. With exactly two packets this loop does nothing.
            for (int i = 1; i < packets.Count - 1; i++)
            {
                ClearBuffer();
                _port.Write(packets[i].Buffer, 0, packets[i].Buffer.Length);
                _log.DebugFormat("--> Sending data packet {0} of {1}", i, packetsCount - 2);
                DateTime start = DateTime.Now;
                do
                {
                    FillBuffer();
                } while (_buffer.ToString().Contains(ACK) == false && DateTime.Now.Subtract(start).TotalMilliseconds < GpsSerialPortConstants.WaitYModemPacketTimeout);

                // Checked again because the wait above also ends on timeout.
                if (_buffer.ToString().Contains(ACK))
                {
                    OnFileTransmissionProgressChanged((int)((i * 100.0) / (packetsCount - 2)), TransmissionState.TransmissionProgressChanged);
                }
                else
                {
                    OnTimeout();
                    return;
                }
            }
            ClearBuffer();
            _port.Write(Encoding.ASCII.GetString(new byte[] { (byte)SpecialSymbols.EOT }));
            _log.Debug("--> Initiating transmission end");
            st = DateTime.Now;
            bool gotACK = false;
            do
            {
                FillBuffer();
                // The EOT reply is accepted only as ACK followed by C, the same pair as after the
                // header.
                gotACK = _buffer.ToString().Contains(ACKC);
            } while (!gotACK && DateTime.Now.Subtract(st).TotalMilliseconds < GpsSerialPortConstants.WaitYModemPacketTimeout);
            if (gotACK)
            {
                OnFileTransmissionProgressChanged(-1, TransmissionState.TransmissionEnded);
            }
            else
            {
                OnTimeout();
                return;
            }

            ClearBuffer();
            // The final list entry goes out after EOT; a plain ACK completes the upload.
            _port.Write(packets[packetsCount - 1].Buffer, 0, packets[packetsCount - 1].Buffer.Length);
            _log.Debug("--> Sending last packet padded with zeroes");
            st = DateTime.Now;
            bool gotACK_padded = false;
            do
            {
                FillBuffer();
                gotACK_padded = _buffer.ToString().Contains(ACK);
            } while (!gotACK_padded && DateTime.Now.Subtract(st).TotalMilliseconds < GpsSerialPortConstants.WaitYModemPacketTimeout);
            if (!gotACK_padded)
            {
                OnTimeout();
                return;
            }

            // From here a confirmed removal or the 60 s timer ends with PortClosedByDevice.
            StartWatchingPortClosed();

            OnFileTransmissionProgressChanged(-1, TransmissionState.FileTransmitted);
        }

        #region port close detection

        private void StartWatchingPortClosed()
        {
            // Each successful upload adds one subscription, and StopWatchingPortClosed removes
            // one.
            _serialPortService.PortsChanged += OnSerialPortService_PortsChanged;
            _serialPortServiceTimer.Start();
        }

        private void OnSerialPortService_PortsChanged(object sender, PortsChangedArgs e)
        {
            // Insertions are ignored; on a removal, watching stops only when CheckPortClosed
            // confirms this port is gone, otherwise the next removal or the timer decides.
            switch (e.EventType)
            {
                case EventType.Insertion:
                    break;
                case EventType.Removal:
                    if (CheckPortClosed())
                    {
                        StopWatchingPortClosed();
                    }
                    break;
            }
        }

        /// <summary>
        /// Reached from a confirmed removal or from the timer, so on the timer path listeners hear
        /// PortClosedByDevice without proof that the port vanished.
        /// </summary>
        private void StopWatchingPortClosed()
        {
            _serialPortServiceTimer.Stop();
            _serialPortService.PortsChanged -= OnSerialPortService_PortsChanged;
            OnPortClosedByDevice();
        }

        /// <summary>
        /// True when the port name has disappeared from the system list, found by a port that is
        /// already closed or by closing failing with IOException; otherwise it tries to reopen and
        /// keeps watching.
        /// </summary>
        private bool CheckPortClosed()
        {
            if (!_port.IsOpen && !SerialPort.GetPortNames().Contains(_port.PortName))
            {
                return true;
            }
            try
            {
                // A close that succeeds returns false and leaves the port closed, so the next
                // removal event is settled by the first check alone.
                _port.Close();
            }
            catch (IOException e)
            {
                _log.Error("CheckPortClosed()", e);
                //Device is closed 
                if (!SerialPort.GetPortNames().Contains(_port.PortName))
                {
                    return true;
                }
                //trying to restore connection if device is still here
                try { Open(); }
                catch (Exception ex) { _log.Error("CheckPortClosed()", ex); }
            }
            return false;
        }

        public event EventHandler PortClosedByDevice;
        protected virtual void OnPortClosedByDevice()
        {
            if (PortClosedByDevice != null)
            {
                PortClosedByDevice(this, EventArgs.Empty);
            }
        }

        #endregion

        #region code version

        public event EventHandler<CodeVersionReceivedEventArgs> CodeVersionReceived;
        /// <summary>
        /// Raised through BeginInvoke, so handlers run on a thread-pool thread after this returns
        /// and their exceptions do not reach GetPeriodicInfo.
        /// </summary>
        protected virtual void OnCodeVersionReceived(string codeVersion)
        {
            if (CodeVersionReceived != null)
            {
                CodeVersionReceived.BeginInvoke(this, new CodeVersionReceivedEventArgs(codeVersion), null, null);
            }
        }
        #endregion

        #region fileTransmissionProgress
        public event EventHandler<FileTransmissionEventArgs> FileTransmissionProgressChanged;
        /// <summary>
        /// Raised synchronously on the upload thread; stage-only reports pass -1 as the percentage.
        /// </summary>
        protected virtual void OnFileTransmissionProgressChanged(int progressPercentage, TransmissionState state)
        {
            if (FileTransmissionProgressChanged != null)
                FileTransmissionProgressChanged(this, new FileTransmissionEventArgs(progressPercentage, state));
        }
        #endregion 

        #endregion

        #region SerialPort events handling

        private void _port_PinChanged(object sender, SerialPinChangedEventArgs e)
        {
            _log.Info("SerialPort event: Pin Changed.");
        }

        private void _port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
        }

        private void _port_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            _log.Error("SerialPort event: Error Received.");
        }

        #endregion

        #region IDisposable members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Disposing the SerialPort also closes it if it is open.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_port != null)
                    _port.Dispose();
            }
        }
        #endregion
    }
}
