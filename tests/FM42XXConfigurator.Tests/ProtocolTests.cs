/*
 * Integration tests run every GpsSerialPort operation against the device named in FM42XX_PORT,
 * plus one reply that is parsed directly without the port. Use reopens the process-wide port only
 * when its name must change. Await subscribes to the operation's completion event, starts the
 * operation and blocks until a matching event arrives. It then unsubscribes and waits until the
 * port reports it is no longer busy, so the next operation never overlaps. The profile tests load
 * the default profile from disk, change it, write it to a slot and read the slot back, comparing
 * every non-key column.
 */
using System;
using System.Data;
using System.IO;
using System.Threading;
using FM42XXConfigurator.Common;
using FM42XXConfigurator.Protocol;
using FM42XXConfigurator.Protocol.Parsing;
using Xunit;

namespace FM42XXConfigurator.Tests
{
    /// <summary>
    /// GpsSerialPort.Instance is one port for the whole process, so its tests never run in parallel.
    /// </summary>
    [CollectionDefinition("GpsSerialPort", DisableParallelization = true)]
    public class GpsSerialPortCollection
    {
    }

    /// <summary>
    /// Every operation of GpsSerialPort against the FM42xx device stand-in (stubs/FM42XXDevice), which
    /// tests/run.sh starts and names in FM42XX_PORT. FM42XX_SILENT_PORT is a port where nothing answers;
    /// FM42XX_FILES is the folder where the stand-in stores received files.
    /// </summary>
    [Collection("GpsSerialPort")]
    public class ProtocolTests
    {
        /// <summary>
        /// Each port or folder comes from its environment variable, and the fixed default applies
        /// only when that variable is unset. DevicePort is internal so that other test classes in
        /// the assembly can reuse it.
        /// </summary>
        internal static readonly String DevicePort = Environment.GetEnvironmentVariable("FM42XX_PORT") ?? "/dev/ttyUSB42";
        private static readonly String SilentPort = Environment.GetEnvironmentVariable("FM42XX_SILENT_PORT") ?? "/dev/ttyUSB43";
        private static readonly String FilesFolder = Environment.GetEnvironmentVariable("FM42XX_FILES") ?? Path.Combine(Path.GetTempPath(), "FM42XXDevice");

        internal static GpsSerialPort Use(String portName)
        {
            // The port is a singleton, so consecutive tests on the same port keep one open
            // connection and pay no reopen cost.
            GpsSerialPort port = GpsSerialPort.Instance;
            if (!port.IsOpen || port.PortName != portName)
            {
                // Close comes before the PortName change so the name is never changed on an open
                // port. If Open returns false, the test fails here with the port name in the
                // message.
                port.Close();
                port.PortName = portName;
                Assert.True(port.Open(), "Cannot open " + portName);
            }
            return port;
        }

        /// <summary>
        /// Starts an operation and waits for the event (the first one that until accepts), then for
        /// the port to be free for the next operation.
        /// </summary>
        private static T Await<T>(Action<EventHandler<T>> add, Action<EventHandler<T>> remove, Action start, Predicate<T> until = null) where T : EventArgs
        {
            // result stays null until the handler accepts an event; a timeout fails the assertion
            // before the null could be returned.
            T result = null;
            ManualResetEvent raised = new ManualResetEvent(false);
            EventHandler<T> handler = delegate(object sender, T e)
            {
                // Without until, the first event of type T completes the wait. With it, progress
                // events such as file transmission updates pass by until the wanted state appears.
                if (until == null || until(e))
                {
                    result = e;
                    raised.Set();
                }
            };
            // The handler is attached before start runs, so an event raised during or right after
            // start cannot be missed.
            add(handler);
            try
            {
                start();
                // WaitOne times out after 30000 ms, and the failure message names the event type
                // that never arrived.
                Assert.True(raised.WaitOne(30000), typeof(T).Name + " was not raised");
            }
            finally
            {
                // Removal sits in finally so that the handler is detached even after a timeout or
                // a throwing start. Otherwise it would fire during later tests on the shared port.
                remove(handler);
            }
            // The completion event can come before the port finishes the operation, so this polls
            // IsBusy every 10 ms, with no upper bound, before returning.
            while (GpsSerialPort.Instance.IsBusy)
            {
                Thread.Sleep(10);
            }
            return result;
        }

        private static Profile ReadDefaultProfile()
        {
            // Disposing the reader is safe because Copy returns a profile that is independent of
            // it. Each test therefore changes its own profile.
            using (ProfileReader reader = new ProfileReader())
            {
                Assert.Equal(ProfileReaderResult.OK, reader.ReadFile(Common.Constants.DefaultProfilePath));
                return (Profile)reader.Profile.Copy();
            }
        }

        /// <summary>
        /// The given profile is filled in place; only the result code is returned for the caller to
        /// assert on.
        /// </summary>
        private static ProfileReceivedResult ReadProfile(int slot, Profile profile)
        {
            GpsSerialPort port = Use(DevicePort);
            return Await<ProfileReceivedEventArgs>(h => port.ProfileReceived += h, h => port.ProfileReceived -= h,
                () => port.ReadProfile(slot, profile)).Result;
        }

        private static void SendProfile(int slot, Profile profile)
        {
            GpsSerialPort port = Use(DevicePort);
            // The test fails unless ProfileSent reports Sent as true.
            Assert.True(Await<ProfileSentEventArgs>(h => port.ProfileSent += h, h => port.ProfileSent -= h,
                () => port.SendProfile(slot, profile)).Sent);
        }

        [Fact]
        public void ReadProfileFillsTheProfileThatHoldsTheDefaultProfile()
        {
            Profile profile = ReadDefaultProfile();

            // Reading into a profile that already holds the default leaves one _Profile row and 30
            // IO, 20 GeofenceFrame_Hlp and 5 Gsm rows, so the read does not append rows.
            Assert.Equal(ProfileReceivedResult.Ok, ReadProfile(1, profile));

            Assert.Equal(1, profile._Profile.Count);
            Assert.Equal(1, profile.CurrentProfileId);
            Assert.Equal("internet", profile.Gprs[0].Apn);
            Assert.Equal(127, profile.SendWeekDay[0].SendWDay);
            Assert.Equal(30, profile.IO.Count);
            Assert.Equal(20, profile.GeofenceFrame_Hlp.Count);
            Assert.Equal(5, profile.Gsm.Count);
        }

        [Fact]
        public void ProfileSentToASlotReadsBackTheSame()
        {
            Profile profile = ReadDefaultProfile();
            // These changes include negative values (LowLevel, X2) and the last rows of IO,
            // GeofenceFrame_Hlp and Gsm, whose counts the previous test fixes at 30, 20 and 5.
            // Slots 2, 3 and 4 are each written by a different test.
            profile.Gps[0].MinPeriod = 120;
            profile.Gps[0].MinAngle = 15;
            profile.Gprs[0].Enable = true;
            profile.Gprs[0].Apn = "web.example";
            profile.Gprs[0].Ip = "10.0.0.1";
            profile.Gprs[0].Port = 5000;
            profile.Sms[0].Login = "admin";
            profile.ServerNum[0].ServerPhoneNum = "37069999999";
            profile.Securenum[8].SecureNum = "37060000000";
            profile.Operator[0].SendPeriod = 300;
            profile.Operator[0].TimeStep = 15;
            profile.OperatorCode[49].Code = 24601;
            profile.SmsDayTime[17].SmsDTime = 255;
            profile.Accelerometer[0].LevelX = 50;
            profile.IO[29].Enable = 1;
            profile.IO[29].LowLevel = -10;
            profile.CANConfig[9].CAN_ID = 0x18FEF100;
            profile._Profile[0].Baudrate = 250;
            profile.SMovement[0].Movement = 1;
            profile.Sys[0].PowerMode = 2;
            profile.SIgnition[0].Ignition = 1;
            profile.Geofence[0].Enable = true;
            profile.Frame[2].ShapeType = 1;
            profile.Frame[2].X2 = -10.5;
            profile.GeofenceFrame_Hlp[19].ExitEvent = 1;
            profile.Gsm[4].Max = 200;
            profile.Gsm[4].PhoneNumber = "+3706111";

            SendProfile(2, profile);
            // The read targets an empty Profile, so every compared value must come from the
            // device.
            Profile received = new Profile();
            Assert.Equal(ProfileReceivedResult.Ok, ReadProfile(2, received));

            // _Profile is not in the loop below, so its Baudrate is checked on its own; 250u shows
            // the column is unsigned.
            Assert.Equal(250u, received._Profile[0].Baudrate);
            foreach (String name in new String[] { "Accelerometer", "CANConfig", "Gprs", "Gps", "IO", "Operator", "OperatorCode", "SendWeekDay",
                "SendDayTime", "SendDayTimeUnused", "SmsWeekDay", "SmsDayTime", "SmsDayTimeUnused", "SMovement", "ServerNum", "Securenum", "Sms",
                "Sys", "SIgnition", "Geofence", "Frame", "GeofenceFrame_Hlp", "Gsm" })
            {
                DataTable sent = profile.Tables[name];
                DataTable read = received.Tables[name];
                // Rows are compared by position, so both tables must have equal counts first.
                Assert.Equal(sent.Rows.Count, read.Rows.Count);
                for (int row = 0; row < sent.Rows.Count; row++)
                {
                    foreach (DataColumn column in sent.Columns)
                    {
                        // Primary key columns are skipped. The read row is indexed by column name
                        // because the DataColumn objects belong to a different table.
                        if (Array.IndexOf(sent.PrimaryKey, column) == -1)
                        {
                            Assert.Equal(sent.Rows[row][column], read.Rows[row][column.ColumnName]);
                        }
                    }
                }
            }
        }

        [Fact]
        public void ProfileThatLacksASectionIsReportedAndNotSent()
        {
            Profile profile = ReadDefaultProfile();
            // Deleting this row leaves the Operator section without the row the sender needs. The
            // test passes as soon as any Error event is raised.
            profile.Operator[0].Delete();
            GpsSerialPort port = Use(DevicePort);

            Assert.NotNull(Await<GpsSerialPortErrorEventArgs>(h => port.Error += h, h => port.Error -= h, () => port.SendProfile(4, profile)));
        }

        [Fact]
        public void SectionThatItsParserCannotReadIsReplacedByTheDefaultAndReported()
        {
            Profile profile = ReadDefaultProfile();
            profile.Gps[0].Enable = true;
            profile.Gps[0].MinPeriod = 60;
            profile.Gps[0].MinDist = 100;
            // A MinAngle of -5 is stored in slot 3 so that reading the slot gives a line its
            // parser rejects.
            profile.Gps[0].MinAngle = -5;
            SendProfile(3, profile);

            GpsSerialPort port = Use(DevicePort);
            Profile received = new Profile();
            DataValidatedEventArgs validated = Await<DataValidatedEventArgs>(h => port.DataValidated += h, h => port.DataValidated -= h,
                () => port.ReadProfile(3, received));

            // The report pairs the rejected device line with the default line that replaced it.
            // The received Gps row then holds those defaults: Enable false and MinPeriod 0.
            Assert.Contains("P:SGps:1,60,100,-5 -> P:SGps:0,0,0,0", validated.ToString());
            Assert.False(received.Gps[0].Enable);
            Assert.Equal(0u, received.Gps[0].MinPeriod);
        }

        [Fact]
        public void PortWithNothingAnsweringGivesDeviceNotFound()
        {
            // This switches the singleton to the silent port. The next test that asks for
            // DevicePort closes it and reopens the device port.
            GpsSerialPort port = Use(SilentPort);

            DeviceFoundEventArgs found = Await<DeviceFoundEventArgs>(h => port.DeviceFound += h, h => port.DeviceFound -= h,
                () => port.GetImei());

            // With no answer, GetImei raises DeviceFound with Found false, carrying the name of
            // the port that was tried.
            Assert.False(found.Found);
            Assert.Equal(SilentPort, found.PortName);
        }

        [Fact]
        public void GetImeiGivesTheDeviceImei()
        {
            GpsSerialPort port = Use(DevicePort);

            // The expected IMEI is the fixed value the device on DevicePort reports.
            Assert.Equal("356307042441013", Await<ImeiReceivedEventArgs>(h => port.ImeiReceived += h, h => port.ImeiReceived -= h,
                () => port.GetImei()).Imei);
        }

        [Fact]
        public void ResetDeviceGivesTheCodeVersionTheDeviceStartsWith()
        {
            GpsSerialPort port = Use(DevicePort);

            // The event name DeviceReseted is the one GpsSerialPort declares.
            Assert.Equal("0.0.1", Await<DeviceResetEventArgs>(h => port.DeviceReseted += h, h => port.DeviceReseted -= h,
                () => port.ResetDevice()).CodeVersion);
        }

        [Fact]
        public void PeriodicInfoGivesTheActualProfile()
        {
            GpsSerialPort port = Use(DevicePort);

            // The device reports profile 1 as active, matching the CurrentProfileId read in the
            // first test.
            Assert.Equal(1, Await<ActualProfileReceivedEventArgs>(h => port.ActualProfileReceived += h, h => port.ActualProfileReceived -= h,
                () => port.GetPeriodicInfo(PeriodicInfoData.ActualProfile)).ProfileNr);
        }

        [Fact]
        public void PeriodicInfoGivesTheCodeVersion()
        {
            GpsSerialPort port = Use(DevicePort);

            // The device's version A.B.C reads as 0.A.B.C, so that Minor and Build are A and B.
            Assert.Equal(new Version(0, 0, 0, 1), Await<CodeVersionReceivedEventArgs>(h => port.CodeVersionReceived += h, h => port.CodeVersionReceived -= h,
                () => port.GetPeriodicInfo(PeriodicInfoData.CodeVersion)).CodeVersion);
        }

        private static GlobalParameters ReadParameters()
        {
            GpsSerialPort port = Use(DevicePort);
            // This returns only the parsed parameters, for the read test and for the write round
            // trip below.
            return Await<ParametersReceivedEventArgs>(h => port.ParametersReceived += h, h => port.ParametersReceived -= h,
                () => port.ReadParameters()).Parameters;
        }

        [Fact]
        public void ReadParametersGivesTheDeviceParameters()
        {
            GlobalParameters parameters = ReadParameters();

            Assert.Equal(1, parameters.Parameters.Count);
            Assert.Equal(7u, parameters.Parameters[0].MicrophoneLevel);
        }

        [Fact]
        public void ParametersReplyWithAnEmptyRecordRefreshTimeoutIsRead()
        {
            // The reply is carriage-return separated and ends in CR CR LF, with empty values for
            // SimPin, AinRange and RecRefreshTmo. The test shows an empty RecRefreshTmo still
            // gives a valid response.
            ParametersResponse response = new ParametersResponse("S:PrChOnEvent:1\rS:Voice:7,5\rS:Call:+37060000001,1\rS:Record:0\rS:SimPin:\r"
                + "S:AxlRange:0\rS:AinRange:\rS:RecRefreshTmo:\rS:PingFilter:0\rS:UnicodeFilter:0\rS:DummyByte:0\rS:FMIEnableDrvPass:0\r"
                + "S:FMIEnableMultDrivers:0\rS:GNSS:1\r\r\n");

            Assert.True(response.IsValid);
            // CallNumber is checked to show that fields after the empty values are still parsed.
            Assert.Equal("+37060000001", response.Parameters.Parameters[0].CallNumber);
        }

        [Fact]
        public void WrittenParametersReadBackTheSame()
        {
            GlobalParameters parameters = GlobalParameters.Default;
            GlobalParameters.ParametersRow row = parameters.Parameters[0];
            row.MicrophoneLevel = 7;
            row.SpeakerLevel = 80;
            row.CallNumber = "+37061234567";
            row.AinRange = 0x0F;
            row.PingFilterEnable = 1;
            row.UnicodeFilterEnable = 1;
            row.MultipleDrivers = 1;
            GpsSerialPort port = Use(DevicePort);

            // The parameter events take a plain handler, so h.Invoke adapts the generic handler.
            // Removal works because a delegate built from the same target and method compares
            // equal.
            Await<EventArgs>(h => port.ParametersWritten += h.Invoke, h => port.ParametersWritten -= h.Invoke, () => port.WriteParameters(parameters));
            GlobalParameters.ParametersRow read = ReadParameters().Parameters[0];

            foreach (DataColumn column in parameters.Parameters.Columns)
            {
                // Every column, key columns included, must match after the write and read back,
                // looked up by name in the other table.
                Assert.Equal(row[column], read[column.ColumnName]);
            }
        }

        [Fact]
        public void SetupModemIsConfirmed()
        {
            GpsSerialPort port = Use(DevicePort);

            // The test passes once ModemSetup is raised; the event carries nothing else to check.
            Await<EventArgs>(h => port.ModemSetup += h.Invoke, h => port.ModemSetup -= h.Invoke, () => port.SetupModem(GlobalParameters.Default));
        }

        private static SensorsReceivedEventArgs ReadSensors(SensorsSource source)
        {
            GpsSerialPort port = Use(DevicePort);
            return Await<SensorsReceivedEventArgs>(h => port.SensorsReceived += h, h => port.SensorsReceived -= h,
                () => port.ReadSensors(source));
        }

        [Fact]
        public void ReadSensorsFromRamGivesTheSensorsFound()
        {
            SensorsReceivedEventArgs received = ReadSensors(SensorsSource.Ram);

            Assert.Equal(SensorsSource.Ram, received.Source);
            // Sensors.ToString writes each sensor id followed by a comma, so the list ends with
            // one.
            Assert.Equal("28FF4A1B02000012,28FF9C3D01000034,", received.Sensors.ToString());
        }

        [Fact]
        public void WrittenSensorsReadBackFromFlash()
        {
            // The empty middle entry shows that a blank sensor slot survives the flash round trip,
            // judged by equal ToString output.
            Sensors sensors = new Sensors(new String[] { "28FF000000000001", String.Empty, "28FF0000000000AB" });
            GpsSerialPort port = Use(DevicePort);

            Await<EventArgs>(h => port.SensorsWritten += h.Invoke, h => port.SensorsWritten -= h.Invoke, () => port.WriteSensors(sensors));
            SensorsReceivedEventArgs received = ReadSensors(SensorsSource.Flash);

            Assert.Equal(SensorsSource.Flash, received.Source);
            Assert.Equal(sensors.ToString(), received.Sensors.ToString());
        }

        [Fact]
        public void SentFileArrivesWhole()
        {
            // A unique name keeps repeated runs from colliding, and the received copy is looked up
            // under the same file name in FilesFolder.
            String file = Path.Combine(Path.GetTempPath(), "firmware-" + Guid.NewGuid().ToString("N") + ".cfw");
            byte[] content = new byte[2500];
            for (int i = 0; i < content.Length; i++)
            {
                // The byte cast keeps the low 8 bits, so i = 40 gives 280 - 256 = 24. Because 7
                // and 256 share no factor, every 256 bytes cover all byte values.
                content[i] = (byte)(i * 7);
            }
            File.WriteAllBytes(file, content);
            GpsSerialPort port = Use(DevicePort);

            // Progress events are ignored until one reports FileTransmitted. Only then does the
            // wait end.
            Await<FileTransmissionEventArgs>(h => port.FileTransmissionProgressChanged += h, h => port.FileTransmissionProgressChanged -= h,
                () => port.SendFile(file), e => e.UserState == TransmissionState.FileTransmitted);

            Assert.Equal(content, File.ReadAllBytes(Path.Combine(FilesFolder, Path.GetFileName(file))));
            // The temporary file is removed only when the comparison passes.
            File.Delete(file);
        }
    }
}
