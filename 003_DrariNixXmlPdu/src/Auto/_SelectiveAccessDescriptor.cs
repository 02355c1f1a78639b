/*
 * Converts a selective access descriptor: an access selector byte followed by access parameters of
 * any data choice. Both constructors, ToPdu and ToXml take the two in that order, and since
 * AccessParameters gets its own id rather than XMLIgnore, ToXml wraps its value in an
 * AccessParameters element.
 */
using System;
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto {
	public class _SelectiveAccessDescriptor
		: CosemPduBase {
		public _Unsigned8 AccessSelector;
		public _Data AccessParameters;
		public _SelectiveAccessDescriptor(int xmlId, XMLParser parser) {
			this.xmlId = xmlId;
			parser.xmlAssertStartTagAndNext(xmlId);
			// Attribute AccessSelector requires special care
			AccessSelector = new _Unsigned8(XMLIDs.XMLAccessSelector, parser);
			// Attribute AccessParameters requires special care
			AccessParameters = new _Data(XMLIDs.XMLAccessParameters, parser);
			parser.xmlAssertStopTagAndNext(xmlId);
		}

		public override void ToPdu(PduOutputStream pdu) {
			AccessSelector.ToPdu(pdu);
			AccessParameters.ToPdu(pdu);
		}

		public _SelectiveAccessDescriptor(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			AccessSelector = new _Unsigned8(XMLIDs.XMLAccessSelector, pdu);
			AccessParameters = new _Data(XMLIDs.XMLAccessParameters, pdu);
		}

		public override void ToXml(XmlStringBuffer xml) {
			xml.xmlOpenTagLn(xmlId);
			xml.incIndent();
			AccessSelector.ToXml(xml);
			AccessParameters.ToXml(xml);
			xml.decIndent();
			xml.xmlCloseTagLn(xmlId);
		}
	}
}
