/*
 * Parses tachograph downloads from two kinds of byte array: vehicle-unit memory dumps, which are
 * scanned byte by byte for 0x76 block tags, and driver-card files, which are laid out as records
 * of tag, prefix, size and payload. Both paths decode fields into block objects and append them to
 * one shared blocks list; each public parse method clears that list first and then returns it or a
 * filtered copy. The memory path keeps its stream, reader, counters and overview dictionary in
 * fields, so each per-block handler reads from where the dispatcher left off. The card path uses a
 * local reader. Multi-byte integers are decoded big-endian by GetInt16 and GetInt32, and four-byte
 * times are seconds added to the Unix epoch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Jalterex.IO;
using Jalterex.TachoData.VuBlocks;

namespace Jalterex.TachoData
{
    /// <summary>
    /// Holds the parse state for one input at a time. The memory-path fields and the blocks list
    /// are instance members, so two parses running on one object at once would share the same
    /// stream fields and the same result list.
    /// </summary>
    public class TachoData
    {
        /// <summary>
        /// Number of bytes in a card record's tag. TAG_PREFLENGTH and BLOCK_LENGTH give the prefix
        /// byte and the big-endian size that follow it, so each card record header is five bytes.
        /// </summary>
        private const int TAG_LENGTH = 2;
        private const int TAG_PREFLENGTH = 1;
        private const int BLOCK_LENGTH = 2;
        /// <summary>
        /// Backing field for Instance; only the setter assigns it.
        /// </summary>
        private static TachoData instance = null;
        /// <summary>
        /// Shared result list. Every parser appends to it and the public methods hand it back
        /// directly, so a list returned by one call is emptied by the next parse call on the same
        /// object.
        /// </summary>
        private IList<IBlock> blocks;
        /// <summary>
        /// Stream and reader for the memory path. The public memory methods create them on each
        /// call, and every ParseTachoFileFromMemory_ handler reads from them in turn.
        /// </summary>
        private MemoryStream memoryStream;
        private EndianBinaryReader memoryReader;
        /// <summary>
        /// Running count for the memory dispatcher. The handlers declare a local with the same name
        /// that shadows this field, and the dispatcher's loop ends on the stream position, not on
        /// this count.
        /// </summary>
        private int bytesRead;
        /// <summary>
        /// Length of the memory array; the dispatcher loops until the stream position reaches it.
        /// </summary>
        private int limitBytes;
        /// <summary>
        /// The overview handler fills this with display strings, and replaces it with a new
        /// dictionary each time a VU overview block is parsed.
        /// </summary>
        private Dictionary<string, string> briefMemoryOverview;

        /// <summary>
        /// Unix epoch in UTC. Every four-byte time field is added to it as seconds: a raw 86400
        /// gives the epoch plus one day, and a negative raw value gives a time before the epoch.
        /// </summary>
        private DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        #region constructors
        /// <summary>
        /// Creates only the blocks list. The memory stream, the reader and the overview dictionary
        /// stay null until a memory parse method sets them.
        /// </summary>
        public TachoData()
        {
            this.blocks = new List<IBlock>();
        }
        #endregion

        #region external interface

        /// <summary>
        /// Parses a VU memory dump and returns every decoded block. The reader is created
        /// little-endian, but the handlers only take single bytes and raw byte arrays and decode
        /// the arrays with the big-endian helpers, so the reader's byte order doesn't change any
        /// parsed value.
        /// </summary>
        public IList<IBlock> ParseTachoFromMemory(byte[] file)
        {
            this.blocks.Clear();

            memoryStream = new MemoryStream(file);
            memoryReader = new EndianBinaryReader(EndianBitConverter.Little, memoryStream);
            // The counters must be reset here because the fields keep their values between calls
            // on the same object.
            bytesRead = 0;
            limitBytes = file.Length;

            this.ParseTachoFromMemory_All();
            return this.blocks;
        }

        /// <summary>
        /// Runs the same memory parse but returns the overview strings instead of the blocks.
        /// Callers get the dictionary created here when the dump has no 0x76 0x01 block. Otherwise
        /// the overview handler puts in its own dictionary, so a dump with several overview blocks
        /// returns the fields of the last one. The blocks list is filled as a side effect.
        /// </summary>
        public Dictionary<string, string> ParseTachoFromMemory_GetOverview(byte[] file)
        {
            this.blocks.Clear();

            memoryStream = new MemoryStream(file);
            memoryReader = new EndianBinaryReader(EndianBitConverter.Little, memoryStream);
            bytesRead = 0;
            limitBytes = file.Length;
            briefMemoryOverview = new Dictionary<string, string>();

            this.ParseTachoFromMemory_All();

            return briefMemoryOverview;
        }

        /// <summary>
        /// Parses a card file and keeps only the identification, driving licence, ICC and chip
        /// blocks, in file order. The returned list is a new one, separate from the shared blocks
        /// list, so the next parse call doesn't empty it.
        /// </summary>
        public IList<IBlock> ParseTachoFromCard_Basic(byte[] file)
        {
            this.blocks.Clear();

            IList<IBlock> allBlocks = this.ParseTachoFromCard_All(file);
            List<IBlock> basicBlocks = new List<IBlock>();

            if ((allBlocks != null) && (allBlocks.Count > 0))
            {
                foreach (IBlock iBlock in allBlocks)
                {
                    // Type tests on the concrete block classes. Every other block is dropped from
                    // this result but stays in the shared list, including application
                    // identification, events, vehicles, places, control activity and specific
                    // conditions.
                    if ((iBlock is CardIdentification) ||
                        (iBlock is CardDrivingLicenseInfo) ||
                        (iBlock is CardICCIdentification) ||
                        (iBlock is CardChipIdentification))
                    {
                        basicBlocks.Add(iBlock);
                    }
                }
            }

            return basicBlocks;
        }

        /// <summary>
        /// Returns every block the card parser decoded. The result is the shared blocks list
        /// itself, so it changes when this object parses again.
        /// </summary>
        public IList<IBlock> ParseTachoFromCard_Advanced(byte[] file)
        {
            this.blocks.Clear();

            IList<IBlock> result = this.ParseTachoFromCard_All(file);

            if (result == null)
                return new List<IBlock>();

            return result;
        }
        #endregion

        #region internals
        /// <summary>
        /// Prints a card file's record headers to the console. For each record it reads the five
        /// header bytes, prints the tag bytes, prefix and size, and reads past the payload. It
        /// stops once the header and payload bytes counted reach the array length, and it adds
        /// nothing to the blocks list.
        /// </summary>
        private void ParseTachoFromCard_ExtractBlocks(byte[] file)
        {
            MemoryStream stream = new MemoryStream(file);
            EndianBinaryReader reader = new EndianBinaryReader(EndianBitConverter.Big, stream);
            int bytesRead = 0;

            while (true)
            {
                Console.WriteLine("--------------------------------------");
                byte[] tagBytes = reader.ReadBytes(TAG_LENGTH);
                int tag = GetInt16(tagBytes);
                // On little-endian hosts GetInt16 has already reversed tagBytes in place, so this
                // second reversal puts the bytes back in file order before they are printed.
                System.Array.Reverse(tagBytes);
                byte tagPrefix = reader.ReadByte();
                byte[] blockSize = reader.ReadBytes(BLOCK_LENGTH);
                int size = GetInt16(blockSize);

                // Each record adds five header bytes to the count: a record with size 25 moves the
                // count by 30 in total.
                bytesRead += TAG_LENGTH + TAG_PREFLENGTH + BLOCK_LENGTH;
                Console.WriteLine("TAG: {0}-{1}-{2}", tagBytes[0], tagBytes[1], tagPrefix);
                Console.WriteLine("BLOCK Size: {0}", size);

                if (size > 0)
                {
                    reader.ReadBytes(size);
                    bytesRead += size;
                }

                if (bytesRead >= file.Length)
                {
                    break;
                }
                Console.WriteLine("--------------------------------------");
            }
        }

        /// <summary>
        /// Discards 388 leading bytes. Then, on each pass, it reads two tag bytes and prints a size
        /// that is fixed at zero, adds five to the count, and stops once the count reaches the
        /// array length.
        /// </summary>
        private void ParseTachoFromMemory_ExtractBlocks(byte[] file)
        {
            MemoryStream stream = new MemoryStream(file);
            EndianBinaryReader reader = new EndianBinaryReader(EndianBitConverter.Big, stream);
            int bytesRead = 0;

            reader.ReadBytes(194);
            reader.ReadBytes(194);
            while (true)
            {
                Console.WriteLine("--------------------------------------");
                byte[] tagBytes = reader.ReadBytes(TAG_LENGTH);
                int tag = GetInt16(tagBytes);
                System.Array.Reverse(tagBytes);

                int size = 0; // default for parsing
                bytesRead += TAG_LENGTH + TAG_PREFLENGTH + BLOCK_LENGTH;
                Console.WriteLine("BLOCK Size: {0}", size);

                if (size > 0)
                {
                    reader.ReadBytes(size);
                    bytesRead += size;
                }

                if (bytesRead >= file.Length)
                {
                    break;
                }
                Console.WriteLine("--------------------------------------");
            }
        }

        #region memory parser
        /// <summary>
        /// Dispatcher for memory dumps. It reads one byte at a time, and only when it sees 0x76
        /// does it read the next byte and pass the rest of that block to the matching handler. Each
        /// handler reads exactly its own fields, so the next pass starts right after the block.
        /// Bytes other than 0x76, and second bytes outside 0x01 to 0x05, are consumed and skipped,
        /// so the loop scans forward until the stream position reaches limitBytes.
        /// </summary>
        private IList<IBlock> ParseTachoFromMemory_All()
        {
            try
            {
                // A dump of two bytes or fewer isn't parsed, and the caller gets back the list it
                // has just cleared.
                if (memoryStream != null && memoryStream.Length > TAG_LENGTH && memoryReader != null)
                {
                    do
                    {
                        byte tag1 = memoryReader.ReadByte();
                        bytesRead++;
                        // Example: the bytes 0x76 0x02 go to the activity handler, while 0x76 0x09
                        // consumes both bytes and scanning resumes after them.
                        if (tag1 == 0x76)
                        {

                            byte tag2 = memoryReader.ReadByte();
                            bytesRead++;
                            #region VU Overview Block - 0x76, 0x01
                            if (tag2 == 0x01)
                            {
                                // Each handler returns a byte count, which is added to the field.
                                // The loop condition still tests the stream position, not this
                                // sum.
                                bytesRead += ParseTachoFileFromMemory_OverviewBlock();
                            }
                            #endregion
                            #region VU Activity Block - 0x76, 0x02
                            if (tag2 == 0x02)
                            {
                                bytesRead += ParseTachoFileFromMemory_ActivityBlock();
                            }
                            #endregion
                            #region VU Events Faults Block - 0x76, 0x03
                            if (tag2 == 0x03)
                            {
                                bytesRead += ParseTachoFileFromMemory_EventsFaultsBlock();
                            }
                            #endregion
                            #region VU Details Blcok - 0x76, 0x04
                            if (tag2 == 0x04)
                            {
                                bytesRead += ParseTachoFileFromMemory_DetaileDPSeedDataBlock();
                            }
                            #endregion
                            #region VU Technical Data - 0x76, 0x05
                            if (tag2 == 0x05)
                            {
                                bytesRead += ParseTachoFileFromMemory_TechnicalBlock();
                            }
                            #endregion
                        }
                    }
                    while (memoryReader.BaseStream.Position < limitBytes);
                }
            }
            catch
            {
                // A bare throw rethrows with the original stack trace, so an exception from a
                // handler reaches the public caller unchanged, and any blocks added before it stay
                // in the list.
                throw;
            }
            return this.blocks;
        }
        #region Detailed Parser
        #region BRICK_UploadRequestData
        /// <summary>
        /// Reads past the detailed data block without keeping any of it. The block is a two-byte
        /// big-endian count N, then N items of 64 bytes, then a fixed 128-byte tail. Nothing is
        /// added to the blocks list. Example: a count of 3 moves the stream forward by 2 + 192 +
        /// 128 = 322 bytes.
        /// </summary>
        private int ParseTachoFileFromMemory_DetaileDPSeedDataBlock()
        {
            int bytesRead = 0;

            // read N of items
            byte[] bKey = memoryReader.ReadBytes(2);
            // GetInt16 sign-extends its result, so a count with the top bit set comes back
            // negative and the loop below reads no items.
            int nOfKeysSaved = GetInt16(bKey);

            for (int i = 0; i < nOfKeysSaved; i++)
            {
                // Each item is read into a local and discarded; the reads only move the stream
                // forward.
                byte[] bItem = memoryReader.ReadBytes(64);
                bytesRead += 64;
            }

            byte[] bRemainingBytes = memoryReader.ReadBytes(64 * 2);
            bytesRead += (64 * 2);

            return bytesRead;
        }
        #endregion


        #region VU Events Faults - 0x76, 0x03
        /// <summary>
        /// Decodes the events and faults block into one VuEventsFaults. The block has four
        /// count-prefixed sections (faults, events, overspeeding events, time adjustments), with
        /// the overspeeding summary between the second and third, and ends with a 128-byte tail.
        /// Each count is a single byte, so a section holds at most 255 records. Example: two faults
        /// and empty other sections read 1 + 2×82 + 1 + 9 + 1 + 1 + 128 = 305 bytes.
        /// </summary>
        private int ParseTachoFileFromMemory_EventsFaultsBlock()
        {
            int bytesRead = 0;

            //Brick_EventRecordFault
            VuEventsFaults result = new VuEventsFaults();

            // FaultRecord
            byte nOfFaultsInFaultsBlock = memoryReader.ReadByte(); bytesRead += 1;
            // Each fault record is 82 bytes: type, purpose, two four-byte times and four 18-byte
            // card numbers.
            for (int i = 0; i < nOfFaultsInFaultsBlock; i++)
            {
                byte eventFaultType = memoryReader.ReadByte();
                byte eventFaultRecordPurpose = memoryReader.ReadByte();
                // Times are big-endian seconds since the epoch field, decoded by GetInt32.
                DateTime eventBeginTime = epoch.AddSeconds(GetInt32(memoryReader.ReadBytes(4)));
                DateTime eventEndTime = epoch.AddSeconds(GetInt32(memoryReader.ReadBytes(4)));
                string cardNumberDriverSlotBegin = GetString(memoryReader.ReadBytes(18));
                string cardNumberCoDriverSlotBegin = GetString(memoryReader.ReadBytes(18));
                string cardNumberDriverSlotEnd = GetString(memoryReader.ReadBytes(18));
                string cardNumberCoDriverSlotEnd = GetString(memoryReader.ReadBytes(18));

                FaultRecord faultRecord = new FaultRecord(
                    eventFaultType,
                    eventFaultRecordPurpose,
                    eventBeginTime,
                    eventEndTime,
                    cardNumberDriverSlotBegin,
                    cardNumberCoDriverSlotBegin,
                    cardNumberDriverSlotEnd,
                    cardNumberCoDriverSlotEnd);

                result.FaultkRecords.Add(faultRecord);


                bytesRead += 1 + 1 + 4 + 4 + 18 * 4;
            }

            // EventRecord
            byte nOfEventsInEventBlock = memoryReader.ReadByte(); bytesRead += 1;
            for (int i = 0; i < nOfEventsInEventBlock; i++)
            {
                byte eventFaultType = memoryReader.ReadByte();
                byte eventFaultRecordPurpose = memoryReader.ReadByte();
                DateTime eventBeginTime = epoch.AddSeconds(GetInt32(memoryReader.ReadBytes(4)));
                DateTime eventEndTime = epoch.AddSeconds(GetInt32(memoryReader.ReadBytes(4)));
                string cardNumberDriverSlotBegin = GetString(memoryReader.ReadBytes(18));
                string cardNumberCoDriverSlotBegin = GetString(memoryReader.ReadBytes(18));
                string cardNumberDriverSlotEnd = GetString(memoryReader.ReadBytes(18));
                string cardNumberCoDriverSlotEnd = GetString(memoryReader.ReadBytes(18));
                byte simililarEventsNumber = memoryReader.ReadByte();

                EventRecord eventRecord = new EventRecord(
                    eventFaultType,
                    eventFaultRecordPurpose,
                    eventBeginTime,
                    eventEndTime,
                    cardNumberDriverSlotBegin,
                    cardNumberCoDriverSlotBegin,
                    cardNumberDriverSlotEnd,
                    cardNumberCoDriverSlotEnd,
                    simililarEventsNumber);
                result.EventRecords.Add(eventRecord);
                // Event records carry one extra byte, the similar-events count, which makes them
                // 83 bytes.
                bytesRead += 1 + 1 + 4 + 4 + 18 * 4 + 1;
            }

            // Overspeeding
            DateTime lastOverspeedingControl = epoch.AddSeconds(GetInt32(memoryReader.ReadBytes(4)));
            // This nine-byte summary is read once, not per record, and is stored on the result
            // object itself.
            DateTime firstOverspeedingSince = epoch.AddSeconds(GetInt32(memoryReader.ReadBytes(4)));
            byte nOfOverspeedingSince = memoryReader.ReadByte();

            bytesRead += 4 + 4 + 1;

            result.LastOverspeedingControlTime = lastOverspeedingControl;
            result.FirstOverspeedingSince = firstOverspeedingSince;
            result.NumberOfOverspeedSince = nOfOverspeedingSince;

            // OverspeedingEventRecord
            byte nOfOverspeedingEventsInOverspeedingBlock = memoryReader.ReadByte(); bytesRead += 1;
            // Overspeeding records are 31 bytes: two speed bytes and one card number instead of
            // four, plus a trailing similar-events byte.
            for (int i = 0; i < nOfOverspeedingEventsInOverspeedingBlock; i++)
            {
                byte eventFaultType = memoryReader.ReadByte();
                byte eventFaultRecordPurpose = memoryReader.ReadByte();
                DateTime eventBeginTime = epoch.AddSeconds(GetInt32(memoryReader.ReadBytes(4)));
                DateTime eventEndTime = epoch.AddSeconds(GetInt32(memoryReader.ReadBytes(4)));
                byte maxSpeedValue = memoryReader.ReadByte();
                byte averageSpeedValue = memoryReader.ReadByte();
                string cardNumberDriverSlotBegin = GetString(memoryReader.ReadBytes(18)); 
                byte similarEventsNumber_ = memoryReader.ReadByte();

                OverspeedingEventRecord overspeedingEventRecord = new OverspeedingEventRecord(eventFaultType, eventFaultRecordPurpose, eventBeginTime, eventEndTime,
                    maxSpeedValue, averageSpeedValue, cardNumberDriverSlotBegin, similarEventsNumber_);
                result.OverspeedingEventRecords.Add(overspeedingEventRecord);
                bytesRead += 1 + 1 + 4 + 4 + 1 + 1 + 18 + 1;
            }

            //Brick_TimeAdjRecord
            byte nOfTimeAdjRecordInTimeAdjBlock = memoryReader.ReadByte(); bytesRead += 1;
            // Each time adjustment record is 98 bytes. Its fields are read so that the stream
            // moves past them, and the record added to the list is built with no arguments.
            for (int i = 0; i < nOfTimeAdjRecordInTimeAdjBlock; i++)
            {
                DateTime oldTimeValue = epoch.AddSeconds(GetInt32(memoryReader.ReadBytes(4)));
                DateTime newTimeValue = epoch.AddSeconds(GetInt32(memoryReader.ReadBytes(4)));
                string workshopName = GetString(memoryReader.ReadBytes(36));
                string workshopAddress = GetString(memoryReader.ReadBytes(36));
                string cardNumberDriverSlotBegin = GetString(memoryReader.ReadBytes(18));

                TimeAdjRecord timeAdjRecord = new TimeAdjRecord();
                result.TimeAdjRecords.Add(timeAdjRecord);
                bytesRead += 4 + 4 + 36 + 36 + 18;
            }

            //last_VuFaultData
            byte[] remaining_buffer = memoryReader.ReadBytes(128); bytesRead += 128;

            // The block is added only after every section and the tail have been read, so an
            // exception part-way through leaves no VuEventsFaults in the list.
            blocks.Add(result);
            return bytesRead;
        }
        #endregion


        #region VU Technical Data Block - 0x76, 0x05
        /// <summary>
        /// Decodes the technical data block. It has a 136-byte fixed part with manufacturer, build,
        /// serial and sensor fields, then a one-byte count of calibration records, then a 128-byte
        /// tail. The calibration records are attached to the VuTechnical object, which is added to
        /// the blocks list last.
        /// </summary>
        private int ParseTachoFileFromMemory_TechnicalBlock()
        {
            int bytesRead = 0;

            //Brick_VuTechnicalData
            memoryReader.ReadByte();
            // Each 35-byte name or address is preceded by one byte that is read and dropped. The
            // same skip-then-read pattern recurs in all the handlers.
            string manufacterName = GetString(memoryReader.ReadBytes(35));
            memoryReader.ReadByte();
            string manufacterAddress = GetString(memoryReader.ReadBytes(35));
            string buildIdentifier = GetString(memoryReader.ReadBytes(16));
            string vuSerialNumber = GetString(memoryReader.ReadBytes(8));
            int sensorSerialNumber = GetInt32(memoryReader.ReadBytes(4));
            DateTime sensorApprovalNumber = epoch.AddSeconds(GetInt32(memoryReader.ReadBytes(4)));
            DateTime sensorFirstInstallation = epoch.AddSeconds(GetInt32(memoryReader.ReadBytes(4)));
            string vuManfReference = GetString(memoryReader.ReadBytes(8));
            string vuAppReference = GetString(memoryReader.ReadBytes(8));
            string vuSerialNumber_VU = GetString(memoryReader.ReadBytes(8));
            DateTime softwareDate = epoch.AddSeconds(GetInt32(memoryReader.ReadBytes(4)));

            // Each doubled plus sign is a binary plus followed by a unary one, so the total is
            // 1+35+1+35+16+8+4+4+4+24+4 = 136, the size of the fixed fields read above.
            bytesRead += (1 + 35 +
                +1 + 35 +
                +16 + 8 + 4 + 4 + 4 +
                +8 * 3 + 4);

            VuTechnical technical = new VuTechnical(manufacterName, manufacterAddress, buildIdentifier, vuSerialNumber, sensorSerialNumber,
                sensorApprovalNumber, vuManfReference, vuAppReference, vuSerialNumber_VU, softwareDate);


            //Calibration
            byte nOfCalibrationRecords = memoryReader.ReadByte(); bytesRead += 1;
            // There are at most 255 calibration records, since the count is one byte. They are
            // read back to back, with no padding between them.
            for (int i = 0; i < nOfCalibrationRecords; i++)
            {
                byte calibrationPurpose = memoryReader.ReadByte();
                memoryReader.ReadByte();
                string vehicleIdentificationNumber = GetString(memoryReader.ReadBytes(35));
                memoryReader.ReadByte();
                string vehicleRegistrationNumber = GetString(memoryReader.ReadBytes(35));
                memoryReader.ReadByte();
                string vehicleRegistrationNation = GetString(memoryReader.ReadBytes(17));
                DateTime wVehicleCharacteristicConstan = epoch.AddSeconds(GetInt32(memoryReader.ReadBytes(4)));
                string kConstantOfRecordingEuuipment = GetString(memoryReader.ReadBytes(17));
                byte lTyreCircumference = memoryReader.ReadByte();
                string tyreSize = GetString(memoryReader.ReadBytes(14));
                // GetInt16 sign-extends its result, so any of these two-byte words with the top
                // bit set, such as 0x8000, comes back negative.
                int authorisedSpeed = GetInt16(memoryReader.ReadBytes(2)); // WORD
                int oldOdometerValue = GetInt16(memoryReader.ReadBytes(2));
                int newOdoMeterValue = GetInt16(memoryReader.ReadBytes(2));
                string oldVehicleRegistrationNumber = GetString(memoryReader.ReadBytes(15));

                byte oldVehicleRegistrationNation = memoryReader.ReadByte();
                byte[] newVehicleRegistrationNation_ = memoryReader.ReadBytes(3);
                // Three-byte big-endian integer built by shifting: the bytes 01 02 03 give
                // 0x010203 = 66051. The result always lies between 0 and 16777215.
                int newVehicleRegistrationNation = (newVehicleRegistrationNation_[0] << 16) + (newVehicleRegistrationNation_[1] << 8) + newVehicleRegistrationNation_[2];
                byte[] w_newVehicleCharacteristicConstan_ = memoryReader.ReadBytes(3);
                int w_newVehicleCharacteristicConstan = (w_newVehicleCharacteristicConstan_[0] << 16) + (w_newVehicleCharacteristicConstan_[1] << 8) + w_newVehicleCharacteristicConstan_[2];

                DateTime oldTimeValue = epoch.AddSeconds(GetInt32(memoryReader.ReadBytes(4)));
                DateTime newTimeValue = epoch.AddSeconds(GetInt32(memoryReader.ReadBytes(4)));
                DateTime nextCalibrationDate = epoch.AddSeconds(GetInt32(memoryReader.ReadBytes(4)));

                CalibrationRecord calibrationRecord = new CalibrationRecord(
                    calibrationPurpose,
                    vehicleIdentificationNumber,
                    vehicleRegistrationNumber,
                    vehicleRegistrationNation,
                    wVehicleCharacteristicConstan,
                    kConstantOfRecordingEuuipment,
                    lTyreCircumference,
                    tyreSize,
                    authorisedSpeed,
                    oldOdometerValue,
                    newOdoMeterValue,
                    oldVehicleRegistrationNumber,
                    oldVehicleRegistrationNation,
                    newVehicleRegistrationNation,
                    w_newVehicleCharacteristicConstan,
                    oldTimeValue,
                    newTimeValue,
                    nextCalibrationDate);

                // Records build up on the technical object in file order.
                technical.CalibrationRecords.Add(calibrationRecord);

                bytesRead += 164;
            }

            byte[] remaining_buffer = memoryReader.ReadBytes(128); bytesRead += 128;

            this.blocks.Add(technical);
            return bytesRead;
        }
        #endregion


        #region VU Activity - 0x76, 0x02
        /// <summary>
        /// Decodes the activity block into a VuActivities. It reads a current time and a three-byte
        /// value, then four sections in a fixed order (card insertion and withdrawal records,
        /// activity changes, place records, specific conditions), then a 128-byte tail. The card,
        /// activity-change and condition counts are two-byte big-endian values; the place count is
        /// a single byte.
        /// </summary>
        private int ParseTachoFileFromMemory_ActivityBlock()
        {
            int bytesRead = 0;

            //Brick_CurrentDateTime actual
            DateTime actual = epoch.AddSeconds(GetInt32(memoryReader.ReadBytes(4)));

            byte[] actual_year_ = memoryReader.ReadBytes(3);
            // Same 24-bit big-endian decoding as elsewhere: 00 01 00 gives 256.
            int actual_year = (actual_year_[0] << 16) + (actual_year_[1] << 8) + actual_year_[2];
            VuActivities activities = new VuActivities(actual, actual_year);
            //Brick_CardIWData
            int nOfCardIWData = GetInt16(memoryReader.ReadBytes(2));

            // Nine bytes so far: four for the time, three for the value above and two for the
            // count.
            bytesRead +=  4 + 3 + 2;

            // Each insertion and withdrawal record is 129 bytes: two 35-byte names each after a
            // skipped byte, an 18-byte card number, times, two three-byte odometers, a slot byte,
            // a 14-byte previous registration and a manual-input flag.
            for (int i = 0; i < nOfCardIWData; i++)
            {
                memoryReader.ReadByte();
                string cardHolderSurname = GetString(memoryReader.ReadBytes(35));
                memoryReader.ReadByte();
                string cardHolderFirstName = GetString(memoryReader.ReadBytes(35));
                string cardNumber = GetString(memoryReader.ReadBytes(18));
                DateTime cardExpiryDate = epoch.AddSeconds(GetInt32(memoryReader.ReadBytes(4)));
                DateTime cardInsertionTime = epoch.AddSeconds(GetInt32(memoryReader.ReadBytes(4)));
                byte[] odometerAtInsertion_ = memoryReader.ReadBytes(3);
                int odometerAtInsertion = (odometerAtInsertion_[0] << 16) + (odometerAtInsertion_[1] << 8) + odometerAtInsertion_[2];
                byte cardSlotNumber = memoryReader.ReadByte();
                DateTime cardWithdrawalTime = epoch.AddSeconds(GetInt32(memoryReader.ReadBytes(4)));
                byte[] odometerAtWithdrawal_ = memoryReader.ReadBytes(3);
                int odometerAtWithdrawal = (odometerAtWithdrawal_[0] << 16) + (odometerAtWithdrawal_[1] << 8) + odometerAtWithdrawal_[2];
                byte previousVehicleRegistrationNation = memoryReader.ReadByte();
                string previousVehicleRegistrationNumber = GetString(memoryReader.ReadBytes(14));
                DateTime previousCardWithdrawalTime = epoch.AddSeconds(GetInt32(memoryReader.ReadBytes(4)));
                byte manualInputFlag = memoryReader.ReadByte();

                activities.CardIWRecords.Add(new CardIWRecord(
                    cardHolderSurname,
                    cardHolderFirstName,
                    cardNumber,
                    cardExpiryDate,
                    cardInsertionTime,
                    odometerAtInsertion,
                    cardSlotNumber,
                    cardWithdrawalTime,
                    odometerAtWithdrawal,
                    previousVehicleRegistrationNation,
                    previousVehicleRegistrationNumber,
                    previousCardWithdrawalTime,
                    manualInputFlag));
                // The leading plus is unary, so the sum comes to 129.
                bytesRead +=
                    +1 + 35
                    + 1 + 35
                    + 18 + 4 + 4 + 3 + 1
                    + 4 + 3 + 1 + 14 + 4 + 1;
            }

            // actCharacteristicsLength
            int actCharacteristicsLength = GetInt16(memoryReader.ReadBytes(2));
            // Although named a length, this value is used as a record count. Each pass below reads
            // two bytes, so a value of 10 consumes 20 bytes.
            bytesRead += 2;

            // Brick_ActivityChangeInfo
            for (int i = 0; i < actCharacteristicsLength; i++)
            {
                // ActivityChange receives the raw two-byte array and does its own decoding.
                byte[] activityChangeInfoAry = memoryReader.ReadBytes(2);
                activities.ActivityChanges.Add(new ActivityChange(activityChangeInfoAry));
                bytesRead += 2;
            }

            //nrOfPlaceChangeRecords
            byte nrOfPlaceChangeRecords = memoryReader.ReadByte();
            bytesRead += 1;

            // Brick_PlaceRecord
            for (int i = 0; i < nrOfPlaceChangeRecords; i++)
            {
                // Each place record is 28 bytes: an 18-byte string, a four-byte time, country and
                // region bytes, a length byte and a three-byte odometer.
                string entryTime = GetString(memoryReader.ReadBytes(18));
                DateTime entryTypeDailyWorkPeriod = epoch.AddSeconds(GetInt32(memoryReader.ReadBytes(4)));
                byte dailyWorkPeriodCountry = memoryReader.ReadByte();
                byte dailyWorkPeriodRegion = memoryReader.ReadByte();

                // odometerValueLength
                byte odometerValueLength = memoryReader.ReadByte();
                byte[] odometerValueMidBytes = memoryReader.ReadBytes(3);
                // Uses OR instead of plus. The shifted bytes don't overlap, so the result equals
                // the additive form used elsewhere: 00 10 00 gives 4096 either way.
                int odometerValueMidWhole = odometerValueMidBytes[0] << 16 | odometerValueMidBytes[1] << 8 | odometerValueMidBytes[2];

                activities.PlaceRecords.Add(new PlaceRecord(
                    entryTime,
                    entryTypeDailyWorkPeriod,
                    dailyWorkPeriodCountry,
                    dailyWorkPeriodRegion,
                    odometerValueLength,
                    odometerValueMidWhole
                    ));

                bytesRead +=
                     18
                    + 4 + 1 + 1
                    + 1 + 3;
            }

            // Two-byte count of five-byte condition records, each a four-byte time and a type
            // byte.
            int nOfSpecificConditionRecords = GetInt16(memoryReader.ReadBytes(2));
            bytesRead += 2;
            // Specific Condition Records
            for (int i = 0; i < nOfSpecificConditionRecords; i++)
            {
                DateTime entryTime = epoch.AddSeconds(GetInt32(memoryReader.ReadBytes(4)));
                byte specificCondtionType = memoryReader.ReadByte();
                activities.SpecificConditionRecords
                    .Add(new SpecificConditionsRecord(entryTime, specificCondtionType));
                bytesRead += 5;
            }


            // ACTIVITY LAST PART!
            byte[] savedBufferAct = memoryReader.ReadBytes(128);
            bytesRead += 128;

            // The block is added only after the tail has been read.
            this.blocks.Add(activities);
            return bytesRead;
        }
        #endregion

        #region VU Overview - 0x76, 0x01
        /// <summary>
        /// Decodes the overview block. It discards 388 bytes, then reads a fixed run of vehicle,
        /// download, slot, card and company fields, a one-byte count of company lock records, a
        /// one-byte count of control activity records and a 128-byte tail. It builds a VuOverview
        /// for the blocks list and also replaces briefMemoryOverview with string versions of the
        /// fixed fields.
        /// </summary>
        private int ParseTachoFileFromMemory_OverviewBlock()
        {
            int bytesRead = 0;

            // These 388 bytes are read and discarded, and they are part of the 492 counted below.
            memoryReader.ReadBytes(194);
            memoryReader.ReadBytes(194);

            string vehicleIdentificationNumber = GetString(memoryReader.ReadBytes(17));

            // Vehicle Registration Identification
            byte vehicleRegistrationNation = memoryReader.ReadByte();
            // The byte between the nation and the registration number is read and dropped.
            memoryReader.ReadByte();
            string vehicleRegistrationNumber = GetString(memoryReader.ReadBytes(13));
            DateTime lastVuDownloadCurrentTime = epoch.AddSeconds(GetInt32(memoryReader.ReadBytes(4)));

            //Brick_VuDownloadActivityData
            DateTime downloadingTimeMin = epoch.AddSeconds(GetInt32(memoryReader.ReadBytes(4)));
            DateTime downloadingTimeMax = epoch.AddSeconds(GetInt32(memoryReader.ReadBytes(4)));


            // Card Slot Number
            byte cardSlotsStatus = memoryReader.ReadByte(); // byte

            DateTime downloadingTime = epoch.AddSeconds(GetInt32(memoryReader.ReadBytes(4)));

            memoryReader.ReadByte();

            string fullCardNumber = GetString(memoryReader.ReadBytes(17));
            memoryReader.ReadByte();
            string companyWorkshopName = GetString(memoryReader.ReadBytes(35));
           
            // A new dictionary is created each time, so Add never meets a key left from an earlier
            // block, and within this call each key is added only once. Callers must look up the
            // keys exactly as spelled here.
            briefMemoryOverview = new Dictionary<string, string>();
            briefMemoryOverview.Add("vehicleIdentificationNumber", vehicleIdentificationNumber);
            // Casting the byte to Countries gives the member name, or the number itself when no
            // member has that value.
            briefMemoryOverview.Add("vehicleRegistrationNation", ((Countries)vehicleRegistrationNation).ToString());
            briefMemoryOverview.Add("vehiclRegistrationNumber", vehicleRegistrationNumber);
            // DateTime.ToString uses the current culture, so these strings can differ from one
            // machine to another.
            briefMemoryOverview.Add("currentDateTime", lastVuDownloadCurrentTime.ToString());
            briefMemoryOverview.Add("minDownloadTime", downloadingTimeMin.ToString());
            briefMemoryOverview.Add("maxDownloadTime", downloadingTimeMax.ToString());
            briefMemoryOverview.Add("cardSlotStatus", cardSlotsStatus + "");
            briefMemoryOverview.Add("downloadingTime", downloadingTime.ToString());
            briefMemoryOverview.Add("fullCardNumber", fullCardNumber);
            briefMemoryOverview.Add("companyworkshopName", companyWorkshopName);
            
            VuOverview overview = new VuOverview(vehicleIdentificationNumber, vehicleRegistrationNation, vehicleRegistrationNumber,
                lastVuDownloadCurrentTime, downloadingTimeMin, downloadingTimeMax,
                cardSlotsStatus, downloadingTime, fullCardNumber, companyWorkshopName);

            // Brick_FullCardNumberAndGeneration.cardGeneration
            byte nOfRestOfBytes = memoryReader.ReadByte();

            // Fixed part so far: 388 skipped bytes, plus 103 bytes of fields, plus the count byte,
            // giving 492.
            bytesRead += 492;

            // Each company lock record is 98 bytes: two times and three strings, each string after
            // a skipped byte.
            for (int i = 0; i < nOfRestOfBytes; i++)
            {
                DateTime lockInTime = epoch.AddSeconds(GetInt32(memoryReader.ReadBytes(4)));
                DateTime lockOutTime = epoch.AddSeconds(GetInt32(memoryReader.ReadBytes(4)));
                memoryReader.ReadByte();
                string companyName = GetString(memoryReader.ReadBytes(35));
                memoryReader.ReadByte();
                string companyAddress = GetString(memoryReader.ReadBytes(35));
                memoryReader.ReadByte();
                string cardCompanyNumber = GetString(memoryReader.ReadBytes(17));
                overview.CompanyLockRecords.Add(new CompanyLockRecord(lockInTime, lockOutTime, companyName, companyAddress, cardCompanyNumber));

                bytesRead += 4 + 4 +
                            1 + 35 +
                            1 + 35 +
                            1 + 17;
            }

            byte nOfTechincalDataRecords = memoryReader.ReadByte(); bytesRead += 1;

            // Each control activity record is 31 bytes: a type byte, a time, a skipped byte, a
            // 17-byte part number and two more times.
            for (int i = 0; i < nOfTechincalDataRecords; i++)
            {
                byte type = memoryReader.ReadByte();
                DateTime entryTime = epoch.AddSeconds(GetInt32(memoryReader.ReadBytes(4)));
                memoryReader.ReadByte();
                string manufacterSparePartNumber = GetString(memoryReader.ReadBytes(17)); 
                DateTime manufacterDate = epoch.AddSeconds(GetInt32(memoryReader.ReadBytes(4)));
                DateTime workshopDate = epoch.AddSeconds(GetInt32(memoryReader.ReadBytes(4)));
                overview.ControlActivityRecords.Add(new ControlActivityRecord(type, entryTime, manufacterSparePartNumber, manufacterDate, workshopDate));
                bytesRead += 1 + 4 +
                            1 + 17 +
                            4 + 4;
            }

            // OVERVIEW LAST PART!
            byte[] saved_buffer_overview = memoryReader.ReadBytes(128);
            bytesRead += 128;

            // The overview is added only after its tail has been read, so it appears in the list
            // only once it has been fully read.
            this.blocks.Add(overview);

            return bytesRead;
        }
        #endregion
        #endregion
        #endregion
        #region card parser
        #region oldcode
        /// <summary>
        /// Parser for card files. A file is a run of records, each with a two-byte tag, a prefix
        /// byte, a two-byte big-endian size and then size bytes of payload. The count moves by 5 +
        /// size per record whatever the branch actually read, so each branch must consume exactly
        /// size bytes or the next header is read from the wrong offset. Unknown tags, and known
        /// tags whose size doesn't match, fall through to the last branch, which skips the payload.
        /// </summary>
        private IList<IBlock> ParseTachoFromCard_All(byte[] file)
        {
            MemoryStream stream = new MemoryStream(file);
            EndianBinaryReader reader = new EndianBinaryReader(EndianBitConverter.Big, stream);
            // Local count; unlike the memory path, this parser uses none of the instance stream
            // fields.
            int bytesRead = 0;

            // The do loop reads a header before it tests the count, so even an empty array goes
            // through one header read.
            do
            {

                byte[] tagBytes = reader.ReadBytes(TAG_LENGTH);
                int tag = GetInt16(tagBytes);
                // On little-endian hosts GetInt16 has just reversed tagBytes in place. Reversing
                // them again restores file order, so tagBytes[0] is the first tag byte read.
                System.Array.Reverse(tagBytes);
                byte tagPrefix = reader.ReadByte();
                byte[] blockSize = reader.ReadBytes(BLOCK_LENGTH);
                int size = GetInt16(blockSize);

                bytesRead += TAG_LENGTH + TAG_PREFLENGTH + BLOCK_LENGTH;

                #region CardICCIdentification

                // Example header 00 02 00 00 19: tag 00 02, prefix 00 and size 25, so this branch
                // runs and reads 1+4+2+1+1+8+1+5+2 = 25 bytes.
                if ((tagBytes[0] == 0x00)
                        && (tagBytes[1] == 0x02)
                        && (tagPrefix == 0x00)
                        && (size == 25))
                {
                    int clocInfo = reader.ReadByte();
                    int datasetCode = GetInt32(reader.ReadBytes(4));
                    int datasetCountryCode = GetInt16(reader.ReadBytes(2));
                    int datasetManufacturers = reader.ReadByte();
                    int manufacturersReference = reader.ReadByte();
                    byte[] serialNumber = reader.ReadBytes(8);
                    int iccIdentifierReservedForFuture = reader.ReadByte();
                    string iccIdentifierLicense = GetString(reader.ReadBytes(5));
                    string iccIdentifierYear = GetString(reader.ReadBytes(2));

                    CardICCIdentification iccIdentification = new CardICCIdentification(
                            clocInfo,
                            datasetCode,
                            new TimeSpan(datasetCountryCode),
                            datasetManufacturers,
                            manufacturersReference,
                            GetString(serialNumber),
                            iccIdentifierReservedForFuture,
                            iccIdentifierLicense,
                            iccIdentifierYear);

                    blocks.Add(iccIdentification);
                }
                #endregion

                #region CardChipIdentification

                else if ((tagBytes[0] == 0x00)
                        && (tagBytes[1] == 0x05)
                        && (tagPrefix == 0x00)
                        && (size == 8))
                {
                    // Eight bytes in total: two big-endian four-byte values.
                    CardChipIdentification chipIdentification = new CardChipIdentification();
                    int icSerilaNumber = GetInt32(reader.ReadBytes(4));
                    int icManufacturingReference = GetInt32(reader.ReadBytes(4));

                    chipIdentification.IcSerialNumber = icSerilaNumber;
                    chipIdentification.IcManufacturingReference = icManufacturingReference;

                    blocks.Add(chipIdentification);
                }
                #endregion

                #region ApplicationIdentification

                else if ((tagBytes[0] == 0x05)
                       && (tagBytes[1] == 0x01)
                       && (tagPrefix == 0x00)
                       && (size == 10))
                {
                    // Ten bytes in total: 1+2+1+1+2+2+1.
                    int typeOfTachographCardId = reader.ReadByte();
                    int cardStructureVersion = GetInt16(reader.ReadBytes(2));
                    int noOfEventsPerType = reader.ReadByte();
                    int noOfFaultsPerType = reader.ReadByte();
                    int activityStructureLength = GetInt16(reader.ReadBytes(2));
                    int noOfCardVehicleRecords = GetInt16(reader.ReadBytes(2));
                    int noOfCardPlaceRecords = reader.ReadByte();

                    ApplicationIdentification appIdentification = new ApplicationIdentification(
                        typeOfTachographCardId,
                        cardStructureVersion,
                        noOfEventsPerType,
                        noOfFaultsPerType,
                        activityStructureLength,
                        noOfCardVehicleRecords,
                        noOfCardPlaceRecords);

                    blocks.Add(appIdentification);
                }
                #endregion

                #region #EventsData
                else if ((tagBytes[0] == 0x05)
                        && (tagBytes[1] == 0x02)
                        && (tagPrefix == 0x00))
                {
                    CardEventData eventData = new CardEventData();
                    // Each event record is 24 bytes (1+4+4+1+1+13), so a size of 48 gives two
                    // records.
                    int eventCount = size / 24;
                    for (int i = 0; i < eventCount; i++)
                    {
                        int eventFaultKey = reader.ReadByte();
                        int eventBeginTime = GetInt32(reader.ReadBytes(4));
                        int eventEndTime = GetInt32(reader.ReadBytes(4));
                        DateTime eventBeginDate = epoch.AddSeconds(eventBeginTime);
                        DateTime eventEndDate = epoch.AddSeconds(eventEndTime);
                        Countries eventVehicleRegNation = (Countries)reader.ReadByte();
                        reader.ReadByte();//eventVehicleRegNum;

                        string eventVehicleRegNumStr = GetString(reader.ReadBytes(13));
                        eventData.EventDataRecords
                            .Add(new EventDataRecord(
                                eventFaultKey,
                                eventBeginDate,
                                eventEndDate,
                                (int)eventVehicleRegNation,
                                eventVehicleRegNumStr));
                    }

                    blocks.Add(eventData);
                }
                #endregion

                #region #FaultsData
                else if ((tagBytes[0] == 0x05)
                        && (tagBytes[1] == 0x03)
                        && (tagPrefix == 0x00))
                {
                    if (size > 0) reader.ReadBytes(size); // do not need to read this data because this is temporary
                }
                #endregion

                #region #DriverActivityData
                else if ((tagBytes[0] == 0x05)
                        && (tagBytes[1] == 0x04)
                        && (tagPrefix == 0x00))
                {
                    Console.WriteLine("-***********- Card Driver Activity -***********-");
                    int oldestRecord = GetInt16(reader.ReadBytes(2));
                    int newestRecord = GetInt16(reader.ReadBytes(2));
                    Console.WriteLine("oldestRecord: " + oldestRecord);
                    Console.WriteLine("newestRecord: " + newestRecord);

                    // Example: a size of 390 gives (390 − 4) / 193 = 2 records. Each pass below
                    // reads 78 skipped bytes and 34 printed bytes, 112 in all, and the read after
                    // the loop takes 390 − 4 − 224 = 162 more bytes, so the branch consumes
                    // exactly 390.
                    int nOfRecords = (size - 4) / 193;
                    int actRecordNumber = 0;

                    for (int i = 0; i < nOfRecords; i++)
                    {
                        // Seek moves the stream forward 78 bytes without reading them.
                        reader.Seek(78, SeekOrigin.Current);

                        // These values are only written to the console; nothing from this block is
                        // added to the list.
                        Console.WriteLine("activityRecordPreviousLength: " + GetInt16(reader.ReadBytes(2)) + " : " + actRecordNumber);
                        Console.WriteLine("activityRecordLength: " + GetInt16(reader.ReadBytes(2)) + " : " + actRecordNumber);
                        Console.WriteLine("eventTimeFrom: " + epoch.AddSeconds(GetInt32(reader.ReadBytes(4))) + " : " + actRecordNumber);
                        Console.WriteLine("activityPresenceCounter: " + GetInt16(reader.ReadBytes(2)) + " : " + actRecordNumber);
                        Console.WriteLine("activityDayDistance: " + GetInt16(reader.ReadBytes(2)) + " : " + actRecordNumber);
                        actRecordNumber++;

                        // Five pairs of a duration byte and an activity byte, 10 bytes per record.
                        for (int change = 0; change < 5; change++)
                        {
                            Console.WriteLine("dur: " + reader.ReadByte() + " : " + actRecordNumber);
                            Console.WriteLine("act: " + (DriverActivity)reader.ReadByte() + " : " + actRecordNumber);
                        }

                        Console.WriteLine("activityRecordPreviousLength: " + GetInt16(reader.ReadBytes(2)) + " : " + actRecordNumber);
                        Console.WriteLine("activityRecordLength: " + GetInt16(reader.ReadBytes(2)) + " : " + actRecordNumber);
                        Console.WriteLine("eventTimeFrom: " + epoch.AddSeconds(GetInt32(reader.ReadBytes(4))) + " : " + actRecordNumber);
                        Console.WriteLine("activityPresenceCounter: " + GetInt16(reader.ReadBytes(2)) + " : " + actRecordNumber);
                        Console.WriteLine("activityDayDistance: " + GetInt16(reader.ReadBytes(2)) + " : " + actRecordNumber);
                    }

                    // Reads the rest of the payload so that the branch consumes exactly size bytes
                    // in total. A zero or negative result reads nothing.
                    int remainingActivityBytes = size - 4 - nOfRecords * 112;
                    if (remainingActivityBytes > 0) reader.ReadBytes(remainingActivityBytes);

                    Console.WriteLine("-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*");
                }
                #endregion

                #region #VehiclesUsed
                else if ((tagBytes[0] == 0x05)
                        && (tagBytes[1] == 0x05)
                        && (tagPrefix == 0x00))
                {
                    VehiclesUsed vehicleUsed = new VehiclesUsed();
                    int newestVehicleIndex = GetInt16(reader.ReadBytes(2));
                    vehicleUsed.VehiclePointerNewestRecord = newestVehicleIndex;

                    // Each vehicle record is 31 bytes after the two-byte newest index: a size of
                    // 64 gives (64 − 2) / 31 = 2 records.
                    int nOfRecords = (size - 2) / 31;

                    for (int i = 0; i < nOfRecords; i++)
                    {
                        byte[] vehicleOdoBeginAry = reader.ReadBytes(3);
                        int vehicleOdoBegin = (vehicleOdoBeginAry[0] << 16) + (vehicleOdoBeginAry[1] << 8) + vehicleOdoBeginAry[2];

                        byte[] vehicleOdoEndAry = reader.ReadBytes(3);
                        int vehicleOdoEnd = (vehicleOdoEndAry[0] << 16) + (vehicleOdoEndAry[1] << 8) + vehicleOdoEndAry[2];

                        int firstUseRawDate = GetInt32(reader.ReadBytes(4));
                        int lastUseRawDate = GetInt32(reader.ReadBytes(4));
                        DateTime vehicleFirstUse = epoch.AddSeconds(firstUseRawDate);
                        DateTime vehicleLastUse = epoch.AddSeconds(lastUseRawDate);

                        // The byte is cast to Countries and back to int below, so the value stored
                        // is the raw byte.
                        Countries vehicleRegistrationNation = (Countries)reader.ReadByte();
                        string vehicleRegistrationNumber = GetString(reader.ReadBytes(14));
                        int vehicleDataBlockCounter = GetInt16(reader.ReadBytes(2));
                        vehicleUsed.VehicleRecords
                            .Add(new VehicleRecord(
                                vehicleOdoBegin,
                                vehicleOdoEnd,
                                vehicleFirstUse,
                                vehicleLastUse,
                                (int)vehicleRegistrationNation,
                                vehicleRegistrationNumber,
                                vehicleDataBlockCounter));
                    }

                    blocks.Add(vehicleUsed);
                }
                #endregion

                #region #PlacesData
                else if ((tagBytes[0] == 0x05)
                        && (tagBytes[1] == 0x06)
                        && (tagPrefix == 0x00))
                {
                    byte newestDailyIndex = reader.ReadByte();
                    CardPlaceDaily placesData = new CardPlaceDaily(newestDailyIndex);
                    

                    // After the one-byte newest index, each place record is 10 bytes, so a size of
                    // 41 gives 4 records.
                    int recordCount = (size - 1) / 10;

                    for (int i = 0; i < recordCount; i++)
                    {
                        
                        int entryTimeRaw = GetInt32(reader.ReadBytes(4));
                        byte entryTypeByteRaw = reader.ReadByte();
                        byte dailyWorkPeriodCountryRaw = reader.ReadByte();
                        byte dailyWorkPeriodRegionRaw = reader.ReadByte();
                        byte[] vehicleOdometerValue = reader.ReadBytes(3);
                        
                        int vehicleOdometerValueInt = (vehicleOdometerValue[0] << 16) + (vehicleOdometerValue[1] << 8) + vehicleOdometerValue[2];
                        DateTime entryTime = epoch.AddSeconds(entryTimeRaw);
                        placesData.CardPlaceRecords.Add(new CardPlaceRecord(entryTime, (int)entryTypeByteRaw, (int)dailyWorkPeriodCountryRaw, (int)dailyWorkPeriodRegionRaw, vehicleOdometerValueInt));
                    }
                    blocks.Add(placesData);
                }
                #endregion

                #region #CurrentUsage
                else if ((tagBytes[0] == 0x05)
                        && (tagBytes[1] == 0x07)
                        && (tagPrefix == 0x00)
                        && (size == 19))
                {
                    // Consumes 19 bytes: 4+1+1+13.
                    int sessionOpenTime = GetInt32(reader.ReadBytes(4));
                    int sessionOpenVehicleRegNation = reader.ReadByte();
                    int sessionOpenVehicleRegNum = reader.ReadByte();
                    reader.ReadBytes(13);
                    DateTime sOpenTime = epoch.AddSeconds(sessionOpenTime);
                }
                #endregion

                #region #ControlActivityData
                else if ((tagBytes[0] == 0x05)
                        && (tagBytes[1] == 0x08)
                        && (tagPrefix == 0x00)
                        && (size == 46))
                {
                    // Consumes 46 bytes in total: 4+4+1+1+16+1+14+4+1.
                    int controlType = GetInt32(reader.ReadBytes(4));
                    int entryTimeRaw = GetInt32(reader.ReadBytes(4));
                    byte controlledCardRegNationRaw = reader.ReadByte();
                    byte controlledCardRegNumRaw = reader.ReadByte();
                    byte[] controlledCardRegRaw = reader.ReadBytes(16);
                    byte controlDownloadTimeRaw = reader.ReadByte();
                    byte[] controlCardDriverCardNumberRaw = reader.ReadBytes(14);
                    byte[] controlCardVuDownloadCompanyLockInRaw = reader.ReadBytes(4);
                    byte controlCardVuDownloadCompanyLockOutRaw = reader.ReadByte();
                    DateTime entryTime = epoch.AddSeconds(entryTimeRaw);
                    ControlActivityData controlActivityData = new ControlActivityData(
                        controlType,
                        entryTime,
                        (int)controlledCardRegNationRaw,
                        (int)controlledCardRegNumRaw,
                        GetString(controlledCardRegRaw),
                        (int) controlDownloadTimeRaw,
                        GetString(controlCardDriverCardNumberRaw),
                        GetInt32(controlCardVuDownloadCompanyLockInRaw),
                        (int)controlCardVuDownloadCompanyLockOutRaw);

                    blocks.Add(controlActivityData);
                }
                #endregion
                #region EF_Identification
                else if (tagBytes[0] == 0x05 && (tagBytes[1] == 0x14 || tagBytes[1] == 0x20) && 
                    tagPrefix == 0x00 && size == 143)
                {
                    // Brick_FullCardNumber
                    int cardIssuingMemberState_cardNumber = reader.ReadByte();
                    // Two tag values share this layout. The 143 bytes break down as 1+16, 1+35,
                    // three four-byte dates, 1+35, 1+35, a four-byte birth date and a two-byte
                    // language code.
                    string cardNumber = GetString(reader.ReadBytes(16)).Trim();

                    // Brick_CardIssuingAuthorityName
                    reader.ReadByte();
                    string cardIssuingAuthorityName = GetString(reader.ReadBytes(35)).Trim();

                    // Brick_CardCertificatePeriod
                    DateTime cardIssueDate = epoch.AddSeconds(GetInt32(reader.ReadBytes(4)));
                    DateTime cardValidityBegin = epoch.AddSeconds(GetInt32(reader.ReadBytes(4)));
                    DateTime cardExpiryDate = epoch.AddSeconds(GetInt32(reader.ReadBytes(4)));

                    // Brick_CardHolderName
                    reader.ReadByte(); // IA;
                    string cardholderSurname = GetString(reader.ReadBytes(35)).Trim();

                    reader.ReadByte();
                    string cardholderFirstName = GetString(reader.ReadBytes(35)).Trim();

                    // Brick_CardHolderIdentification
                    DateTime cardHolderBirthDate = epoch.AddSeconds(GetInt32(reader.ReadBytes(4)));

                    // Brick_CardHolderPreferredLanguage
                    int cardHolderPreferredLanguage = GetInt16(reader.ReadBytes(2));

                    CardIdentification cardIdentification = new CardIdentification(
                        cardIssuingMemberState_cardNumber,
                        cardNumber,
                        cardIssuingAuthorityName,
                        cardIssueDate, 
                        cardValidityBegin,
                        cardExpiryDate,
                        cardholderSurname,
                        cardholderFirstName,
                        cardHolderBirthDate,
                        cardHolderPreferredLanguage);

                    blocks.Add(cardIdentification);
                }
                #endregion

                #region EF_DrivingLicenceInfo
                else if (tagBytes[0] == 0x05 && (tagBytes[1] == 0x15 || tagBytes[1] == 0x21) && 
                    tagPrefix == 0x00 && size == 53)
                {
                    // 53 bytes: one dropped byte, a 35-byte authority name, one nation byte and a
                    // 16-byte number.
                    reader.ReadByte();
                    string drivingLicenceIssuingAuthority = GetString(reader.ReadBytes(35)).Trim();
                    byte drivingLicenceIssuingNation = reader.ReadByte();
                    string drivingLicenceNumber = GetString(reader.ReadBytes(16));

                    CardDrivingLicenseInfo drivingLicenseInfo = new CardDrivingLicenseInfo(
                        drivingLicenceIssuingAuthority,
                        drivingLicenceIssuingNation,
                        drivingLicenceNumber);

                    blocks.Add(drivingLicenseInfo);
                }
                #endregion

                #region EF_SpecificConditions
                else if (tagBytes[0] == 0x05 && tagBytes[1] == 0x16 && tagPrefix == 0x00)
                {
                    //Brick_Card_SpecificConditions specificConditions
                    SpecificConditions specificConditions = new SpecificConditions();


                    // A leading byte is skipped, then the payload holds five-byte records, so a
                    // size of 11 gives 2 records.
                    reader.ReadByte();
                    int nOfRecords = (size - 1) / 5;

                    for (int i = 0; i < nOfRecords; i++)
                    {
                        //Brick_SpecificConditionRecord specificConditionRecords;
                        byte[] entryTime = reader.ReadBytes(4);
                        byte specificConditionType = reader.ReadByte();
                        DateTime entryDate = epoch.AddSeconds(GetInt32(entryTime));
                        specificConditions.SpecificConditionsRecords.Add(new SpecificConditionsRecord(entryDate, (int)specificConditionType));
                    }

                    blocks.Add(specificConditions);
                }
                #endregion

                #region TimeAdjustmentsData
                else if ((tagBytes[0] == 0x05)
                        && (tagBytes[1] == 0x22)
                        && (tagPrefix == 0x00))
                {
                    // The time adjustment payload is read past as a whole and nothing is kept from
                    // it.
                    if (size > 0) reader.ReadBytes(size);
                }
                #endregion

                else if (size > 0)
                {
                    // Unknown tags, and known tags whose size doesn't match a branch's fixed size,
                    // end up here and have their payload read past.
                    reader.ReadBytes(size);
                }
                // A zero or negative size adds nothing, so that record moves the count by only its
                // five header bytes.
                if (size > 0)
                {
                    bytesRead += size;
                }
            }
            while (bytesRead < file.Length);

            // Returns the shared blocks list, which the calling public method has just cleared.
            return blocks;
        }
        #endregion

        /// <summary>
        /// Reads four bytes as a big-endian signed integer. On little-endian hosts the array is
        /// reversed in place, so callers can't reuse it afterwards and expect file order. Example:
        /// 00 01 51 80 gives 86400; an array shorter than four bytes makes BitConverter throw.
        /// </summary>
        private static int GetInt32(byte[] bytes)
        {
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }

            return BitConverter.ToInt32(bytes, 0);
        }


        /// <summary>
        /// Works like GetInt32 but for two bytes. ToInt16 returns a signed short, so FF FF gives −1
        /// and 00 19 gives 25.
        /// </summary>
        private static int GetInt16(byte[] bytes)
        {
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }

            return BitConverter.ToInt16(bytes, 0);
        }

        /// <summary>
        /// Decodes as ASCII, so bytes above 0x7F become '?', and trims leading and trailing
        /// whitespace. Zero bytes aren't whitespace, so they stay in the string.
        /// </summary>
        private static string GetString(byte[] bytes)
        {
            return Encoding.ASCII.GetString(bytes).Trim();
        }
        #endregion
        #endregion
        #region accessors mutators
        /// <summary>
        /// Returns whatever was last set. The getter never creates an instance, so it is null until
        /// something assigns one.
        /// </summary>
        public static TachoData Instance
        {
            get
            {
                if (instance == null)
                {
                    return instance;
                }
                else return instance;
            }

            set { instance = value; }

        }

        /// <summary>
        /// Every parse method clears and appends to whatever list is assigned here, so the list
        /// must be non-null and writable.
        /// </summary>
        public IList<IBlock> Blocks
        {
            get { return blocks; }
            set { blocks = value; }
        }

        #endregion
    }
}
