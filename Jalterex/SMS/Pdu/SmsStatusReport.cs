using System;
using Jalterex.SMS.Pdu.Times;

namespace Jalterex.SMS.Pdu
{
	/// <summary>
	/// This class handles SMS status reports.
	/// </summary>
	public class SmsStatusReport : PduMessage
	{

		/// <summary>The TPMessageReference field</summary><remarks>Referense number assigned by sender of original SMS</remarks>
		protected byte TPMessageReference = 0;

		/// <summary>Recipient phone number type. Details in GSM 03.40</summary>
		protected byte recipientPhoneNumberType = 0;
		/// <summary>Number of digits in the recipient phone number</summary>
		protected byte recipientPhoneNumberLength = 0;
		/// <summary>Address of the original recipient. Field called TPRecipientNumber before and TP-RA now.</summary>
		protected byte[] recipientPhoneNumber;


		/// <summary>TPServiceCentreTimeStamp</summary><remarks> Based on the original TPDUs TPValidityPeriodFormat.</remarks>
		protected TimeAbsoluteFormat TPServiceCentreTimeStamp = null;

		/// <summary>TPDischargeTime</summary><remarks>Based on the original TPDUs TPValidityPeriodFormat.</remarks>
		protected TimeAbsoluteFormat TPDischargeTime = null;

		/// <summary>TPStatus</summary><remarks>Status report based on original TPDUs TPValidityPeriodFormat.</remarks>
		protected byte TPStatus = 0;

		/// <summary>TPParameterIndicator</summary><remarks>Specifies if some trailing additional parameters are used.
		/// Additional parameters includes:
		///TPProtocolIdentifier, TPDataCodingScheme, TPUserDataLength and TPUserData.</remarks>
		protected byte TPParameterIndicator = 0;

		/// <summary>TPProtocolIdentifier.</summary><remarks>Identifies higher layer protocol. Details in GSM 03.40.</remarks>
		protected byte TPProtocolIdentifier = 0;

		/// <summary>Gets transfer protocol identifier</summary>
		/// <remarks>Identifies higher layer protocol</remarks>
		/// <returns>transfer protocol identifier</returns>
		public byte getProtocolIdentifier()
		{
			return TPProtocolIdentifier;
		}

		/// <summary>Sets transfer protocol identifier</summary>
		/// <remarks>Identifies higher layer protocol</remarks>
		/// <param name="identifier">transfer protocol identifier</param>
		public void setProtocolIdentifier(byte identifier)
		{
			TPProtocolIdentifier = identifier;
		}

		/// <summary>Gets recipient phone number type</summary>
		/// <remarks>Number type. Details in GSM 03.40</remarks>
		/// <returns>recipient phone number type</returns>
		public byte getRecipientPhoneNumberType()
		{
			return recipientPhoneNumberType;
		}

		/// <summary>Sets recipient phone number type</summary>
		/// <remarks>Number type. Details in GSM 03.40</remarks>
		/// <param name="type">recipient phone number type</param>
		public void setRecipientPhoneNumberType(byte type)
		{
			recipientPhoneNumberType = type;
		}

		/// <summary>Sets the recipient phone number</summary>
		/// <param name="number">recipient phone number</param>
		public void setRecipientPhoneNumber(String number)
		{
			setRecipientPhoneNumber(stringToNumber(number));
		}

		/// <summary>Sets the recipient phone number</summary>
		/// <param name="number">recipient phone number</param>
		public void setRecipientPhoneNumber(byte[] number)
		{
			if (number == null)
			{
				recipientPhoneNumber = null;
				return;
			}

			//2 numbers in one hex number
			byte[] tmp = new byte[(number.Length >> 1) + (number.Length & 1)];
			for (int i = 0; i < number.Length; i++)
			{
				//varify the parameter
				if (number[i] < 0)
					throw new ArgumentOutOfRangeException("all digits in recipient number has to be positive");
				if (number[i] > 9)
					throw new ArgumentOutOfRangeException("all digits in recipient number has to less than 10");

				// Even-indexed digits go into the low nibble and odd-indexed ones into the high
				// nibble; the mask keeps the other nibble of the byte.
				if ((i & 1) == 0)
					tmp[i >> 1] = (byte)((tmp[i >> 1] & 0xF0) + number[i]);
				else
					tmp[i >> 1] = (byte)((tmp[i >> 1] & 0x0F) + (number[i] << 4));
			}
			// With an odd digit count the unused high nibble of the last byte is set to 0xF as
			// filler, so 3 digits give 0x21, 0xF3.
			if ((number.Length & 1) == 1)
				tmp[tmp.Length - 1] = (byte)(tmp[tmp.Length - 1] | 0xF0);

			recipientPhoneNumber = tmp;

			// Setting the number always resets the type to 0x91, overwriting any type set earlier;
			// call setRecipientPhoneNumberType afterwards to keep a different type.
			recipientPhoneNumberType = 0x91;
			recipientPhoneNumberLength = (byte)number.Length;
		}


		/// <summary>Gets the recipient phone number</summary>
		/// <returns>phone number in string format or empty string if no number specified.</returns>
		public String getRecipientPhoneNumber()
		{
			if (recipientPhoneNumber == null)
				return "";

			String ret = "";
			// Reads only the stored digit count, so the 0xF filler nibble of an odd-length number
			// is never emitted.
			for (int i = 0; i < recipientPhoneNumberLength; i++)
			{
				if ((i & 1) == 1)
					ret += (byte)((recipientPhoneNumber[i >> 1] & 0xF0) >> 4);
				else
					ret += (byte)(recipientPhoneNumber[i >> 1] & 0x0F);
			}
			return ret;
		}

		/// <summary>Gets the status</summary>
		/// <remarks>Contains the result of the transmission like success or failure.</remarks>
		/// <returns>status</returns>
		public byte getStatus()
		{
			return TPStatus;
		}

		/// <summary>Sets the status</summary>
		/// <remarks>Contains the result of the transmission like success or failure.</remarks>
		/// <param name="status">status</param>
		public void setStatus(byte status)
		{
			TPStatus = status;
		}

		/// <summary>Gets TPMessageReference</summary>
		/// <returns>the message reference number</returns>
		public byte getMessageReference()
		{
			return TPMessageReference;
		}

		/// <summary>Sets TPMessageReference</summary>
		/// <param name="messageReference">the message reference number</param>
		public void setMessageReference(byte messageReference)
		{
			TPMessageReference = messageReference;
		}

		/// <summary>Gets the TPServiceCentreTimeStamp</summary>
		/// <returns>TPServiceCentreTimeStamp</returns>
		public TimeAbsoluteFormat getServiseCentreTimeStamp()
		{
			// Returns a new TimeAbsoluteFormat built from the stored one rather than the field
			// itself.
			return new TimeAbsoluteFormat(TPServiceCentreTimeStamp);
		}

		/// <summary>Sets TPDischargeTime</summary>
		/// <param name="dischargeTime">TPDischargeTime</param>
		public void setDischargeTime(TimeAbsoluteFormat dischargeTime)
		{
			TPDischargeTime = dischargeTime;
		}


		/// <summary>Gets DischargeTime</summary>
		/// <returns>DischargeTime</returns>
		public TimeAbsoluteFormat getDischargeTime()
		{
			return new TimeAbsoluteFormat(TPDischargeTime);
		}

		/// <summary>Sets the ServiceCentreTimeStamp</summary>
		/// <param name="serviceCentreTimeStamp">TPServiceCentreTimeStamp</param>
		public void setServiceCentreTimeStamp(TimeAbsoluteFormat serviceCentreTimeStamp)
		{
			TPServiceCentreTimeStamp = serviceCentreTimeStamp;
		}

		/// <summary>Sets the moreMessageToSend flag</summary>
		/// <remarks>Set moreMessageToSend to MS to indicate more messages waiting at the SMS Center.</remarks>
		/// <param name="flag"><code>true</code> if there is a message waiting</param>
		public void setMoreMessagesToSend(bool flag)
		{
			// Bit 0x4 of the first octet carries the more-messages flag; the other header bits are
			// left unchanged.
			if (flag)
				messageHeader |= 0x4;
			else
				messageHeader &= unchecked((byte)~0x4);
		}

		/// <summary>Gets the moreMessageToSend flag</summary>
		/// <remarks>To see if there is more messages waiting at the SMS Center.</remarks>
		/// <returns><code>true</code> if there is a message waiting</returns>
		public bool getMoreMessagesToSend()
		{
			return ((messageHeader & 0x4) != 0);
		}

		/// <summary>Sets the statusReportQualifier flag</summary>
		/// <remarks>Indicates whether an SC request for a status report requested by the SC (true)</remarks>
		/// <param name="flag">statusReportQualifier</param>
		public void setStatusReportQualifier(bool flag)
		{
			// Bit 0x10 of the first octet carries the status report qualifier; the other header
			// bits are left unchanged.
			if (flag)
				messageHeader |= 0x10;
			else
				messageHeader &= unchecked((byte)~0x10);
		}

		/// <summary>Gets the statusReportQualifier flag</summary>
		/// <remarks>Indicates whether a status report was requested by the SC (true) or a result of earlier submit (false).</remarks>
		/// <returns>statusReportQualifier</returns>
		public bool getStatusReportQualifier()
		{
			return ((messageHeader & 0x10) != 0);
		}


		/// <summary>Constructor used by parser.</summary>
		/// <remarks>Used when a SMS status report is received and need to be parsed.
		/// Used by SmsIncomingMessageEvent time.</remarks>
		/// <param name="data">incoming PDU message</param>
		/// <param name="smsCenter">STMF always has SMS center attached to it</param>
		/// <param name="info">header information</param>
		public SmsStatusReport(byte[] data, byte[] smsCenter, byte info)
			: base(smsCenter, info)
		{

			//type of report
			int init = 0;

			// The header, reference, address length and address type take four fixed bytes ahead
			// of the address digits.
			checkLength(data, init, 4);
			messageHeader = data[init++];

			TPMessageReference = data[init++];

			recipientPhoneNumberLength = data[init++];
			recipientPhoneNumberType = data[init++];


			//perform the rounding
			int Size = ((recipientPhoneNumberLength & Pdu.OCTET_MASK) >> 1) + (recipientPhoneNumberLength & 0x01);
			checkLength(data, init, Size);
			recipientPhoneNumber = new byte[Size];
			Array.Copy(data, init, recipientPhoneNumber, 0, Size);
			init += Size;


			// Service centre time stamp (7), discharge time (7) and status (1) are mandatory, so
			// all 15 bytes are checked at once.
			checkLength(data, init, 7 + 7 + 1);
			byte[] tpTime = new byte[7];
			Array.Copy(data, init, tpTime, 0, 7);
			TPServiceCentreTimeStamp = new TimeAbsoluteFormat(tpTime);
			init += 7;
			// tpTime is refilled for the second time stamp, which relies on TimeAbsoluteFormat
			// having finished with the first buffer.
			Array.Copy(data, init, tpTime, 0, 7);
			TPDischargeTime = new TimeAbsoluteFormat(tpTime);
			init += 7;


			TPStatus = data[init++];

			//check for the rest of message
			if (init < data.Length)
			{
				TPParameterIndicator = data[init++];
				if ((TPParameterIndicator & 0x01) > 0)
				{
					checkLength(data, init, 1);
					TPProtocolIdentifier = data[init++];
				}
				// User data length and user data are read only when the coding scheme is also
				// present, because the scheme decides their byte size.
				if ((TPParameterIndicator & 0x02) > 0)
				{
					checkLength(data, init, 1);
					TPDataCodingScheme = data[init++];
					if ((TPParameterIndicator & 0x04) > 0)
					{
						checkLength(data, init, 1);
						TPUserDataLength = data[init++];
						// Bits 2-3 of the coding scheme select the alphabet; the user data length
						// counts characters, so the byte size depends on it.
						switch (TPDataCodingScheme & 0x0C)
						{
							case 0x04:
								TPUserData = new byte[(TPUserDataLength & Pdu.OCTET_MASK)];
								break;
							case 0x00:
								// For the 7-bit alphabet every 8 septets pack into 7 bytes: 10
								// characters give 1*7 + 2 = 9 bytes.
								TPUserData = new byte[((TPUserDataLength & Pdu.OCTET_MASK) >> 3) * 7 + ((TPUserDataLength & Pdu.OCTET_MASK) & 0x07)];
								break;
							case 0x08:
								// UCS2 uses two bytes per character: 10 characters give 20 bytes.
								TPUserData = new byte[(TPUserDataLength & Pdu.OCTET_MASK) << 1];
								break;
							default:
								throw new ArgumentOutOfRangeException("unknown alfabet");
						}
						checkLength(data, init, TPUserData.Length);
						Array.Copy(data, init, TPUserData, 0, TPUserData.Length);
					}
				}
			}
			else
				TPParameterIndicator = 0;
		}

		/// <summary>Verifies that the PDU holds the given number of bytes from the given offset.</summary>
		/// <param name="data">incoming PDU message</param>
		/// <param name="offset">position of the field</param>
		/// <param name="count">number of bytes of the field</param>
		private static void checkLength(byte[] data, int offset, int count)
		{
			if (data == null)
				throw new ArgumentNullException("data");
			// Subtracting instead of adding offset and count keeps the comparison from overflowing
			// on a large count.
			if (offset < 0 || count < 0 || data.Length - offset < count)
				throw new ArgumentOutOfRangeException("data", "status report PDU is shorter than its length fields indicate");
		}

		/// <summary>Constructor for sending SMS report status</summary>
		/// <param name="smsCenter">target address</param>
		/// <param name="moreMessagesToSend"><code>true</code> if the SME has more messages to send the SME sets this parameter.</param>
		/// <param name="statusReportQualifier">it is a bit indicating whether a status report was requested by the SC (true)</param>
		public SmsStatusReport(String smsCenter, bool moreMessagesToSend, bool statusReportQualifier)
			: base(smsCenter)
		{

			setMoreMessagesToSend(moreMessagesToSend);
			setStatusReportQualifier(statusReportQualifier);

			// The low two header bits hold the message type; they are cleared and set to 2 after
			// the flags so the flag bits are kept.
			messageHeader = (byte)(((messageHeader & Pdu.OCTET_MASK) & 0xFC) + 2);
		}

		/// <summary>Gets even more detailed information about a failure</summary>
		/// <remarks>Byte ranges from 64 to 128 are not guaranteed to be backward compatible.</remarks>
		/// <returns>more detailed information about the failer</returns>
		public byte[] getData()
		{
			byte[] ret = new Byte[TPUserData.Length];
			Array.Copy(TPUserData, 0, ret, 0, ret.Length);
			return ret;
		}

		/// <summary>Gets the SMS status report body</summary>
		/// <remarks>
		/// Returns the full SMS Report in PDU format.
		/// </remarks>
		/// <returns>SMS report as byte array</returns>
		public override byte[] getMessageData()
		{
			//calculate size of data.
			int j = (recipientPhoneNumberLength >> 1) + (recipientPhoneNumberLength & 1);
			int pos = 0;
			// Both time stamps are mandatory in the layout the parser reads; a missing one is written
			// as seven zero bytes.
			int size = 7 + 7;
			byte[] tpTime = null;
			if (TPServiceCentreTimeStamp != null)
				tpTime = TPServiceCentreTimeStamp.getData();
			byte[] tpTime1 = null;
			if (TPDischargeTime != null)
				tpTime1 = TPDischargeTime.getData();
			if ((TPParameterIndicator & 0x07) != 0)
			{
				size += 1;
				size += (TPParameterIndicator & 0x01) == 0 ? 0 : 1;
				size += (TPParameterIndicator & 0x02) == 0 ? 0 : 1;
				// As in the parser, user data is present only together with the coding scheme.
				if ((TPParameterIndicator & 0x06) == 0x06)
				{
					size += 1;
					size += TPUserData.Length;
				}
			}

			//create m_Data.
			byte[] data = new byte[5 + j + size];
			data[pos++] = messageHeader;
			data[pos++] = TPMessageReference;
			data[pos++] = recipientPhoneNumberLength;
			data[pos++] = recipientPhoneNumberType;
			if (recipientPhoneNumber != null)
				Array.Copy(recipientPhoneNumber, 0, data, pos, recipientPhoneNumber.Length);
			pos += j;
			if (tpTime != null)
				Array.Copy(tpTime, 0, data, pos, tpTime.Length);
			pos += 7;
			if (tpTime1 != null)
				Array.Copy(tpTime1, 0, data, pos, tpTime1.Length);
			pos += 7;
			data[pos++] = TPStatus;

			//stuff in the rest of the data in the precise order.
			if ((TPParameterIndicator & 0x07) != 0)
			{
				data[pos++] = TPParameterIndicator;

				if ((TPParameterIndicator & 0x01) != 0)
					data[pos++] = TPProtocolIdentifier;
				if ((TPParameterIndicator & 0x02) != 0)
					data[pos++] = TPDataCodingScheme;
				if ((TPParameterIndicator & 0x06) == 0x06)
				{
					data[pos++] = TPUserDataLength;
					Array.Copy(TPUserData, 0, data, pos, TPUserData.Length);
				}

			}
			return data;
		}


		/// <summary>To text string</summary>
		/// <returns>
		/// text string representation of the object.
		/// </returns>
		public override String ToString()
		{
			// The reference is masked with 0xFF so it prints in the range 0 to 255.
			String str = "sms-status-report [number=" + getRecipientPhoneNumber() + " status="
				+ getStatus() + " ";
			str += "ref=" + (getMessageReference() & Pdu.OCTET_MASK) + " ";
			str += parseDataCodingShemeByte(TPDataCodingScheme, TPUserDataLength, TPUserData);
			str += "]";

			return str;
		}



	}
}
