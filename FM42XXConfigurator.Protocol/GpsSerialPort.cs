/*
 * Drives a serial link to a GPS device. Each public operation queues a pool-thread task that locks
 * the port, pings the device, sends one request and polls incoming text into a shared buffer.
 * Polling stops when a matching response parses as valid or a timeout passes. Results, timeouts
 * and failures come back only as events raised on that worker thread: most run synchronously while
 * the lock is held, and a few run through BeginRaise on further pool threads. The buffer and the
 * busy and send-failure flags are shared by all operations, and the lock runs them one at a time;
 * a request that finds the lock taken is dropped without any event. Profile reads collect numbered
 * packets and hand them to FillProfile, while file upload switches the device to a boot loader and
 * sends YModem packets one at a time, waiting for each acknowledgement.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Text;
using System.Text.RegularExpressions;
using Jalterex.Logging;

using FM42XXConfigurator.Common;
using FM42XXConfigurator.Common.YModem;
using FM42XXConfigurator.Protocol.Requesting;
using FM42XXConfigurator.Protocol.Parsing;


namespace FM42XXConfigurator.Protocol
{
    /// <summary>
    /// Manages communications with connected GPS device.
    /// </summary>
    public class GpsSerialPort : IDisposable
    {
        /// <summary>
        /// The underlying port, which is also the object every operation locks with
        /// Monitor.TryEnter, so at most one queued operation talks to the device at a time. It is
        /// created once in the constructor and disposed in Dispose; opening and closing are left to
        /// callers through Open and Close.
        /// </summary>
        private SerialPort _port;
        /// <summary>
        /// Set to true by an operation only after it holds the port lock, and reset in that
        /// operation's finally block. Requests dropped by a failed TryEnter never touch it, so
        /// callers can read it through IsBusy to see whether a new request would be dropped.
        /// </summary>
        private bool _isBusy;
        /// <summary>
        /// Accumulates text read from the port across polls. Operations clear it before sending
        /// their request so that leftovers, such as the ping reply, are not parsed as the new
        /// response. The wait loops then rebuild a response object from the whole buffer on each
        /// pass.
        /// </summary>
        private StringBuilder _buffer;
        /// <summary>
        /// Turns the numbered profile packets gathered by CollectResponses into values on a
        /// Profile; one parser is created with the port and reused for every read.
        /// </summary>
        private ProfileParseInvoker _profileParser;
        /// <summary>
        /// Backs the lazily created Instance property. The constructor is public, so further
        /// instances can still be made, each with its own SerialPort.
        /// </summary>
        private static GpsSerialPort _instance;
        /// <summary>
        /// Matches any line that contains "Ymodem ready"; IsMatch searches the whole buffer, so
        /// text before or after it does not matter. SendFileInternal takes a match as the sign that
        /// the device has switched to its boot loader.
        /// </summary>
        private static readonly Regex UARTChecker = new Regex(".*Ymodem ready.*", RegexOptions.Compiled | RegexOptions.CultureInvariant);

        
        /// <summary>
        /// Static singleton instance of GpsSerialPort
        /// </summary>
        public static GpsSerialPort Instance
        {
            get
            {
                // The instance is created on first access and the same object is returned on every
                // later call.
                if (_instance == null) {
                    _instance = new GpsSerialPort();
                }
				
                return _instance;
            }
        }


        /// <summary>
        /// Plain string comparison used to sort port names, so digits are compared character by
        /// character rather than as numbers: COM3, COM10 and COM2 sort as COM10, COM2, COM3, and
        /// the constructor then picks COM10.
        /// </summary>
        static int CompareCOMPorts(string port1, string port2)
        {
                return port1.CompareTo(port2);
        }
        
        public GpsSerialPort()
        {
            // Creating the object sets up the port but never opens it; Open must succeed before
            // any operation can get past its ping.
            Log("Creating GpsSerialPort.");
            
            _port = new SerialPort();
            string[] portNames = SerialPort.GetPortNames();
            // Only names beginning with "COM" are kept, so any other names the system reports are
            // never picked as the default.
            string[] comPortNames = Array.FindAll(portNames, delegate(string str) { return str.StartsWith("COM"); });
            Array.Sort(comPortNames, CompareCOMPorts);

            // With no COM port found, PortName keeps the SerialPort default, and a caller must set
            // a real name before Open will succeed.
            if (comPortNames.Length > 0)
            {
                _port.PortName = comPortNames[0];
            }


            // All line settings come from GpsSerialPortConstants. The encoding matters throughout,
            // because Write(string) and ReadExisting convert between text and bytes with it, and
            // every request and response here is handled as text.
            _port.DataBits = GpsSerialPortConstants.DataBits;
            _port.BaudRate = GpsSerialPortConstants.BaudRate;
            _port.Parity = GpsSerialPortConstants.Parity;
            _port.StopBits = GpsSerialPortConstants.StopBits;
            _port.Encoding = GpsSerialPortConstants.Encoding;
            _port.Handshake = GpsSerialPortConstants.Handshake;

            // NewLine is the terminator SerialPort uses for its line-based reads and writes; this
            // class itself writes with Write and reads with ReadExisting.
            _port.NewLine = Constants.ResponsePacketEndToken;

            // With both enabled, the DTR and RTS control lines are asserted for as long as the
            // port is open.
            _port.DtrEnable = true;
            _port.RtsEnable = true;
            // These handlers only log or do nothing. All data is read by polling in FillBuffer,
            // not in response to DataReceived.
            _port.PinChanged += new SerialPinChangedEventHandler(_port_PinChanged);
            _port.DataReceived += new SerialDataReceivedEventHandler(_port_DataReceived);
            _port.ErrorReceived += new SerialErrorReceivedEventHandler(_port_ErrorReceived);

            _buffer = new StringBuilder();
            _profileParser = new ProfileParseInvoker();

            Log("GpsSerialPort created.");
        }
        
        
        /// <summary>
        /// Gets or sets the port for communications.
        /// </summary>
        public string PortName
        {
            get 
            {
                return _port.PortName;
            }
            set 
            {
                // SerialPort refuses a new name while the port is open and rejects malformed
                // names. Such exceptions are logged and reported through the Error event instead
                // of reaching the caller of the setter.
                try
                {
                    _port.PortName = value;
                    
                    // This is logged only after the assignment succeeded.
                    Debug( "Setting portname {0}", _port.PortName );

                }
                catch( Exception ex)
                {
                    LogError( "While setting PortName.", ex );
                    OnError(ex);
                }
            }
        }
        
        
        /// <summary>
        /// Gets a value indicating the open or closed status of the 
        /// <see cref="SerialPort"/> object.
        /// </summary>
        public bool IsOpen
        {
            get { return _port.IsOpen; }
        }


        /// <summary>
        /// Gets a value indicating the busy status of the 
        /// <see cref="GpsSerialPort"/> object.
        /// </summary>
        public bool IsBusy
        {
            // Reflects only whether an operation currently holds the port lock; a call queued but
            // not yet started is not counted.
            get { return _isBusy; }
        }
        
        
        /// <summary>
        /// Opens a new serial port connection.
        /// </summary>
        public bool Open()
        {
            try
            {
                // Failure to open, for example because the port is missing or held by another
                // program, is logged and returned as false. Unlike most failures in this class, it
                // does not raise the Error event.
                _port.Open();
                return true;
            }
            catch (Exception ex)
            {
                LogError("While opening port " + this.PortName, ex);
                return false;
            }
        }
        
        
        /// <summary>
        /// Closes the port.
        /// </summary>
        public bool Close()
        {
            try
            {
                // Only InvalidOperationException is caught here; any other exception from Close
                // reaches the caller.
                _port.Close();
            }
            catch (InvalidOperationException ex)
            {
                LogError("While closing port " +  this.PortName, ex);
                return false;
            }

            // Success means the port is closed afterwards, so closing a port that was already
            // closed also returns true.
            return !_port.IsOpen;
        }


        /// <summary>
        /// Each public event wraps a private delegate field through explicit add and remove
        /// accessors, and its On... method checks that field for null before raising. Subscribers
        /// run on the thread that raises the event, which is a pool thread and not the thread that
        /// called the operation.
        /// </summary>
        private event EventHandler<GpsSerialPortErrorEventArgs> _error;


        /// <summary>
        /// Occurs when there is an error.
        /// </summary>
        public event EventHandler<GpsSerialPortErrorEventArgs> Error
        {
            add { _error += value; }
            remove { _error -= value; }
        }


       

        private event EventHandler<DeviceFoundEventArgs> _deviceFound;
        
        
        /// <summary>
        /// Occurs when device was found.
        /// </summary>
        public event EventHandler<DeviceFoundEventArgs> DeviceFound
        {
            add { _deviceFound += value; }
            remove { _deviceFound -= value; }
        }




        /// <summary>
        /// Raised once for each ReadProfile that gets past the lock, synchronously while the lock
        /// is still held. An operation started from a handler can find the lock taken and be
        /// dropped.
        /// </summary>
        private event EventHandler<ProfileReceivedEventArgs> _profileReceived;
        
        
        /// <summary>
        /// Occurs when profile was received from device.
        /// </summary>
        public event EventHandler<ProfileReceivedEventArgs> ProfileReceived
        {
            add { _profileReceived += value; }
            remove { _profileReceived -= value; }
        }




        /// <summary>
        /// SendProfile raises it with success false when the ping failed or when any write reported
        /// an error.
        /// </summary>
        private event EventHandler<ProfileSentEventArgs> _profileSent;
        
        
        /// <summary>
        /// Occurs when profile was sent to device.
        /// </summary>
        public event EventHandler<ProfileSentEventArgs> ProfileSent
        {
            add { _profileSent += value; }
            remove { _profileSent -= value; }
        }




        /// <summary>
        /// Raised synchronously from GetImei, under the port lock, with the IMEI text taken from
        /// the valid response.
        /// </summary>
        private event EventHandler<ImeiReceivedEventArgs> _imeiReceived;
        
        
        /// <summary>
        /// Occurs when device imei was received.
        /// </summary>
        public event EventHandler<ImeiReceivedEventArgs> ImeiReceived
        {
            add { _imeiReceived += value; }
            remove { _imeiReceived -= value; }
        }




        private event EventHandler<DeviceResetEventArgs> _resetDeviceReceived;

        /// <summary>
        /// Occurs when device reset response was received.
        /// </summary>
        public event EventHandler<DeviceResetEventArgs> DeviceReseted
        {
            add { _resetDeviceReceived += value; }
            remove { _resetDeviceReceived -= value; }
        }




        private event EventHandler<ActualProfileReceivedEventArgs> _actualProfileReceived;

        /// <summary>
        /// Occurs when device sends actual profile number.
        /// </summary>
        public event EventHandler<ActualProfileReceivedEventArgs> ActualProfileReceived
        {
            add { _actualProfileReceived += value; }
            remove { _actualProfileReceived -= value; }
        }




        private event EventHandler<CodeVersionReceivedEventArgs> _codeVersionReceived;

        /// <summary>
        /// Occurs when device code version was received.
        /// </summary>
        public event EventHandler<CodeVersionReceivedEventArgs> CodeVersionReceived
        {
            add { _codeVersionReceived += value; }
            remove { _codeVersionReceived -= value; }
        }
        
        /// <summary>
        /// Raised through BeginRaise on every valid periodic-info reply, whatever flags the caller
        /// passed to GetPeriodicInfo.
        /// </summary>
        private event EventHandler<CodeVersionReceivedEventArgs> _modemCodeVersionReceived;

        /// <summary>
        /// Occurs when modem code version was received.
        /// </summary>
        public event EventHandler<CodeVersionReceivedEventArgs> ModemCodeVersionReceived
        {
            add { _modemCodeVersionReceived += value; }
            remove { _modemCodeVersionReceived -= value; }
        }




        /// <summary>
        /// Raised through BeginRaise, so its handlers run on separate pool threads and the worker
        /// can finish and release the lock without waiting for them.
        /// </summary>
        private event EventHandler<ParametersReceivedEventArgs> parametersReceived;

        /// <summary>
        /// Occurs when device global parameters were received.
        /// </summary>
        public event EventHandler<ParametersReceivedEventArgs> ParametersReceived
        {
            add { parametersReceived += value; }
            remove { parametersReceived -= value; }
        }
        
        
        

        /// <summary>
        /// Raised synchronously on the worker thread while the port lock is held.
        /// </summary>
        private event EventHandler parametersWritten;

        /// <summary>
        /// Occurs when device global parameters were written.
        /// </summary>
        public event EventHandler ParametersWritten
        {
            add { parametersWritten += value; }
            remove { parametersWritten -= value; }
        }
        



        private event EventHandler modemSetup;

        /// <summary>
        /// Occurs when modem setup was confirmed by device.
        /// </summary>
        public event EventHandler ModemSetup
        {
            add { modemSetup += value; }
            remove { modemSetup -= value; }
        }




        private event EventHandler<SensorsReceivedEventArgs> sensorsReceived;

        /// <summary>
        /// Occurs when device sensors were received.
        /// </summary>
        public event EventHandler<SensorsReceivedEventArgs> SensorsReceived
        {
            add { sensorsReceived += value; }
            remove { sensorsReceived -= value; }
        }
        
        
        

        private event EventHandler sensorsWritten;

        /// <summary>
        /// Occurs when device sensors were written.
        /// </summary>
        public event EventHandler SensorsWritten
        {
            add { sensorsWritten += value; }
            remove { sensorsWritten -= value; }
        }




        /// <summary>
        /// Raised only by RunUARTBootMode. SendFile reports boot-mode entry through
        /// FileTransmissionProgressChanged instead.
        /// </summary>
        private event EventHandler uartBootModeEntered;

        /// <summary>
        /// Occurs when device entered UART boot mode.
        /// </summary>
        public event EventHandler UARTBootModeEntered
        {
            add { uartBootModeEntered += value; }
            remove { uartBootModeEntered -= value; }
        }




        /// <summary>
        /// Stage changes carry a percentage of -1. Only the TransmissionProgressChanged state
        /// carries a real value, which rises to 100 as data packets are acknowledged.
        /// </summary>
        private event EventHandler<FileTransmissionEventArgs> fileTransmissionProgressChanged;

        /// <summary>
        /// Occurs when some progress was made on file transmission.
        /// </summary>
        public event EventHandler<FileTransmissionEventArgs> FileTransmissionProgressChanged
        {
            add { fileTransmissionProgressChanged += value; }
            remove { fileTransmissionProgressChanged -= value; }
        }
        
        
        
        
        /// <summary>
        /// Raised from FillProfile with the parser's data dictionary when parsing succeeded and the
        /// parser reported no supplied input.
        /// </summary>
        private event EventHandler<DataValidatedEventArgs> _dataValidated;

        /// <summary>
        /// Occurs when received profile data was validated.
        /// </summary>
        public event EventHandler<DataValidatedEventArgs> DataValidated
        {
            add { _dataValidated += value; }
            remove { _dataValidated -= value; }
        }




        /// <summary>
        /// Raised only through OnPingReceived. TryPingPort reports its outcome through its return
        /// value and the log, not through this event.
        /// </summary>
        private event EventHandler _pingReceived;

         
        /// <summary>
        /// Occurs when ping response was received.
        /// </summary>
        public event EventHandler PingReceived
        {
            add { _pingReceived += value; }
            remove { _pingReceived -= value; }
        }
        
        
        
        /// <summary>
        /// Raised when a wait loop ends without a valid reply, and by SendFileInternal when any
        /// YModem step goes unacknowledged. It does not say which operation timed out. ReadProfile
        /// reports a missing reply through ProfileReceived instead.
        /// </summary>
        private event EventHandler _timeout;
        
        
        /// <summary>
        /// Occurs when timeout elapsed on communication with device.
        /// </summary>
        public event EventHandler Timeout
        {
            add { _timeout += value; }
            remove { _timeout -= value; }
        }
        
        
        
        #region Communication operations
        
        /// <summary>
        /// Sends the get profile request and fills the profile.
        /// </summary>
        public void ReadProfile( int profileNum, Profile profile )
        {
        	// Every operation has this shape: the work runs on a pool thread, the caller returns
        	// at once, and outcomes arrive only as events. Here the device is pinged, the profile
        	// request is sent, packets are collected until the end marker or ReadProfileTimeout,
        	// and FillProfile then raises ProfileReceived.
        	WaitCallback wc = delegate( object state )
                              {
                                 // TryEnter does not wait. If another operation holds the port,
                                 // this request ends silently: no event is raised and IsBusy is
                                 // left as it is.
                                 if ( !Monitor.TryEnter( _port ) )
                                 {
                                 	return;
                                 }
                                 
                                 // The flag is set only after the lock is held, and it is cleared
                                 // in finally after the lock is released.
                                 _isBusy = true;
                                 
                                 // Pool threads are reused, and a thread's Name can be assigned
                                 // only once, so it is set only while still unset. A reused thread
                                 // keeps the name of the first operation that ran on it.
                                 if ( Thread.CurrentThread.Name == null )
                                     Thread.CurrentThread.Name = "ReadProfile thread";

                                 try
                                 {
	                                 // TryPingPort returns false at once for a closed port.
	                                 // Otherwise it sends a ping and waits up to WaitPingTimeout
	                                 // for a valid reply.
	                                 if( this.TryPingPort() )
	                                 {
	                                     // Drops the ping reply still in the buffer, so
	                                     // CollectResponses starts from profile data only.
	                                     _buffer.Clear();
	                                     
	                                     // ReadProfile is the only operation that raises
	                                     // DeviceFound with true, and it does so right after a
	                                     // successful ping.
	                                     this.OnDeviceFound( true, this.PortName );
	
	                                     // Unlike the single-reply operations, no response object
	                                     // is built here; the packets are assembled by
	                                     // CollectResponses.
	                                     Send(new GetProfileRequest(profileNum));
	
	                                     // Whatever CollectResponses gathered before its end
	                                     // marker or its timeout is passed on, even if it is
	                                     // partial. FillProfile decides Ok, Failed or NoReply.
	                                     FillProfile( this.CollectResponses(), profile );
	                                 }
	                                 else
	                                 {
	                                     this.OnDeviceFound( false, this.PortName );
	                                     // A failed ping raises both DeviceFound(false) and
	                                     // ProfileReceived with NoReply, so subscribers to either
	                                     // event see the failure.
	                                     this.OnProfileReceived(new ProfileReceivedEventArgs(ProfileReceivedResult.NoReply));
	                                 }
                                 }
                                 catch( Exception ex )
                                 {
                                     // Exceptions from any step, including event handlers that ran
                                     // synchronously inside the try, are logged and turned into an
                                     // Error event. They never reach the caller of ReadProfile.
                                     LogError( "ReadProfile().", ex );
                                     OnError( ex );
                                 }
                                 finally
                                 {
                                     // The finally block runs on every path after a successful
                                     // TryEnter, so the lock is released even when a handler
                                     // throws.
                                     Monitor.Exit( _port );
                                     _isBusy = false;
                                 }
                              };

          // Two calls made close together race for the lock on separate pool threads, and the one
          // that loses is dropped.
          ThreadPool.QueueUserWorkItem( wc );
        }


        /// <summary>
        /// Sends the set profile data.
        /// </summary>
        public void SendProfile( int profileNum, Profile profile )
        {
        	// Writes every profile packet with a fixed pause after each one, pauses again, and
        	// then sends the save request for profileNum. No reply is read at any point, so the
        	// device's answers are left unread on the port.
        	WaitCallback wc = delegate( object state )
                              {
                                 if ( !Monitor.TryEnter( _port ) )
                                 {
                                 	return;
                                 }

                                 _isBusy = true;
                                 
                                 if ( Thread.CurrentThread.Name == null )
                                     Thread.CurrentThread.Name = "SendProfile thread";

                                 try
                                 {
	                                 if( this.TryPingPort() )
	                                 {
	                                     // The complete list of set requests is built from the
	                                     // profile's values before anything is written.
	                                     SetProfileDataInvoker dataInvoker = new SetProfileDataInvoker(profile);
	                                     // Reset before the first write so that only failures from
	                                     // this send count. Send sets the flag on any write error
	                                     // and does not throw, so the loop keeps writing the
	                                     // remaining packets.
	                                     _sendFailed = false;
	                                     foreach (IRequestPacket packet in dataInvoker.Packets)
	                                     {
	                                         Send(packet);
	                                         // With no acknowledgement awaited, this pause is the
	                                         // only spacing between packets.
	                                         Thread.Sleep(GpsSerialPortConstants.AfterPacketSentTimeout);
	                                     }
	
	                                     // A longer pause separates the last data packet from the
	                                     // save request.
	                                     Thread.Sleep(GpsSerialPortConstants.AfterProfileSentTimeout);
	                                     // The save request goes last, after all data packets have
	                                     // been written.
	                                     Send(new SaveProfileRequest(profileNum));
	                                     // Success here means only that every request was
	                                     // written. Send reports write failures through Error
	                                     // instead of throwing, and marks them in _sendFailed.
	                                     this.OnProfileSent(new ProfileSentEventArgs(profileNum, !_sendFailed));
	                                 }
	                                 else
	                                 {
	                                     // A failed ping gives DeviceFound(false) and a failed
	                                     // ProfileSent for the same profile number.
	                                     this.OnDeviceFound( false, this.PortName );
	                                     this.OnProfileSent(new ProfileSentEventArgs(profileNum, false));
	                                 }
                                 }
                                 catch( Exception ex )
                                 {
                                     LogError( "SendProfile().", ex );
                                     OnError( ex );
                                 }
                                 finally
                                 {
                                     Monitor.Exit( _port );
                                     _isBusy = false;
                                 }
                              };

          ThreadPool.QueueUserWorkItem( wc );
        }
        
        
        
        /// <summary>
        /// Sends device IMEI request.
        /// </summary>
        public void GetImei()
        {
        	// Sends the IMEI request and polls for a valid ImeiResponse until WaitImeiTimeout. The
        	// same poll-and-parse loop recurs in the operations below, each with its own response
        	// type, timeout and success event.
        	WaitCallback wc = delegate( object state )
                              {
                                 if ( !Monitor.TryEnter( _port ) )
                                 {
                                 	return;
                                 }

                                 _isBusy = true;
                                 
                                 if ( Thread.CurrentThread.Name == null )
                                     Thread.CurrentThread.Name = "GetImei thread";

                                 try
                                 {
                                     if( this.TryPingPort() )
                                     {
                                         // Drops the ping reply so it cannot be parsed as part of
                                         // the IMEI response.
                                         _buffer.Clear();

                                         Send( new ImeiRequest() );
                                         
                                         ImeiResponse response = null;

                                         // Elapsed time is measured from just after the request
                                         // was written, using wall-clock time.
                                         DateTime startTime = System.DateTime.Now;
                                         TimeSpan processedTime = new TimeSpan();
                                         
                                         Debug( "***** WAITING FOR IMEI *****" );

                                         // The loop reads without sleeping and always runs at
                                         // least once. It keeps checking the port until a valid
                                         // reply arrives or the timeout passes.
                                         do
                                         {
                                             FillBuffer();

                                             if( _buffer.Length > 0 )
                                             {
                                                 // The response is rebuilt from the whole buffer on
                                                 // each pass, so a reply split over several reads
                                                 // becomes valid once its last part arrives. Any
                                                 // other text in the buffer is passed to the parser
                                                 // along with it.
                                                 response = new ImeiResponse( _buffer.ToString() );
                                             }

                                             processedTime = System.DateTime.Now.Subtract( startTime );
                                         }
                                         while( !( response != null && response.IsValid ) && processedTime.TotalMilliseconds < GpsSerialPortConstants.WaitImeiTimeout );
                                         
                                         Debug( "***** ELAPSED TIME {0} ms *****", processedTime.TotalMilliseconds );
                                         
                                         // The loop condition is checked again because the loop
                                         // also ends on timeout, when the response may be missing
                                         // or invalid.
                                         if( response != null && response.IsValid )
                                         {
                                             Debug( "***** IMEI: {0} *****", response.Response );

                                             OnImei( response.Response );
                                         }
                                         else
                                         {
                                             Debug( "***** TIMEOUT *****" );
                                             // Timeout covers both silence and text that never
                                             // parsed as a valid reply.
                                             OnTimeout();
                                         }
                                     }
                                     else
                                     {
                                         // A failed ping raises only DeviceFound(false); no
                                         // Timeout event follows.
                                         this.OnDeviceFound( false, this.PortName );
                                     }
                                 }
                                 catch( Exception ex )
                                 {
                                     LogError( "SendProfile().", ex );
                                     OnError( ex );
                                 }
                                 finally
                                 {
                                     Monitor.Exit( _port );
                                     _isBusy = false;
                                 }
                              };

                            ThreadPool.QueueUserWorkItem( wc );
        }
        
        
        /// <summary>
        /// Sends reset device request.
        /// </summary>
        public void ResetDevice()
        {
            // Same poll-and-parse pattern as GetImei, bounded by WaitDeviceResetTimeout. On a
            // valid reply, the reply text is passed to DeviceReseted.
            WaitCallback wc = delegate( object state )
                              {
                                 if ( !Monitor.TryEnter( _port ) )
                                 {
                                    return;
                                 }

                                 _isBusy = true;
                                 
                                 if ( Thread.CurrentThread.Name == null )
                                     Thread.CurrentThread.Name = "ResetDevice thread";

                                 try
                                 {
                                     if ( this.TryPingPort() )
                                     {
                                         _buffer.Clear();
                                    
                                         Send( new ResetDeviceRequest() );
                                         
                                         ResetDeviceResponse response = null;

                                         DateTime startTime = System.DateTime.Now;
                                         TimeSpan processedTime = new TimeSpan();
                                         
                                         Debug( "***** WAITING FOR ResetDevice response *****" );

                                         do
                                         {
                                             FillBuffer();

                                             if( _buffer.Length > 0 )
                                             {
                                                 response = new ResetDeviceResponse( _buffer.ToString() );
                                                 // Prints the buffer to the console on every pass
                                                 // where it holds text, in addition to the debug log.
                                                 Console.WriteLine("ResetDevice(): _buffer={0}", _buffer.ToString());
                                             }

                                             processedTime = System.DateTime.Now.Subtract( startTime );
                                         }
                                         while( !( response != null && response.IsValid ) && processedTime.TotalMilliseconds < GpsSerialPortConstants.WaitDeviceResetTimeout );
                                         
                                         Debug( "***** ELAPSED TIME {0} ms *****", processedTime.TotalMilliseconds );
                                         
                                         if( response != null && response.IsValid )
                                         {
                                             Debug( "***** ResetDevice: {0} *****", response.Response );

                                             // The reply text is passed into the parameter that
                                             // OnResetDevice names codeVersion.
                                             OnResetDevice( response.Response );
                                         }
                                         else
                                         {
                                             Debug( "***** TIMEOUT *****" );
                                             OnTimeout();
                                         }
                                     }
                                     else
                                     {
                                         this.OnDeviceFound( false, this.PortName );
                                     }
                                 }
                                 catch( Exception ex )
                                 {
                                     LogError( "ResetDevice().", ex );
                                     OnError( ex );
                                 }
                                 finally
                                 {
                                     Monitor.Exit( _port );
                                     _isBusy = false;
                                 }
                              };

                              ThreadPool.QueueUserWorkItem( wc );
        }
        
        
        /// <summary>
        /// Sends periodic info request.
        /// </summary>
        public void GetPeriodicInfo( PeriodicInfoData infoData )
        {
        	// Asks for periodic info and, on a valid reply, raises the events selected by
        	// infoData. ModemCodeVersionReceived is raised on every valid reply; the code version
        	// event is held back until the lock is released.
        	WaitCallback wc = delegate( object state )
                              {
                                 if ( !Monitor.TryEnter( _port ) )
                                 {
                                    return;
                                 }

                                 // Declared outside the try so the value survives the finally
                                 // block and can be raised once the lock is free.
                                 Version codeVersion = null;

                                 _isBusy = true;
                                 
                                 if ( Thread.CurrentThread.Name == null )
                                     Thread.CurrentThread.Name = "PeriodicInfo thread";

                                 try
                                 {
	                                 if( this.TryPingPort() )
	                                 {
	                                     _buffer.Clear();
	                                
	                                     Send( new PeriodicInfoRequest() );
	                                     
	                                     PeriodicInfoResponse response = null;
	
	                                     DateTime startTime = System.DateTime.Now;
	                                     TimeSpan processedTime = new TimeSpan();
	                                     
	                                     Debug( "***** WAITING FOR PeriodicInfo response *****" );
	
	                                     do
	                                     {
	                                         FillBuffer();
	
	                                         if( _buffer.Length > 0 )
	                                         {
	                                             response = new PeriodicInfoResponse( _buffer.ToString() );
	                                         }
	
	                                         processedTime = System.DateTime.Now.Subtract( startTime );
	                                     }
	                                     while( !( response != null && response.IsValid ) && processedTime.TotalMilliseconds < GpsSerialPortConstants.ReadActualProfileTimeout );
	                                     
	                                     Debug( "***** ELAPSED TIME {0} ms *****", processedTime.TotalMilliseconds );
	                                     
	                                     if( response != null && response.IsValid )
	                                     {
	                                         Debug( "***** PeriodicInfo: {0},{1} *****", response.ActualProfileNr, response.CodeVersion );
	
	                                         // infoData is tested as a flag set. With
	                                         // ActualProfile | CodeVersion both branches run. With
	                                         // ActualProfile alone, only the profile number is
	                                         // raised, and codeVersion stays null, so nothing is
	                                         // raised after finally.
	                                         if ((infoData & PeriodicInfoData.ActualProfile) == PeriodicInfoData.ActualProfile)
	                                         {
	                                             OnActualProfileReceived(response.ActualProfileNr);
	                                         }
	                                         
	                                         // Raised through BeginRaise, so its handlers run off
	                                         // this thread while the lock is still held.
	                                         OnModemCodeVersionReceived(response.ModemCodeVersion);
	
	                                         if ((infoData & PeriodicInfoData.CodeVersion) == PeriodicInfoData.CodeVersion)
	                                         {
	                                             // Raised below, once the port is free, because
	                                             // its handler may start the next operation.
	                                             codeVersion = response.CodeVersion;
	                                         }
	                                     }
	                                     else
	                                     {
	                                         Debug( "***** TIMEOUT *****" );
	                                         OnTimeout();
	                                     }
	                                 }
	                                 else
	                                 {
	                                     this.OnDeviceFound( false, this.PortName );
	                                 }
                                 }
                                 catch( Exception ex )
                                 {
                                     LogError( "GetPeriodicInfo().", ex );
                                     OnError( ex );
                                 }
                                 finally
                                 {
                                     Monitor.Exit( _port );
                                     _isBusy = false;
                                 }

                                 // Runs after the lock is released and IsBusy is cleared. It is
                                 // skipped on timeout, failed ping or exception, because
                                 // codeVersion is still null on those paths.
                                 if( codeVersion != null )
                                 {
                                     OnCodeVersionReceived( codeVersion );
                                 }
                              };

          ThreadPool.QueueUserWorkItem( wc );
        }
        
        
        /// <summary>
        /// Sends get parameters request.
        /// </summary>
        public void ReadParameters()
        {
        	// Same poll-and-parse pattern, bounded by ReadParametersTimeout; a valid
        	// ParametersResponse supplies the GlobalParameters for ParametersReceived.
        	WaitCallback wc = delegate( object state )
		                      {
		                         if ( !Monitor.TryEnter( _port ) )
		                         {
		                         	return;
		                         }

		                         _isBusy = true;
		                         
		                         if ( Thread.CurrentThread.Name == null )
		                             Thread.CurrentThread.Name = "Parameters thread";

		                         try
		                         {
			                         if( this.TryPingPort() )
			                         {
			                             _buffer.Clear();
			                        
			                             Send( new ParametersRequest() );
			                             
			                             ParametersResponse response = null;

			                             DateTime startTime = System.DateTime.Now;
			                             TimeSpan processedTime = new TimeSpan();
			                             
			                             Debug( "***** WAITING FOR Parameters response *****" );

			                             do
			                             {
			                                 FillBuffer();

			                                 if( _buffer.Length > 0 )
			                                 {
			                                     // Logs the whole buffer on every pass where it holds
			                                     // text, so a slow reply is logged many times as it
			                                     // grows.
			                                     Debug("ReadParameters(): _buffer={0}, Length={1}", _buffer.ToString(), _buffer.ToString().Length);
			                                     response = new ParametersResponse( _buffer.ToString() );
			                                 }

			                                 processedTime = System.DateTime.Now.Subtract( startTime );
			                             }
			                             while( !( response != null && response.IsValid ) && processedTime.TotalMilliseconds < GpsSerialPortConstants.ReadParametersTimeout );
			                             
			                             Debug( "***** ELAPSED TIME {0} ms *****", processedTime.TotalMilliseconds );
			                             
			                             if( response != null && response.IsValid )
			                             {
			                                 Debug( "***** Global parameters: {0} *****", response.Parameters );
			                                 Console.WriteLine("***** Global parameters: {0} *****", response.Parameters );

			                                 // Raised through BeginRaise, so the console line that
			                                 // follows can print before any handler has finished.
			                                 OnParametersReceived( response.Parameters );
			                                 Console.WriteLine("GetParameters(): after OnParametersReceived()");
			                             }
			                             else
			                             {
			                                 Debug( "***** TIMEOUT *****" );
			                                 OnTimeout();
			                             }
			                         }
			                         else
			                         {
			                             this.OnDeviceFound( false, this.PortName );
			                         }
		                         }
		                         catch( Exception ex )
		                         {
		                             LogError( "GetParameters().", ex );
		                             OnError( ex );
		                         }
		                         finally
		                         {
		                             Monitor.Exit( _port );
		                             _isBusy = false;
		                         }
		                      };
		
		  ThreadPool.QueueUserWorkItem( wc );
        }
        
        
        /// <summary>
        /// Sends set parameters request.
        /// </summary>
        public void WriteParameters( GlobalParameters parameters )
        {
        	// Sends the given parameters and waits up to WriteParametersTimeout for a valid
        	// confirmation. Unlike the read operations, TryEnter failure is logged to the monitor
        	// logger.
        	WaitCallback wc = delegate( object state )
                              {
                                 if ( !Monitor.TryEnter( _port ) )
                                 {
                                     LogMonitor( "WriteParameters() : Monitor.TryEnter(_port) failed" );
                                     return;
                                 }

                                 _isBusy = true;
                                 
                                 if ( Thread.CurrentThread.Name == null )
                                     Thread.CurrentThread.Name = "Parameters write thread";

                                 try
                                 {
	                                 if( this.TryPingPort() )
	                                 {
	                                     _buffer.Clear();
	
	                                     // The request is built from the parameters passed in,
	                                     // when the work item runs rather than when
	                                     // WriteParameters is called.
	                                     Send( new ParametersSetRequest( parameters ) );
	                                     
	                                     ParametersSetResponse response = null;
	
	                                     DateTime startTime = System.DateTime.Now;
	                                     TimeSpan processedTime = new TimeSpan();
	                                     
	                                     Debug( "***** WAITING FOR SetParameters response *****" );
	
	                                     do
	                                     {
	                                         FillBuffer();
	
	                                         if( _buffer.Length > 0 )
	                                         {
	                                             response = new ParametersSetResponse( _buffer.ToString() );
	                                         }
	
	                                         processedTime = System.DateTime.Now.Subtract( startTime );
	                                     }
	                                     while( !( response != null && response.IsValid ) && processedTime.TotalMilliseconds < GpsSerialPortConstants.WriteParametersTimeout );
	                                     
	                                     Debug( "***** ELAPSED TIME {0} ms *****", processedTime.TotalMilliseconds );
	                                     
	                                     if( response != null && response.IsValid )
	                                     {
	                                         Debug( "***** Global parameters written OK: *****" );
	                                         
	                                         // Raised synchronously on this thread while the lock
	                                         // is held.
	                                         OnParametersWritten();
	                                     }
	                                     else
	                                     {
	                                         Debug( "***** TIMEOUT *****" );
	                                         OnTimeout();
	                                     }
	                                 }
	                                 else
	                                 {
	                                     this.OnDeviceFound( false, this.PortName );
	                                 }
                                 }
                                 catch( Exception ex )
                                 {
                                     LogError( "SetParameters().", ex );
                                     OnError( ex );
                                 }
                                 finally
                                 {
                                     Monitor.Exit( _port );
                                     _isBusy = false;
                                 }
                              };
                              
                              ThreadPool.QueueUserWorkItem( wc );
        }
        
        
        /// <summary>
        /// Sends modem setup request.
        /// </summary>
        public void SetupModem( GlobalParameters parameters )
        {
        	// Same flow as WriteParameters, but with a modem setup request built from the given
        	// parameters, ModemSetupTimeout, and the ModemSetup event on success.
        	WaitCallback wc = delegate( object state )
                              {
                                 if ( !Monitor.TryEnter( _port ) )
                                 {
                                     LogMonitor( "WriteParameters() : Monitor.TryEnter(_port) failed" );
                                     return;
                                 }

                                 _isBusy = true;
                                 
                                 if ( Thread.CurrentThread.Name == null )
                                     Thread.CurrentThread.Name = "Parameters write thread";

                                 try
                                 {
	                                 if( this.TryPingPort() )
	                                 {
	                                     _buffer.Clear();
	
	                                     Send( new ModemSetupRequest( parameters ) );
	                                     
	                                     ModemSetupResponse response = null;
	
	                                     DateTime startTime = System.DateTime.Now;
	                                     TimeSpan processedTime = new TimeSpan();
	                                     
	                                     Debug( "***** WAITING FOR ModemSetup response *****" );
	
	                                     do
	                                     {
	                                         FillBuffer();
	
	                                         if( _buffer.Length > 0 )
	                                         {
	                                             response = new ModemSetupResponse( _buffer.ToString() );
	                                         }
	
	                                         processedTime = System.DateTime.Now.Subtract( startTime );
	                                     }
	                                     while( !( response != null && response.IsValid ) && processedTime.TotalMilliseconds < GpsSerialPortConstants.ModemSetupTimeout );
	                                     
	                                     Debug( "***** ELAPSED TIME {0} ms *****", processedTime.TotalMilliseconds );
	                                     
	                                     if( response != null && response.IsValid )
	                                     {
	                                         Debug( "***** Modem Setup OK: *****" );
	                                         
	                                         OnModemSetup();
	                                     }
	                                     else
	                                     {
	                                         Debug( "***** TIMEOUT *****" );
	                                         OnTimeout();
	                                     }
	                                 }
	                                 else
	                                 {
	                                     this.OnDeviceFound( false, this.PortName );
	                                 }
                                 }
                                 catch( Exception ex )
                                 {
                                     // The message, source and stack trace are passed as format
                                     // arguments rather than as the exception object.
                                     LogError( "SetupModem(). ex.Message={0}, ex.Source={1}, ex.StackTrace={2}", ex.Message, ex.Source, ex.StackTrace );
                                     OnError( ex );
                                 }
                                 finally
                                 {
                                     Monitor.Exit( _port );
                                     _isBusy = false;
                                 }
                              };
                              
                              ThreadPool.QueueUserWorkItem( wc );
        }
        
        
        /// <summary>
        /// Sends get sensors request.
        /// </summary>
        public void ReadSensors( SensorsSource source )
        {
        	// Requests sensors from the given source and waits up to ReadSensorsTimeout. The event
        	// reports the source taken from the reply, not the argument.
        	WaitCallback wc = delegate( object state )
                              {
                                 if ( !Monitor.TryEnter( _port ) )
                                 {
                                 	return;
                                 }

                                 _isBusy = true;
                                 
                                 if ( Thread.CurrentThread.Name == null )
                                     Thread.CurrentThread.Name = "Sensors thread";

                                 try
                                 {
	                                 if( this.TryPingPort() )
	                                 {
	                                     _buffer.Clear();
	                                
	                                     Send( new SensorsRequest( source ) );
	                                     
	                                     SensorsResponse response = null;
	
	                                     DateTime startTime = System.DateTime.Now;
	                                     TimeSpan processedTime = new TimeSpan();
	                                     
	                                     Debug( "***** WAITING FOR Sensors response *****" );
	
	                                     do
	                                     {
	                                         FillBuffer();
	
	                                         if( _buffer.Length > 0 )
	                                         {
	                                             response = new SensorsResponse( _buffer.ToString() );
	                                         }
	
	                                         processedTime = System.DateTime.Now.Subtract( startTime );
	                                     }
	                                     while( !( response != null && response.IsValid ) && processedTime.TotalMilliseconds < GpsSerialPortConstants.ReadSensorsTimeout );
	                                     
	                                     Debug( "***** ELAPSED TIME {0} ms *****", processedTime.TotalMilliseconds );
	                                     
	                                     if( response != null && response.IsValid )
	                                     {
	                                         Debug( "***** Sensors: {0} *****", response.Sensors.ToString() );
	
	                                         // Raised through BeginRaise, so handlers run off this
	                                         // thread.
	                                         OnSensorsReceived( response.Sensors, response.Source );
	                                     }
	                                     else
	                                     {
	                                         Debug( "***** TIMEOUT *****" );
	                                         OnTimeout();
	                                     }
	                                 }
	                                 else
	                                 {
	                                     this.OnDeviceFound( false, this.PortName );
	                                 }
                                 }
                                 catch( Exception ex )
                                 {
                                     LogError( "ReadSensors().", ex );
                                     OnError( ex );
                                 }
                                 finally
                                 {
                                     Monitor.Exit( _port );
                                     _isBusy = false;
                                 }
                              };

                              ThreadPool.QueueUserWorkItem( wc );
        }
        
        
        /// <summary>
        /// Sends set sensors request.
        /// </summary>
        public void WriteSensors( Sensors sensors )
        {
        	// Sends the sensors to be written to the device and waits up to WriteSensorsTimeout
        	// for a valid SensorsWriteFlashResponse.
        	WaitCallback wc = delegate( object state )
                              {
                                 if ( !Monitor.TryEnter( _port ) )
                                 {
                                     LogMonitor( "WriteSensors() : Monitor.TryEnter(_port) failed" );
                                     return;
                                 }

                                 _isBusy = true;
                                 
                                 if ( Thread.CurrentThread.Name == null )
                                     Thread.CurrentThread.Name = "Sensors write thread";

                                 try
                                 {
	                                 if( this.TryPingPort() )
	                                 {
	                                     _buffer.Clear();
	                                     Debug("Writing sensors {0}", sensors);
	                                     // The sensors object is logged before sending, using its
	                                     // ToString output.
	                                     Send( new SensorsWriteFlashRequest( sensors ) );
	                                     
	                                     SensorsWriteFlashResponse response = null;
	
	                                     DateTime startTime = System.DateTime.Now;
	                                     TimeSpan processedTime = new TimeSpan();
	                                     
	                                     Debug( "***** WAITING FOR WriteSensors response *****" );
	
	                                     do
	                                     {
	                                         FillBuffer();
	
	                                         if( _buffer.Length > 0 )
	                                         {
	                                             Debug("WriteSensors(): _buffer={0}, Length={1}", _buffer.ToString(), _buffer.ToString().Length);
	                                             response = new SensorsWriteFlashResponse( _buffer.ToString() );
	                                         }
	
	                                         processedTime = System.DateTime.Now.Subtract( startTime );
	                                     }
	                                     while( !( response != null && response.IsValid ) && processedTime.TotalMilliseconds < GpsSerialPortConstants.WriteSensorsTimeout );
	                                     
	                                     Debug( "***** ELAPSED TIME {0} ms *****", processedTime.TotalMilliseconds );
	                                     
	                                     if( response != null && response.IsValid )
	                                     {
	                                         Debug( "***** Sensors written OK: *****" );
	                                         
	                                             // Raised synchronously on this thread while the lock
	                                             // is held.
	                                             OnSensorsWritten();
	                                     }
	                                     else
	                                     {
	                                         Debug( "***** TIMEOUT *****" );
	                                         OnTimeout();
	                                     }
	                                 }
	                                 else
	                                 {
	                                     this.OnDeviceFound( false, this.PortName );
	                                 }
                                 }
                                 catch( Exception ex )
                                 {
                                     LogError( "WriteSensors().", ex );
                                     OnError( ex );
                                 }
                                 finally
                                 {
                                     Monitor.Exit( _port );
                                     _isBusy = false;
                                 }
                              };
                              
                              ThreadPool.QueueUserWorkItem( wc );
        }
        
        
        /// <summary>
        /// Sends run UART boot set request.
        /// </summary>
        [Obsolete]
        private void RunUARTBootMode()
        {
        	// Private and marked Obsolete. It enters boot mode on its own and raises
        	// UARTBootModeEntered, while SendFileInternal performs the same step inline before a
        	// transfer.
        	WaitCallback wc = delegate( object state )
                              {
                                 if ( !Monitor.TryEnter( _port ) )
                                 {
                                     LogMonitor( "RunUARTBootMode() : Monitor.TryEnter(_port) failed" );
                                     return;
                                 }

                                 _isBusy = true;
                                 
                                 if ( Thread.CurrentThread.Name == null )
                                     Thread.CurrentThread.Name = "RunUARTBootMode thread";

                                 try
                                 {
	                                 if( this.TryPingPort() )
	                                 {
	                                     _buffer.Clear();
	
	                                     Send( new UartBootModeSetRequest() );
	
	                                     bool is_done = false;
	
	                                     DateTime startTime = System.DateTime.Now;
	                                     TimeSpan processedTime = new TimeSpan();
	                                     
	                                     Debug( "***** WAITING FOR RunUARTBootMode() response *****" );
	
	                                     do
	                                     {
	                                         FillBuffer();
	
	                                         if( _buffer.Length > 0 )
	                                         {
	                                             // Requires the exact text "Ymodem ready_>", which is
	                                             // stricter than the UARTChecker pattern that
	                                             // SendFileInternal uses.
	                                             is_done = _buffer.ToString().Contains( "Ymodem ready_>" );
	                                         }
	
	                                         processedTime = System.DateTime.Now.Subtract( startTime );
	                                     }
	                                     while( !( is_done ) && processedTime.TotalMilliseconds < GpsSerialPortConstants.WaitUARTBootModeTimeout );
	                                     
	                                     Debug( "***** ELAPSED TIME {0} ms *****", processedTime.TotalMilliseconds );
	                                     
	                                     if( is_done )
	                                     {
	                                         Debug( "***** RunUARTBootMode() OK: *****" );
	                                         
	                                         OnUARTBootModeEntered();
	                                     }
	                                     else
	                                     {
	                                         Debug( "***** TIMEOUT *****" );
	                                         OnTimeout();
	                                     }
	                                 }
	                                 else
	                                 {
	                                     this.OnDeviceFound( false, this.PortName );
	                                 }
                                 }
                                 catch( Exception ex )
                                 {
                                     LogError( "RunUARTBootMode().", ex );
                                     OnError( ex );
                                 }
                                 finally
                                 {
                                     Monitor.Exit( _port );
                                     _isBusy = false;
                                 }
                              };
                              
                              ThreadPool.QueueUserWorkItem( wc );
        }
        
        
        /// <summary>
        /// Sends the specified file to the device using YModem protocol.
        /// </summary>
        /// <param name="fileName">The name of the file.</param>
        public void SendFile( string fileName )
        {
        	// Runs the whole YModem upload on a pool thread under the port lock. There is no ping:
        	// only an open port is required, and the boot-mode request in SendFileInternal is the
        	// first exchange with the device.
        	WaitCallback wc = delegate( object state )
                              {
                                 if ( !Monitor.TryEnter( _port ) ) 
                                 {
                                 	LogMonitor( "SendFile() : Monitor.TryEnter(_port) failed" );
                                     return;
                                 }

                                 _isBusy = true;

                                 if ( Thread.CurrentThread.Name == null )
                                     Thread.CurrentThread.Name = "SendFile thread";
                                 
                                 try
                                 {
                                     // A closed port raises DeviceFound(false) and no Timeout.
                                     if ( _port.IsOpen )
                                     {
                                         this.SendFileInternal(fileName);
                                     }
                                     else
                                     {
                                         this.OnDeviceFound( false, this.PortName );
                                     }
                                 }
                                 catch ( Exception ex )
                                 {
                                     LogError( "SendFile().", ex );
                                     OnError( ex );
                                 }
                                 finally
                                 {
                                     Monitor.Exit( _port );
                                     _isBusy = false;
                                 }
                              };
                              
                              ThreadPool.QueueUserWorkItem( wc );
        }
        
        
        /// <summary>
        /// Requests boot mode and waits for the boot loader, sends header packet 0 and waits for
        /// ACK plus 'C', then sends each data packet and waits for ACK. Next it sends EOT and waits
        /// for ACK plus 'C', then sends the closing packet and waits for ACK. Any step that gets no
        /// reply within its timeout raises Timeout and ends the transfer, and progress events mark
        /// each stage passed.
        /// </summary>
        private void SendFileInternal(string fileName)
        {
            // A one-character string holding ACK, matched against the buffer text with Contains.
            string ack = ASCIIEncoding.ASCII.GetString( new byte[] { (byte)SpecialSymbols.ACK } );
            // ACK followed by 'C': a YModem receiver acknowledges a header block and then sends
            // 'C' to ask for the next block in CRC mode.
            string ackc = ASCIIEncoding.ASCII.GetString( new byte[] { (byte)SpecialSymbols.ACK, (byte)'C' } );
            // A run of 'C' characters, one fewer than the boot-mode timeout in whole seconds; a
            // timeout of 10000 ms would give nine. A YModem receiver repeats 'C' while it waits
            // for a sender, so a run this long also counts as boot mode.
            string cccc = new String('C', GpsSerialPortConstants.WaitUARTBootModeTimeout/1000-1);

            // All packets are built before anything is sent. Index 0 is the header, the last entry
            // is the closing packet, and every entry between them is file data.
            IList<Packet> packets = PacketBuilder.BuildFromFile( fileName );
            int packets_length = packets.Count;
            _buffer.Clear();
            // The boot-mode request goes out directly, without the ping the other operations send
            // first.
            Send( new UartBootModeSetRequest() );
            bool is_done = false;
            
            DateTime startTime = System.DateTime.Now;
            TimeSpan processedTime = new TimeSpan();
            
            Debug( "***** WAITING FOR RunUARTBootMode() response *****" );

            do
            {
                FillBuffer();

                if( _buffer.Length > 0 )
                {
                    // The pattern is tested against the whole buffer on each pass, so the prompt
                    // is found even when it arrives split across several reads.
                    is_done = UARTChecker.IsMatch( _buffer.ToString() );
                }

                processedTime = System.DateTime.Now.Subtract( startTime );
            }
            while( !( is_done ) && processedTime.TotalMilliseconds < GpsSerialPortConstants.WaitUARTBootModeTimeout );
            
            Debug( "***** ELAPSED TIME {0} ms *****", processedTime.TotalMilliseconds );
            Debug("_buffer.Length={0}, _buffer={1}",_buffer.Length, _buffer.ToString());
            // Only after the wait ends without the prompt is the buffer checked for the run of
            // 'C'. The buffer was not cleared during the wait, so every 'C' received in that
            // window counts.
            if( !is_done ) 
            is_done = _buffer.ToString().Contains(cccc);
            // Stage events carry -1 as the percentage.
            if( is_done )
            {
                // Boot mode entered
                OnFileTransmissionProgressChanged( -1, TransmissionState.UARTBootModeEntered );
            }
            else
            {
                OnTimeout();
                return;
            }

            // Send the zero packet with a header, and wait for acknowledgement
            _buffer.Clear();
            // The header is written as raw bytes, bypassing the port's text encoding, and the
            // buffer was cleared just before so only replies to this packet can match.
            _port.Write( packets[0].Buffer, 0, packets[0].Buffer.Length );
            Debug( "--> Sending zero packet with header");

            is_done = false;
            startTime = System.DateTime.Now;
            processedTime = new TimeSpan();
            do
            {
                FillBuffer();

                // Contains runs on the whole buffer, so ACK and 'C' match even when they arrive in
                // separate reads.
                is_done = _buffer.ToString().Contains( ackc );
                processedTime = System.DateTime.Now.Subtract( startTime );
            }
            while( !( is_done ) && processedTime.TotalMilliseconds < GpsSerialPortConstants.WaitYModemPacketTimeout );
            
            if(is_done)
            {
                OnFileTransmissionProgressChanged( -1, TransmissionState.TransmissionStarted );
            }
            else
            {
                OnTimeout();
                return;
            }

            // Now send all data the packets that contain data
            for (int i = 1; i < packets.Count - 1; i++)
            {
                _buffer.Clear();
                // Each data packet is written as raw bytes right after the buffer is cleared, so
                // an ACK for an earlier packet cannot count for this one.
                _port.Write( packets[i].Buffer, 0 ,packets[i].Buffer.Length );
                // Data packets are numbered from 1 to packets_length - 2, which excludes the
                // header and the closing packet.
                Debug("--> Sending data packet {0} of {1}", i, packets_length-2);

                is_done = false;
                startTime = System.DateTime.Now;
                processedTime = new TimeSpan();
                do
                {
                    FillBuffer();
    
                    is_done = _buffer.ToString().Contains( ack );
                    processedTime = System.DateTime.Now.Subtract( startTime );
                }
                while( !( is_done ) && processedTime.TotalMilliseconds < GpsSerialPortConstants.WaitYModemPacketTimeout );
                
                if(is_done)
                {
                    // With 12 packets there are 10 data packets, so after packet 3 the value is (3
                    // * 100.0) / 10 = 30, and the last data packet gives 100. The quotient is
                    // computed in double and truncated by the cast.
                    OnFileTransmissionProgressChanged( (int)((i * 100.0d) / (packets_length - 2)), TransmissionState.TransmissionProgressChanged );
                }
                else
                {
                    // One missed acknowledgement ends the whole transfer; no packet is ever
                    // resent.
                    OnTimeout();
                    return;
                }
            }

            // Let the device know that we are finished with the transmission
            _buffer.Clear();
            // EOT is written as a one-character string, so it goes through the port's encoding
            // rather than as a raw byte array.
            _port.Write(ASCIIEncoding.ASCII.GetString(new byte[] { (byte)SpecialSymbols.EOT }));
            Debug("--> Initiating transmission end");

            is_done = false;
            startTime = System.DateTime.Now;
            processedTime = new TimeSpan();
            do
            {
                FillBuffer();

                // After EOT the code waits for ACK followed by 'C', the receiver asking for the
                // next header.
                is_done = _buffer.ToString().Contains( ackc );
                processedTime = System.DateTime.Now.Subtract( startTime );
            }
            while( !( is_done ) && processedTime.TotalMilliseconds < GpsSerialPortConstants.WaitYModemPacketTimeout );
            
            if(is_done)
            {
                OnFileTransmissionProgressChanged( -1, TransmissionState.TransmissionEnded );
            }
            else
            {
                OnTimeout();
                return;
            }

            // Sending last packet
            _buffer.Clear();
            // The closing packet ends the YModem batch; in YModem an empty block 0 signals that no
            // more files follow.
            _port.Write(packets[packets_length-1].Buffer,0, packets[packets_length-1].Buffer.Length );
            Debug("--> Sending last packet padded with zeroes");

            is_done = false;
            startTime = System.DateTime.Now;
            processedTime = new TimeSpan();
            do
            {
                FillBuffer();

                is_done = _buffer.ToString().Contains( ack );
                processedTime = System.DateTime.Now.Subtract( startTime );
            }
            while( !( is_done ) && processedTime.TotalMilliseconds < GpsSerialPortConstants.WaitYModemPacketTimeout );
            
            if(is_done)
            {
                // FileTransmitted is raised only after every step above has been acknowledged.
                OnFileTransmissionProgressChanged( -1, TransmissionState.FileTransmitted );
            }
            else
            {
                OnTimeout();
                return;
            }
        }
        #endregion



        #region Protected methods

        /// <summary>
        /// Raises the <see cref="Error" /> event.
        /// </summary>
        protected void OnError(Exception error)
        {
            // Handlers run synchronously on the calling thread. When this is called from an
            // operation's catch block, the port lock is still held.
            if(_error != null)
            {
                _error(this, new GpsSerialPortErrorEventArgs(error));
            }
        }
        
        /// <summary>
        /// Raises the <see cref="DeviceFound" /> event.
        /// </summary>
        protected void OnDeviceFound( bool found, string portName )
        {
            // Raised synchronously; every operation except ReadProfile passes false only, after a
            // failed ping or, in SendFile, a closed port.
            if(_deviceFound != null)
            {
                _deviceFound( this, new DeviceFoundEventArgs( found, portName ) );
            }
        }
        
        /// <summary>
        /// Raises the <see cref="ProfileReceived" /> event.
        /// </summary>
        protected void OnProfileReceived(ProfileReceivedEventArgs args)
        {
            if(_profileReceived != null)
            {
                _profileReceived(this, args);
            }
        }
        
        /// <summary>
        /// Raises the <see cref="ProfileSent" /> event.
        /// </summary>
        protected void OnProfileSent(ProfileSentEventArgs args)
        {
            if(_profileSent != null)
            {
                _profileSent( this, args );
            }
        }
        
        /// <summary>
        /// Raises the <see cref="ImeiReceived" /> event.
        /// </summary>
        protected void OnImei( string imei )
        {
            if(_imeiReceived != null)
            {
                _imeiReceived( this, new ImeiReceivedEventArgs( imei ) );
            }
        }
        
        /// <summary>
        /// Raises the <see cref="PingReceived" /> event.
        /// </summary>
        protected void OnPingReceived()
        {
            if(_pingReceived != null)
            {
                _pingReceived( this, EventArgs.Empty );
            }
        }
        
        /// <summary>
        /// Raises the <see cref="DeviceReseted" /> event.
        /// </summary>
        protected virtual void OnResetDevice( string codeVersion )
        {
            // Raised synchronously under the port lock with the text ResetDevice received.
            if(_resetDeviceReceived != null)
            {
                _resetDeviceReceived( this, new DeviceResetEventArgs( codeVersion ) );
            }
        }
        
        /// <summary>
        /// Raises the <see cref="ActualProfileReceived" /> event.
        /// </summary>
        protected virtual void OnActualProfileReceived( int profileNr )
        {
            if(_actualProfileReceived != null)
            {
                _actualProfileReceived( this, new ActualProfileReceivedEventArgs( profileNr ) );
            }
        }
        
        /// <summary>
        /// Raises the <see cref="Timeout" /> event.
        /// </summary>
        protected void OnTimeout()
        {
            if(_timeout != null)
            {
                // Raised synchronously, so Timeout handlers run while the timed-out operation
                // still holds the port lock.
                _timeout( this, EventArgs.Empty );
            }
        }
        
        /// <summary>
        /// Runs each subscriber on a pool thread. BeginInvoke on a delegate with more than one
        /// subscriber throws ArgumentException, so each one is invoked on its own.
        /// </summary>
        private void BeginRaise<T>( EventHandler<T> handlers, T args ) where T : EventArgs
        {
            // Each subscriber gets its own BeginInvoke, so two subscribers run on two pool threads
            // in no set order. EndInvoke is never called, so a handler's exception does not come
            // back to this thread. The caller must pass a non-null delegate, which each On...
            // method checks first.
            foreach( EventHandler<T> handler in handlers.GetInvocationList() )
            {
                handler.BeginInvoke( this, args, null, null );
            }
        }

        /// <summary>
        /// Raises the <see cref="CodeVersionReceived" /> event.
        /// </summary>
        protected virtual void OnCodeVersionReceived( Version codeVersion )
        {
            if(_codeVersionReceived != null)
            {
                // Handlers run off the worker thread, so the worker reaches its finally block
                // without waiting for them.
                BeginRaise( _codeVersionReceived, new CodeVersionReceivedEventArgs( codeVersion ) );
            }
        }
        
        /// <summary>
        /// Raises the <see cref="ModemCodeVersionReceived" /> event.
        /// </summary>
        protected virtual void OnModemCodeVersionReceived( Version codeVersion )
        {
            if (_modemCodeVersionReceived != null)
            {
                BeginRaise(_modemCodeVersionReceived, new CodeVersionReceivedEventArgs(codeVersion));
            }
        }

        /// <summary>
        /// Raises the <see cref="ParametersReceived" /> event.
        /// </summary>
        protected virtual void OnParametersReceived( GlobalParameters parameters )
        {
            if(parametersReceived != null)
            {
                // Handlers start on other threads while the worker may still hold the port lock,
                // so an operation they start at once can still be dropped.
                BeginRaise( parametersReceived, new ParametersReceivedEventArgs( parameters ) );
            }
        }
        
        /// <summary>
        /// Raises the <see cref="ParametersWritten" /> event.
        /// </summary>
        protected virtual void OnParametersWritten()
        {
            if(parametersWritten != null)
            {
                // Raised synchronously on the worker thread while the port lock is held.
                parametersWritten(this, EventArgs.Empty);
            }
        }
        
        /// <summary>
        /// Raises the <see cref="ModemSetup" /> event.
        /// </summary>
        protected virtual void OnModemSetup()
        {
            if(modemSetup != null)
            {
                modemSetup(this, EventArgs.Empty);
            }
        }
        
        /// <summary>
        /// Raises the <see cref="SensorsReceived" /> event.
        /// </summary>
        protected virtual void OnSensorsReceived( Sensors sensors, SensorsSource source )
        {
            if(sensorsReceived != null)
            {
                BeginRaise( sensorsReceived, new SensorsReceivedEventArgs( sensors, source ) );
            }
        }
        
        /// <summary>
        /// Raises the <see cref="SensorsWritten" /> event.
        /// </summary>
        protected virtual void OnSensorsWritten()
        {
            if(sensorsWritten != null)
            {
                sensorsWritten(this, EventArgs.Empty);
            }
        }
        
        /// <summary>
        /// Raises the <see cref="UARTBootModeEntered" /> event.
        /// </summary>
        protected virtual void OnUARTBootModeEntered()
        {
            if(uartBootModeEntered != null)
            {
                uartBootModeEntered(this, EventArgs.Empty);
            }
        }
        
        /// <summary>
        /// Raises the <see cref="FileTransmissionProgressChanged" /> event.
        /// </summary>
        protected virtual void OnFileTransmissionProgressChanged( int progressPercentage, TransmissionState state )
        {
            if(fileTransmissionProgressChanged != null)
            {
                // Called from SendFileInternal, synchronously, while SendFile still holds the port
                // lock, so a slow handler holds up the next packet.
                fileTransmissionProgressChanged( this, new FileTransmissionEventArgs( progressPercentage, state ) );
            }
        }
        
        /// <summary>
        /// Raises DataValidated synchronously with the dictionary returned by the profile parser.
        /// </summary>
        protected void OnDataValidated(Dictionary<string, string> data)
        {
            if (_dataValidated != null)
            {
                _dataValidated(this, new DataValidatedEventArgs(data));
            }
        }
        
        #endregion



        #region Private methods

        /// <summary>
        /// A non-blocking read that appends only what is already waiting. A read exception is
        /// logged and reported through Error but not rethrown, so the calling loop keeps polling
        /// until its timeout; if the port closes mid-wait, Error is raised again on each pass.
        /// </summary>
        private void FillBuffer()
        {
            try
            {
                // ReadExisting is called only when BytesToRead shows data waiting.
                if( _port.BytesToRead > 0 )
                {
                    _buffer.Append( _port.ReadExisting() );
                }
            }
            catch( Exception ex )
            {
                LogError( "FillBuffer().", ex );
                OnError( ex );
            }
        }
        
        /// <summary>
        /// Empties the buffer, with the same effect as the Clear calls made elsewhere.
        /// </summary>
        private void ClearBuffer()
        {
            _buffer.Remove( 0, _buffer.Length );
        }
        
        /// <summary>
        /// Removes only the first occurrence of the text, so any text before it stays in the buffer
        /// for the next TryBuild.
        /// </summary>
        private void RemoveBufferSubstring(string substring)
        {
            int startIndex = _buffer.ToString().IndexOf(substring);
            _buffer.Remove( startIndex, substring.Length );
        }

        /// <summary>
        /// Set by Send when a write fails.
        /// </summary>
        private bool _sendFailed;

        /// <summary>
        /// Writes the request text through the port encoding. Failures set _sendFailed, are logged
        /// and raise Error, but never throw, so callers go on to their wait loops, which then time
        /// out.
        /// </summary>
        private void Send( IRequestPacket requestPacket )
        {
            try
            {
                _port.Write( requestPacket.Request );

                // Logged only after the write succeeded.
                Debug( "-->:{0}", requestPacket.Request );
            }
            catch( Exception ex )
            {
                _sendFailed = true;
                LogError( "Send()", ex );
                OnError( ex );
            }
        }

        /// <summary>
        /// Returns packets keyed from 1 in arrival order. It polls until a packet matches the end
        /// marker or ReadProfileTimeout passes, and on timeout it returns whatever it has, which
        /// may be nothing.
        /// </summary>
        private Dictionary<short, IResponsePacket> CollectResponses()
        {
            short index = 0;
            Dictionary<short, IResponsePacket> responseDictionary = new Dictionary<short, IResponsePacket>();
            
            ProfileResponseBuilder responseBuilder = new ProfileResponseBuilder();

            DateTime startTime = DateTime.Now;
            TimeSpan processedTime = new TimeSpan();

            bool lastPacket = false;
            Debug("***** WAITING FOR PROFILE DATA *****");
            do
            {
                this.FillBuffer();

                // TryBuild is handed the whole buffer each time, and packets are drained only when
                // it succeeds.
                if( _buffer.Length > 0 && responseBuilder.TryBuild( _buffer.ToString() ) )
                {
                    LogBuffer();

                    // Drains every packet the builder holds, so several packets from one read are
                    // numbered in order.
                    while( responseBuilder.HasProfileResponse )
                    {
                        IResponsePacket packet = responseBuilder.GetProfileResponse();

                        // Seeing the end marker stops the outer loop, but only after this inner
                        // loop has drained the remaining packets.
                        if ( ProfileConstants.ProfileEndPacketRegex.IsMatch( packet.Response ) )
                        {
                            lastPacket = true;
                        }

                        LogPacket( packet );

                        // The pre-increment makes the first key 1, so a full profile of 15 packets
                        // fills keys 1 to 15, which FillProfile reads by those numbers.
                        responseDictionary.Add( ++index, packet );
                        
                        // Removing the packet text keeps it from being built again on the next
                        // pass.
                        this.RemoveBufferSubstring(packet.Response);
                    }

                    LogBuffer();
                }

                processedTime = DateTime.Now.Subtract( startTime );
            }
            while( !lastPacket && processedTime.TotalMilliseconds < GpsSerialPortConstants.ReadProfileTimeout );

			Debug("***** PROFILE DATA RECEIVED *****");
            return responseDictionary;
        }


        /// <summary>
        /// Parses only when exactly 15 packets arrived, raises DataValidated on a clean parse, and
        /// then always raises ProfileReceived. It returns the parser's result, which is false
        /// whenever parsing was skipped.
        /// </summary>
        private bool FillProfile( Dictionary<short, IResponsePacket> responseDictionary, Profile profile )
        {
            bool result = false;
            bool firstPacket = false;
            bool lastPacket = false;
            bool suppliedInput = false;
            Dictionary<string, string> data = null;
            
            Debug( "Profile parsing started. Total packets to parse {0}", responseDictionary.Count );

            // Called on every path, before any parsing and even when no packets arrived.
            profile.RejectChanges();

            // Any other count skips parsing: both markers stay false and result stays false, so
            // the outcome depends only on profile.HasData. For example, 14 packets with data
            // already in the profile give NoReply, and with no data they give Failed.
            if (responseDictionary.Count == 15)
            {
                IResponsePacket firstResponse = responseDictionary[ 1 ];
                IResponsePacket lastResponse = responseDictionary[ 15 ];
    
                // The start marker is checked on packet 1 and the end marker on packet 15; neither
                // check decides whether Fill runs.
                if( ProfileConstants.ProfileStartPacketRegex.IsMatch( firstResponse.Response ) )
                {
                    firstPacket = true;
                }
    
                if( ProfileConstants.ProfileEndPacketRegex.IsMatch( lastResponse.Response ) )
                {
                    lastPacket = true;
                }

                // Fill receives all 15 packets and reports through out parameters whether supplied
                // input was parsed and which data it produced.
                result = _profileParser.Fill( responseDictionary, profile, out suppliedInput, out data );
            }
            
            Debug( "Profile parsing completed. Result={0}, firstPacket={1},lastPacket={2}, suppliedInputParsed={3}", result, firstPacket, lastPacket, suppliedInput );

            // data is set only when Fill ran, and result is false otherwise, so the event never
            // carries a dictionary from a skipped parse.
            if( result == true && suppliedInput == false)
            {
                OnDataValidated( data );
            }

            ProfileReceivedEventArgs args = null;
            
            // Ok needs both markers and data. One marker alone, or no data, gives Failed.
            // NoReply is reached only when neither marker is present but the profile still
            // holds data. Every case sets args.
            if( firstPacket != false && lastPacket != false && profile.HasData )
            {
                args = new ProfileReceivedEventArgs( ProfileReceivedResult.Ok );
            }
            else if( ( firstPacket != false && lastPacket == false ) || ( firstPacket == false && lastPacket != false ) || !profile.HasData )
            {
                args = new ProfileReceivedEventArgs( ProfileReceivedResult.Failed );
            }
            else if( firstPacket == false && lastPacket == false )
            {
                args = new ProfileReceivedEventArgs( ProfileReceivedResult.NoReply );
            }
            
            // Raised on every path, after DataValidated.
            OnProfileReceived( args );

            return result;
        }
        
        /// <summary>
        /// Returns true only when the port is open and a valid ping reply arrives within
        /// WaitPingTimeout. Each operation that pings runs this first, inside its lock.
        /// </summary>
        private bool TryPingPort()
        {
            bool pingResult = false;

            // A closed port returns false with no ping sent and nothing logged.
            if (_port.IsOpen == false)
                return false;

            if(_port.IsOpen == true)
            {
                // Cleared so the ping reply is judged on its own. The reply then stays in the
                // buffer until the caller clears it before its own request.
                _buffer.Clear();

                this.Send( new PingRequest() );

                pingResult = this.TryPingResponse();

                if( pingResult == true )
                {
                    Log( "Valid response from {0}", this.PortName );
                }
                else
                {
                    Log( "No response from {0}", this.PortName );
                }
            }
            
            return pingResult;
        }

        /// <summary>
        /// Sends nothing itself; it polls the buffer and rebuilds a PingResponse from the whole
        /// buffer on each pass until it is valid or WaitPingTimeout passes.
        /// </summary>
        private bool TryPingResponse()
        {
            bool valid = false;
            TimeSpan processedTime = new TimeSpan();
            DateTime startTime = System.DateTime.Now;
            
            Debug( "***** WAITING FOR PING RESPONSE *****" );

            do
            {
                this.FillBuffer();

                if( _buffer.Length > 0 )
                {
                    IResponsePacket responsePacket = new PingResponse( _buffer.ToString() );
                    Debug("***** TryPingResponse() _buffer={0}", _buffer.ToString());
                    valid = responsePacket.IsValid;
                }

                processedTime = System.DateTime.Now.Subtract( startTime );
            }
            while( !valid && processedTime.TotalMilliseconds < GpsSerialPortConstants.WaitPingTimeout );
            
            Debug( "***** TryPingResponse() ping={0}, processedTime.TotalMilliseconds={1} *****", valid, processedTime.TotalMilliseconds );
            
            return valid;
        }
        #endregion



        #region Port events handlers

        /// <summary>
        /// Pin and error events from the port only write to the monitor logger; they neither raise
        /// Error nor stop a running operation.
        /// </summary>
        private void _port_PinChanged(object sender, SerialPinChangedEventArgs e)
        {
            LogMonitor( "SerialPort event: Pin Changed." );
        }

        /// <summary>
        /// Intentionally empty: reading happens by polling in FillBuffer.
        /// </summary>
        private void _port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
        }

        private void _port_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            LogMonitor( "SerialPort event: Error Received." );
        }

        #endregion



        #region static Log stuff

        /// <summary>
        /// Each logging helper looks up its named logger on every call and checks the level first,
        /// so no formatting is done when that level is off. The logger names separate ordinary
        /// traffic, buffer dumps, packet dumps and lock contention into streams that can be enabled
        /// on their own.
        /// </summary>
        private static void Log(string msg)
        {
            ILog log = LogManager.GetLogger("Protocol.SerialPort");

            if(log.IsInfoEnabled)
            {
                log.Info( msg );
            }
        }

        /// <summary>
        /// Accepts only string arguments, unlike Debug, which accepts any objects.
        /// </summary>
        private static void Log(string format, params string[] args)
        {
            ILog log = LogManager.GetLogger("Protocol.SerialPort");

            if(log.IsInfoEnabled)
            {
                log.InfoFormat(format, args);
            }
        }

        private static void Debug(string format, params object[] args)
        {
            ILog log = LogManager.GetLogger("Protocol.SerialPort");

            if(log.IsDebugEnabled)
            {
                log.DebugFormat(format, args);
            }
        }

        /// <summary>
        /// Dumps the whole buffer; CollectResponses calls it before and after draining packets, so
        /// the dumps show what each drain removed.
        /// </summary>
        private void LogBuffer()
        {
            ILog log = LogManager.GetLogger( "Protocol.BufferLogger" );

            if (log.IsDebugEnabled)
            {
                log.DebugFormat( "BUFFER: {0}", _buffer );
            }
        }

        /// <summary>
        /// Logs one packet's response text to the packet logger.
        /// </summary>
        private static void LogPacket( IResponsePacket packet )
        {
            ILog log = LogManager.GetLogger( "Protocol.PacketLogger" );

            if (log.IsDebugEnabled)
            {
                log.DebugFormat( "PACKET: {0}", packet.Response );
            }
        }

        /// <summary>
        /// Logs a packet's text together with OK or FAILED for a parse result.
        /// </summary>
        private static void LogPacketParsing(IResponsePacket packet, bool result)
        {
            ILog log = LogManager.GetLogger( "Protocol.PacketLogger" );

            if (log.IsDebugEnabled)
            {
                log.DebugFormat( "PARSING PACKET: {0} - {1}", packet.Response, result == true ? "OK" : "FAILED" );
            }
        }

        /// <summary>
        /// Passes the exception object to the logger, so its stack trace is logged with the
        /// message. A call with a string and an Exception picks this overload over the params one.
        /// </summary>
        private static void LogError( string error, Exception ex )
        {
            ILog log = LogManager.GetLogger( "Protocol.SerialPort" );
                
                if( log.IsErrorEnabled )
                {
                    log.Error( error, ex );
                }
        }

        /// <summary>
        /// Used when only formatted text is logged, as in SetupModem, which passes exception
        /// details as format arguments.
        /// </summary>
        private static void LogError( string error, params object[] args )
        {
            ILog log = LogManager.GetLogger( "Protocol.SerialPort" );

            if( log.IsErrorEnabled )
            {
                log.ErrorFormat( error, args );
            }
        }

        /// <summary>
        /// Records lock contention when an operation is dropped by TryEnter, along with port pin
        /// and error events.
        /// </summary>
        private static void LogMonitor( string format, params object[] args )
        {
            ILog log = LogManager.GetLogger( "SerialPort.Monitor" );

            if( log.IsInfoEnabled )
            {
                log.InfoFormat( format, args );
            }
        }

        #endregion


        /// <summary>
        /// Disposes all unmanaged resources and performs other cleanup operations before the
        /// <see cref="GpsSerialPort" /> is reclaimed by garbage collection.
        /// </summary>
        public void Dispose()
        {
            // Disposing the SerialPort also closes it, so an open connection ends here.
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="GpsSerialPort" /> object
        /// and optionally releases the managed resources.
        /// </summary>
        /// <remarks>
        /// If value of <c>disposing</c> is <c>true</c>, this method disposes the object and underlying managed
        /// objects. This value is <c>false</c>, only unmanaged resources are freed.
        /// </remarks>
        /// <param name="disposing">Value determining whether to dispose managed objects or not.</param>
        protected virtual void Dispose(bool disposing)
        {
            // The class declares no finalizer, so in practice this runs only from Dispose() with
            // true.
            if (disposing == true)
            {
                if (_port != null)
                {
                    _port.Dispose();
                }
            }
        }
    }
}
