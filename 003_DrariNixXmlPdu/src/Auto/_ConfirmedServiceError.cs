/*
 * Pairs an 8-bit service number with a service error and moves them between XML and PDU form.
 * Service is always read and written before ServiceError on every path, and the PDU form adds no
 * tag or length around them, so the reader must already stand at the service byte.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
	public class _ConfirmedServiceError : CosemPduBase {

		public _Unsigned8 Service;
		public _ServiceError ServiceError;

		public _ConfirmedServiceError(int xmlId, XMLParser parser) {
			this.xmlId = xmlId;
			parser.xmlAssertStartTagAndNext(xmlId);
			Service = new _Unsigned8(XMLIDs.XMLService,parser);
			ServiceError = new _ServiceError(XMLIDs.XMLServiceError,parser);
			parser.xmlAssertStopTagAndNext(xmlId);
		}

		override public void ToPdu(PduOutputStream pdu){
			Service.ToPdu(pdu);
			ServiceError.ToPdu(pdu);
		}

		public _ConfirmedServiceError(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			Service = new _Unsigned8(XMLIDs.XMLService, pdu);
			ServiceError = new _ServiceError(XMLIDs.XMLServiceError, pdu);
		}

		override public void ToXml(XmlStringBuffer xml) {
			xml.xmlOpenTagLn(xmlId);
			xml.incIndent();
			Service.ToXml(xml);
			ServiceError.ToXml(xml);
			xml.decIndent();
			xml.xmlCloseTagLn(xmlId);
		}
	}
}
