using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using FM42XXConfigurator.Common;
using FM42XXConfigurator.Common.YModem;
using Xunit;

namespace FM42XXConfigurator.Tests
{
    public class CommonTests
    {
        /// <summary>
        /// With null content only a fresh path is made and no file is written; File.Delete in the
        /// callers' finally blocks does not throw on a missing file.
        /// </summary>
        private static String TempFile(String content)
        {
            String file = Path.Combine(Path.GetTempPath(), "common-" + Guid.NewGuid().ToString("N") + ".xml");
            if (content != null)
            {
                File.WriteAllText(file, content);
            }
            return file;
        }

        /// <summary>
        /// The copy is taken inside the using block, before the reader is disposed, and each test
        /// gets its own copy to change.
        /// </summary>
        private static Profile ReadDefaultProfile()
        {
            using (ProfileReader reader = new ProfileReader())
            {
                Assert.Equal(ProfileReaderResult.OK, reader.ReadFile(Common.Constants.DefaultProfilePath));
                return (Profile)reader.Profile.Copy();
            }
        }

        [Fact]
        public void DefaultProfileFileReadsAsOneWholeProfile()
        {
            Profile profile = ReadDefaultProfile();

            Assert.True(profile.HasData);
            Assert.Equal(1, profile.CurrentProfileId);
            Assert.Equal(30, profile.IO.Count);
            Assert.Equal(18, profile.SendDayTime.Count);
            Assert.Equal(10, profile.CANConfig.Count);
            Assert.Equal(20, profile.GeofenceFrame_Hlp.Count);
        }

        [Fact]
        public void ProfileSavedWithWriteXmlReadsBackWithTheSameValues()
        {
            Profile profile = ReadDefaultProfile();
            profile.Gprs[0].Apn = "internet";
            profile.Gps[0].Enable = true;
            // 4,000,000,000 is above Int32.MaxValue (2,147,483,647), so this checks that an
            // unsigned 32-bit value survives the file.
            profile.Gps[0].MinPeriod = 4000000000;
            profile.Frame[3].X1 = 25.279651;
            profile.Securenum[8].SecureNum = "+37060000000";
            String file = TempFile(null);
            try
            {
                // IgnoreSchema writes data only, so the reader has to accept the file without an
                // inline schema.
                profile.WriteXml(file, XmlWriteMode.IgnoreSchema);
                using (ProfileReader reader = new ProfileReader())
                {
                    Assert.Equal(ProfileReaderResult.OK, reader.ReadFile(file));
                    Assert.Equal(profile.GetXml(), reader.Profile.GetXml());
                    // Exact comparison of a double: the round trip must not lose any digits.
                    Assert.Equal(25.279651, reader.Profile.Frame[3].X1);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Only an empty Profile root gives NoData; plain text, another root, or a Profile holding
        /// a Gps row with only ProfileId gives Failed.
        /// </summary>
        [Theory]
        [InlineData("not a profile", ProfileReaderResult.Failed)]
        [InlineData("<GlobalParameters xmlns=\"http://gpsvendor.example/GpsConfigurator/GlobalParameters\" />", ProfileReaderResult.Failed)]
        [InlineData("<Profile xmlns=\"http://gpsvendor.example/GpsConfigurator/Profile\"><Gps><ProfileId>1</ProfileId></Gps></Profile>", ProfileReaderResult.Failed)]
        [InlineData("<Profile xmlns=\"http://gpsvendor.example/GpsConfigurator/Profile\" />", ProfileReaderResult.NoData)]
        public void ReaderRejectsOtherFilesAndTellsProfilesWithoutData(String content, ProfileReaderResult expected)
        {
            String file = TempFile(content);
            try
            {
                using (ProfileReader reader = new ProfileReader())
                {
                    Assert.Equal(expected, reader.ReadFile(file));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void GlobalParametersKeepTheirValuesThroughAFileAndTheSchemaRejectsOthers()
        {
            GlobalParametersManipulator manipulator = new GlobalParametersManipulator();
            GlobalParameters parameters = GlobalParameters.Default;
            parameters.Parameters[0].CallNumber = "+37061234";
            parameters.Parameters[0].SpeakerLevel = 80;
            parameters.Parameters[0].GNSS = 2;
            String file = TempFile(null);
            try
            {
                manipulator.WriteFile(parameters, file);
                GlobalParameters read = manipulator.ReadFile(file);
                Assert.Equal(parameters.GetXml(), read.GetXml());

                // One element that the schema does not know is enough to make ReadFile return
                // null.
                File.WriteAllText(file, File.ReadAllText(file).Replace("</GNSS>", "</GNSS><Extra>1</Extra>"));
                Assert.Null(manipulator.ReadFile(file));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void WeekTimeTurnsBytesIntoDaysAndTenMinuteSlotsAndBack()
        {
            byte[] times = new byte[18];
            times[0] = 0x01;
            times[17] = 0x80;
            // Day byte 0x41 sets bits 0 and 6, so days 0 and 6 are on. 18 slot bytes × 8 bits =
            // 144 ten-minute slots. 0x01 in byte 0 is slot 0, and 0x80 in byte 17 is slot 17×8+7 =
            // 143.
            WeekTime weekTime = WeeklyParamsConverter.Bytes2WeekTime(0x41, times);

            Assert.Equal(new[] { true, false, false, false, false, false, true }, weekTime.WeekDays);
            DataRowCollection slots = weekTime.TimeDataTable.Rows;
            Assert.Equal(144, slots.Count);
            Assert.Equal(new object[] { true, "00:00 - 00:10" }, slots[0].ItemArray);
            Assert.Equal(new object[] { false, "00:10 - 00:20" }, slots[1].ItemArray);
            Assert.Equal(new object[] { true, "23:50 - 24:00" }, slots[143].ItemArray);

            weekTime.SetWeekDay(0, false);
            weekTime.SetWeekDay(1, true);
            slots[9]["Bit"] = true;
            byte[] bytes = WeeklyParamsConverter.WeekTime2Bytes(weekTime);
            // The output is 19 bytes: the day byte 0x42 (days 1 and 6), then the slot bytes. Slot
            // 9 is bit 1 of the second slot byte, which gives 0x02.
            Assert.Equal(new byte[] { 0x42, 0x01, 0x02 }, new[] { bytes[0], bytes[1], bytes[2] });
            Assert.Equal(0x80, bytes[18]);
        }

        [Fact]
        public void YModemPacketEndsWithTheCrcOfItsData()
        {
            // The CRC of zeros stays 0; a last byte of 1 then gives the polynomial itself, 0x1021.
            byte[] data = new byte[1024];
            data[1023] = 1;
            String file = TempFile(null);
            try
            {
                File.WriteAllBytes(file, data);
                IList<Packet> packets = PacketBuilder.BuildFromFile(file);
                byte[] buffer = packets[1].Buffer;

                // The 1024 bytes fill one data block, and packets[1] is that block. Its header is
                // STX 0x02, block number 1 and its complement 0xFE.
                Assert.Equal(3, packets.Count);
                Assert.Equal(new byte[] { 0x02, 0x01, 0xFE }, new[] { buffer[0], buffer[1], buffer[2] });
                // The CRC comes after 3 header bytes and 1024 data bytes, high byte first.
                Assert.Equal(new byte[] { 0x10, 0x21 }, new[] { buffer[1027], buffer[1028] });
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void CanConfigComesBackUnchangedFromTheExtendedTable()
        {
            Profile profile = ReadDefaultProfile();
            Profile.CANConfigRow row = profile.CANConfig[2];
            row.ID_type = 1;
            row.Output_Data_Mask = 0x81;
            row.CAN_ID = 0x1ABCDEF0;
            row.Mask_ID = 0x7FF;
            String before = profile.GetXml();

            DataTable extended = CANConfigConverter.CANConfig2ExtendedCANConfig(profile.CANConfig);
            Assert.Equal(true, extended.Rows[2]["Output_Data_Mask_Bit_0"]);
            Assert.Equal(false, extended.Rows[2]["Output_Data_Mask_Bit_1"]);
            // The CAN ID is split low byte first: 0x1ABCDEF0 gives byte 0 = 0xF0 and byte 3 =
            // 0x1A. Mask 0x7FF gives byte 1 = 0x07, and mask 0x81 sets bit 0 but not bit 1.
            Assert.Equal((byte)0xF0, extended.Rows[2]["CAN_ID_Byte_0"]);
            Assert.Equal((byte)0x1A, extended.Rows[2]["CAN_ID_Byte_3"]);
            Assert.Equal((byte)0x07, extended.Rows[2]["Mask_ID_Byte_1"]);

            // These columns are zeroed so that the final equality can only hold if the values come
            // back from the extended table.
            foreach (Profile.CANConfigRow r in profile.CANConfig.Rows)
            {
                r.Output_Data_Mask = 0;
                r.CAN_ID = 0;
            }
            CANConfigConverter.ExtendedCANConfig2CANConfig(extended, profile.CANConfig);
            Assert.Equal(before, profile.GetXml());
        }
    }
}
