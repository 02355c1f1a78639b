/*
 * Maps a data access result between a symbolic name in XML and a single byte in the PDU. The XML
 * constructor turns the Value attribute's name into its code, ToPdu and the PDU constructor copy
 * the byte as is, and ToXml turns the code back into the same name.
 */
using System;
using System.Text;
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto {
	public class _DataAccessResult
		: CosemPduBase {
		/// <summary>
		/// Codes are not contiguous; 0x05 to 0x08, 0x0A, 0x14 to 0xF9 and 0xFB to 0xFF have no
		/// name.
		/// </summary>
		public const int Success = 0x00;
		public const int HardwareFault = 0x01;
		public const int TemporaryFailure = 0x02;
		public const int ReadWriteDenied = 0x03;
		public const int ObjectUndefined = 0x04;
		public const int ObjectClassInconsistent = 0x09;
		public const int ObjectUnavailable = 0x0B;
		public const int TypeUnmatched = 0x0C;
		public const int ScopeOfAccessViolated = 0x0D;
		public const int DataBlockUnavailable = 0x0E;
		public const int LongGetOrReadAborted = 0x0F;
		public const int NoLongGetOrReadInProgress = 0x10;
		public const int LongSetOrWriteAborted = 0x11;
		public const int NoLongSetOrWriteInProgress = 0x12;
		public const int DataBlockNumberInvalid = 0x13;
		public const int OtherReason = 0xFA;
		/// <summary>
		/// Raw code; it may hold an unnamed byte when read from a PDU.
		/// </summary>
		public int value;
		public _DataAccessResult(int xmlId, XMLParser parser) {
			this.xmlId = xmlId;
			// The result sits in an attribute of the current start tag, so the parser stays on
			// that tag until next() at the end.
			parser.XMLAssertStartTag(xmlId);
			String val = parser.xmlGetAttributeValue(XMLIDs.XMLValue).ToString();
			// Names are matched exactly, case included; e.g. "success" is rejected.
			if (val.Equals("Success")) {
				value = Success;
			} else if (val.Equals("HardwareFault")) {
				value = HardwareFault;
			} else if (val.Equals("TemporaryFailure")) {
				value = TemporaryFailure;
			} else if (val.Equals("ReadWriteDenied")) {
				value = ReadWriteDenied;
			} else if (val.Equals("ObjectUndefined")) {
				value = ObjectUndefined;
			} else if (val.Equals("ObjectClassInconsistent")) {
				value = ObjectClassInconsistent;
			} else if (val.Equals("ObjectUnavailable")) {
				value = ObjectUnavailable;
			} else if (val.Equals("TypeUnmatched")) {
				value = TypeUnmatched;
			} else if (val.Equals("ScopeOfAccessViolated")) {
				value = ScopeOfAccessViolated;
			} else if (val.Equals("DataBlockUnavailable")) {
				value = DataBlockUnavailable;
			} else if (val.Equals("LongGetOrReadAborted")) {
				value = LongGetOrReadAborted;
			} else if (val.Equals("NoLongGetOrReadInProgress")) {
				value = NoLongGetOrReadInProgress;
			} else if (val.Equals("LongSetOrWriteAborted")) {
				value = LongSetOrWriteAborted;
			} else if (val.Equals("NoLongSetOrWriteInProgress")) {
				value = NoLongSetOrWriteInProgress;
			} else if (val.Equals("DataBlockNumberInvalid")) {
				value = DataBlockNumberInvalid;
			} else if (val.Equals("OtherReason")) {
				value = OtherReason;
			} else {
				// Unknown names throw before the parser advances.
				throw new XmlPduException(
						"_DataAccessResult: illegal element " + val.ToString()
						);
			}
			parser.next();
		}

		public override void ToPdu(PduOutputStream pdu) {
			pdu.WriteByte((byte) value);
		}

		public _DataAccessResult(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			// Any byte is accepted here, with no check against the named codes.
			value = pdu.ReadByte();
		}

		public override void ToXml(XmlStringBuffer xml) {
			StringBuilder valueString = new StringBuilder();
			// Each named code maps back to the name the XML constructor accepts, so XML
			// round-trips; e.g. 0x0B gives "ObjectUnavailable".
			switch (value) {
			case Success:
				valueString.Append("Success");
				break;
			case HardwareFault:
				valueString.Append("HardwareFault");
				break;
			case TemporaryFailure:
				valueString.Append("TemporaryFailure");
				break;
			case ReadWriteDenied:
				valueString.Append("ReadWriteDenied");
				break;
			case ObjectUndefined:
				valueString.Append("ObjectUndefined");
				break;
			case ObjectClassInconsistent:
				valueString.Append("ObjectClassInconsistent");
				break;
			case ObjectUnavailable:
				valueString.Append("ObjectUnavailable");
				break;
			case TypeUnmatched:
				valueString.Append("TypeUnmatched");
				break;
			case ScopeOfAccessViolated:
				valueString.Append("ScopeOfAccessViolated");
				break;
			case DataBlockUnavailable:
				valueString.Append("DataBlockUnavailable");
				break;
			case LongGetOrReadAborted:
				valueString.Append("LongGetOrReadAborted");
				break;
			case NoLongGetOrReadInProgress:
				valueString.Append("NoLongGetOrReadInProgress");
				break;
			case LongSetOrWriteAborted:
				valueString.Append("LongSetOrWriteAborted");
				break;
			case NoLongSetOrWriteInProgress:
				valueString.Append("NoLongSetOrWriteInProgress");
				break;
			case DataBlockNumberInvalid:
				valueString.Append("DataBlockNumberInvalid");
				break;
			case OtherReason:
				valueString.Append("OtherReason");
				break;
			// An unnamed code read from a PDU, e.g. 0x05, makes conversion to XML throw.
			default:
				throw new XmlPduException("_DataAccessResult: case range");
			}
			xml.emitTagAttrLine(xmlId, XMLIDs.XMLValue, valueString, 1);
		}
	}
}
