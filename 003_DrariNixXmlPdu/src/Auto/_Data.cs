using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto {
	public class _Data
		: CosemPduBase {
		int tag;
		CosemPduBase value;

		public _Data() {
		}

		/// <summary>
		/// If the incoming xmlId is 222 the XML representation of this type will
		/// have no element start and end tag. The default is to emit/parse
		/// element tags.
		/// </summary>
		public _Data(int xmlId, XMLParser parser) {
			this.xmlId = xmlId;
			if (xmlId != 222) {
				parser.xmlAssertStartTagAndNext(xmlId);
			}
			if (parser.isStartTag(268)) {
				tag = 0;
				value = new _NullData(268, parser);
			} else if (parser.isStartTag(158)) {
				tag = 1;
				value = new _Array(158, parser);
			} else if (parser.isStartTag(347)) {
				tag = 2;
				value = new _Structure(347, parser);
			} else if (parser.isStartTag(178)) {
				tag = 3;
				value = new _Boolean(178, parser);
			} else if (parser.isStartTag(170)) {
				tag = 4;
				value = new _BitString(170, parser);
			} else if (parser.isStartTag(202)) {
				tag = 5;
				value = new _Integer32(202, parser);
			} else if (parser.isStartTag(203)) {
				tag = 6;
				value = new _Unsigned32(203, parser);
			} else if (parser.isStartTag(210)) {
				tag = 7;
				value = new _FloatingPoint(210, parser);
			} else if (parser.isStartTag(274)) {
				tag = 9;
				value = new _OctetString(274, parser);
			} else if (parser.isStartTag(368)) {
				tag = 10;
				value = new _VisibleString(368, parser);
			} else if (parser.isStartTag(169)) {
				tag = 13;
				value = new _Bcd(169, parser);
			} else if (parser.isStartTag(230)) {
				tag = 15;
				value = new _Integer8(230, parser);
			} else if (parser.isStartTag(239)) {
				tag = 16;
				value = new _Integer16(239, parser);
			} else if (parser.isStartTag(359)) {
				tag = 17;
				value = new _Unsigned8(359, parser);
			} else if (parser.isStartTag(245)) {
				tag = 18;
				value = new _Unsigned16(245, parser);
			} else if (parser.isStartTag(240)) {
				tag = 20;
				value = new _Integer64(240, parser);
			} else if (parser.isStartTag(241)) {
				tag = 21;
				value = new _Unsigned64(241, parser);
			} else if (parser.isStartTag(204)) {
				tag = 22;
				value = new _Enum(204, parser);
			} else if (parser.isStartTag(208)) {
				tag = 23;
				value = new _Float32(208, parser);
			} else if (parser.isStartTag(209)) {
				tag = 24;
				value = new _Float64(209, parser);
			} else if (parser.isStartTag(196)) {
				tag = 25;
				value = new _DateTime(196, parser);
			} else if (parser.isStartTag(195)) {
				tag = 26;
				value = new _Date(195, parser);
			} else if (parser.isStartTag(354)) {
				tag = 27;
				value = new _Time(354, parser);
			} else if (parser.isStartTag(201)) {
				tag = 255;
				value = new _DontCare(201, parser);
			} else {
				throw new XmlPduException("_Data: illegal choice");
			}
			if (xmlId != 222) {
				parser.xmlAssertStopTagAndNext(xmlId);
			}
		}

		public override void ToPdu(PduOutputStream pdu) {
			pdu.WriteByte((byte) tag);
			value.ToPdu(pdu);
		}

		public _Data(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			FromPdu(pdu);
		}

		public void FromPdu(PduInputStream pdu) {
			tag = pdu.ReadByte();
			switch (tag) {
			case 0:
				value = new _NullData(268, pdu);
				break;
			case 1:
				value = new _Array(158, pdu);
				break;
			case 2:
				value = new _Structure(347, pdu);
				break;
			case 3:
				value = new _Boolean(178, pdu);
				break;
			case 4:
				value = new _BitString(170, pdu);
				break;
			case 5:
				value = new _Integer32(202, pdu);
				break;
			case 6:
				value = new _Unsigned32(203, pdu);
				break;
			case 7:
				value = new _FloatingPoint(210, pdu);
				break;
			case 9:
				value = new _OctetString(274, pdu);
				break;
			case 10:
				value = new _VisibleString(368, pdu);
				break;
			case 13:
				value = new _Bcd(169, pdu);
				break;
			case 15:
				value = new _Integer8(230, pdu);
				break;
			case 16:
				value = new _Integer16(239, pdu);
				break;
			case 17:
				value = new _Unsigned8(359, pdu);
				break;
			case 18:
				value = new _Unsigned16(245, pdu);
				break;
			case 20:
				value = new _Integer64(240, pdu);
				break;
			case 21:
				value = new _Unsigned64(241, pdu);
				break;
			case 22:
				value = new _Enum(204, pdu);
				break;
			case 23:
				value = new _Float32(208, pdu);
				break;
			case 24:
				value = new _Float64(209, pdu);
				break;
			case 25:
				value = new _DateTime(196, pdu);
				break;
			case 26:
				value = new _Date(195, pdu);
				break;
			case 27:
				value = new _Time(354, pdu);
				break;
			case 255:
				value = new _DontCare(201, pdu);
				break;
			default:
				throw new XmlPduException("_Data (from pdu) : illegal tag " + tag);
			}
		}

		public override void ToXml(XmlStringBuffer xml) {
			if (xmlId != 222) {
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
