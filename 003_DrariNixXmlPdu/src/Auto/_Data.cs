/*
 * Holds one value of a tagged choice: a tag number and the object that encodes that choice. The
 * XML constructor picks the choice from the first child start tag that matches and records its tag
 * number; FromPdu does the reverse, reading the tag byte and building the same type. ToPdu writes
 * the tag byte followed by the value, and ToXml writes the value with or without a wrapping
 * element depending on xmlId.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto {
	public class _Data
		: CosemPduBase {
		/// <summary>
		/// Choice number written as the first PDU byte; each number pairs with one value type in
		/// both the XML chain and the FromPdu switch.
		/// </summary>
		int tag;
		CosemPduBase value;

		/// <summary>
		/// Leaves tag at 0 and value null; value must be filled, for instance by FromPdu, before
		/// ToPdu or ToXml is called.
		/// </summary>
		public _Data() {
		}

		/// <summary>
		/// If the incoming xmlId is 222 the XML representation of this type will
		/// have no element start and end tag. The default is to emit/parse
		/// element tags.
		/// </summary>
		public _Data(int xmlId, XMLParser parser) {
			this.xmlId = xmlId;
			// With XMLIgnore the value's own element stands directly in the parent, so no wrapping
			// start tag is expected.
			if (xmlId != XMLIDs.XMLIgnore) {
				parser.xmlAssertStartTagAndNext(xmlId);
			}
			// Candidates are tried in order and only the first match is taken; numbers 8, 11, 12,
			// 14 and 19 have no branch here or in FromPdu.
			if (parser.isStartTag(XMLIDs.XMLNullData)) {
				tag = 0;
				value = new _NullData(XMLIDs.XMLNullData, parser);
			} else if (parser.isStartTag(XMLIDs.XMLArray)) {
				tag = 1;
				value = new _Array(XMLIDs.XMLArray, parser);
			} else if (parser.isStartTag(XMLIDs.XMLStructure)) {
				tag = 2;
				value = new _Structure(XMLIDs.XMLStructure, parser);
			} else if (parser.isStartTag(XMLIDs.XMLBoolean)) {
				tag = 3;
				value = new _Boolean(XMLIDs.XMLBoolean, parser);
			} else if (parser.isStartTag(XMLIDs.XMLBitString)) {
				tag = 4;
				value = new _BitString(XMLIDs.XMLBitString, parser);
			} else if (parser.isStartTag(XMLIDs.XMLDoubleLong)) {
				tag = 5;
				value = new _Integer32(XMLIDs.XMLDoubleLong, parser);
			} else if (parser.isStartTag(XMLIDs.XMLDoubleLongUnsigned)) {
				tag = 6;
				value = new _Unsigned32(XMLIDs.XMLDoubleLongUnsigned, parser);
			} else if (parser.isStartTag(XMLIDs.XMLFloatingPoint)) {
				tag = 7;
				value = new _FloatingPoint(XMLIDs.XMLFloatingPoint, parser);
			} else if (parser.isStartTag(XMLIDs.XMLOctetString)) {
				tag = 9;
				value = new _OctetString(XMLIDs.XMLOctetString, parser);
			} else if (parser.isStartTag(XMLIDs.XMLVisibleString)) {
				tag = 10;
				value = new _VisibleString(XMLIDs.XMLVisibleString, parser);
			} else if (parser.isStartTag(XMLIDs.XMLBcd)) {
				tag = 13;
				value = new _Bcd(XMLIDs.XMLBcd, parser);
			} else if (parser.isStartTag(XMLIDs.XMLInteger)) {
				tag = 15;
				value = new _Integer8(XMLIDs.XMLInteger, parser);
			} else if (parser.isStartTag(XMLIDs.XMLLong)) {
				tag = 16;
				value = new _Integer16(XMLIDs.XMLLong, parser);
			} else if (parser.isStartTag(XMLIDs.XMLUnsigned)) {
				tag = 17;
				value = new _Unsigned8(XMLIDs.XMLUnsigned, parser);
			} else if (parser.isStartTag(XMLIDs.XMLLongUnsigned)) {
				tag = 18;
				value = new _Unsigned16(XMLIDs.XMLLongUnsigned, parser);
			} else if (parser.isStartTag(XMLIDs.XMLLong64)) {
				tag = 20;
				value = new _Integer64(XMLIDs.XMLLong64, parser);
			} else if (parser.isStartTag(XMLIDs.XMLLong64Unsigned)) {
				tag = 21;
				value = new _Unsigned64(XMLIDs.XMLLong64Unsigned, parser);
			} else if (parser.isStartTag(XMLIDs.XMLEnum)) {
				tag = 22;
				value = new _Enum(XMLIDs.XMLEnum, parser);
			} else if (parser.isStartTag(XMLIDs.XMLFloat32)) {
				tag = 23;
				value = new _Float32(XMLIDs.XMLFloat32, parser);
			} else if (parser.isStartTag(XMLIDs.XMLFloat64)) {
				tag = 24;
				value = new _Float64(XMLIDs.XMLFloat64, parser);
			} else if (parser.isStartTag(XMLIDs.XMLDateTime)) {
				tag = 25;
				value = new _DateTime(XMLIDs.XMLDateTime, parser);
			} else if (parser.isStartTag(XMLIDs.XMLDate)) {
				tag = 26;
				value = new _Date(XMLIDs.XMLDate, parser);
			} else if (parser.isStartTag(XMLIDs.XMLTime)) {
				tag = 27;
				value = new _Time(XMLIDs.XMLTime, parser);
			} else if (parser.isStartTag(XMLIDs.XMLDontCare)) {
				tag = 255;
				value = new _DontCare(XMLIDs.XMLDontCare, parser);
			} else {
				// A wrapper with no known child element is rejected.
				throw new XmlPduException("_Data: illegal choice");
			}
			if (xmlId != XMLIDs.XMLIgnore) {
				parser.xmlAssertStopTagAndNext(xmlId);
			}
		}

		public override void ToPdu(PduOutputStream pdu) {
			// The tag precedes the value so that FromPdu can choose the type before reading the
			// value's bytes.
			pdu.WriteByte((byte) tag);
			value.ToPdu(pdu);
		}

		public _Data(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			FromPdu(pdu);
		}

		/// <summary>
		/// Reads one tag byte and lets the selected type read the rest; e.g. byte 17 builds an
		/// _Unsigned8, which consumes its own bytes. Being public, it can also fill an instance
		/// made by the parameterless constructor.
		/// </summary>
		public void FromPdu(PduInputStream pdu) {
			tag = pdu.ReadByte();
			switch (tag) {
			case 0:
				value = new _NullData(XMLIDs.XMLNullData, pdu);
				break;
			case 1:
				value = new _Array(XMLIDs.XMLArray, pdu);
				break;
			case 2:
				value = new _Structure(XMLIDs.XMLStructure, pdu);
				break;
			case 3:
				value = new _Boolean(XMLIDs.XMLBoolean, pdu);
				break;
			case 4:
				value = new _BitString(XMLIDs.XMLBitString, pdu);
				break;
			case 5:
				value = new _Integer32(XMLIDs.XMLDoubleLong, pdu);
				break;
			case 6:
				value = new _Unsigned32(XMLIDs.XMLDoubleLongUnsigned, pdu);
				break;
			case 7:
				value = new _FloatingPoint(XMLIDs.XMLFloatingPoint, pdu);
				break;
			case 9:
				value = new _OctetString(XMLIDs.XMLOctetString, pdu);
				break;
			case 10:
				value = new _VisibleString(XMLIDs.XMLVisibleString, pdu);
				break;
			case 13:
				value = new _Bcd(XMLIDs.XMLBcd, pdu);
				break;
			case 15:
				value = new _Integer8(XMLIDs.XMLInteger, pdu);
				break;
			case 16:
				value = new _Integer16(XMLIDs.XMLLong, pdu);
				break;
			case 17:
				value = new _Unsigned8(XMLIDs.XMLUnsigned, pdu);
				break;
			case 18:
				value = new _Unsigned16(XMLIDs.XMLLongUnsigned, pdu);
				break;
			case 20:
				value = new _Integer64(XMLIDs.XMLLong64, pdu);
				break;
			case 21:
				value = new _Unsigned64(XMLIDs.XMLLong64Unsigned, pdu);
				break;
			case 22:
				value = new _Enum(XMLIDs.XMLEnum, pdu);
				break;
			case 23:
				value = new _Float32(XMLIDs.XMLFloat32, pdu);
				break;
			case 24:
				value = new _Float64(XMLIDs.XMLFloat64, pdu);
				break;
			case 25:
				value = new _DateTime(XMLIDs.XMLDateTime, pdu);
				break;
			case 26:
				value = new _Date(XMLIDs.XMLDate, pdu);
				break;
			case 27:
				value = new _Time(XMLIDs.XMLTime, pdu);
				break;
			case 255:
				value = new _DontCare(XMLIDs.XMLDontCare, pdu);
				break;
			default:
				// Unknown tags, including the gaps in the numbering, throw with the tag in the
				// message.
				throw new XmlPduException("_Data (from pdu) : illegal tag " + tag);
			}
		}

		public override void ToXml(XmlStringBuffer xml) {
			// The wrapping element is written only when xmlId is not XMLIgnore, mirroring the XML
			// constructor so the output parses back.
			if (xmlId != XMLIDs.XMLIgnore) {
				xml.xmlOpenTagLn(xmlId);
				xml.incIndent();
				value.ToXml(xml);
				xml.decIndent();
				xml.xmlCloseTagLn(xmlId);
			} else {
				value.ToXml(xml);
			}
		}
	}
}
