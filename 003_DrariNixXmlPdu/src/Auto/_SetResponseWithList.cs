/*
 * Holds a set response carrying an invoke-id-and-priority and a list of data access results. Both
 * are read and written in that order on every path. ToXml puts them one indent level inside an
 * element named by xmlId, while the PDU form is just the two children back to back.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
	public class _SetResponseWithList : CosemPduBase {

		public _InvokeIdAndPriority InvokeIdAndPriority;
		public _ListOfDataAccessResult Result;

		public _SetResponseWithList(int xmlId, XMLParser parser) {
			this.xmlId = xmlId;
			parser.xmlAssertStartTagAndNext(xmlId);
			InvokeIdAndPriority = new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority,parser);
			Result = new _ListOfDataAccessResult(XMLIDs.XMLResult,parser);
			parser.xmlAssertStopTagAndNext(xmlId);
		}

		override public void ToPdu(PduOutputStream pdu){
			InvokeIdAndPriority.ToPdu(pdu);
			Result.ToPdu(pdu);
		}

		public _SetResponseWithList(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			InvokeIdAndPriority = new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority, pdu);
			Result = new _ListOfDataAccessResult(XMLIDs.XMLResult, pdu);
		}

		override public void ToXml(XmlStringBuffer xml) {
			xml.xmlOpenTagLn(xmlId);
			xml.incIndent();
			InvokeIdAndPriority.ToXml(xml);
			Result.ToXml(xml);
			xml.decIndent();
			xml.xmlCloseTagLn(xmlId);
		}
	}
}
