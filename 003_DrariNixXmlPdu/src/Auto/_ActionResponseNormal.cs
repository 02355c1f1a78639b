/*
 * Converts a normal action response between XML and PDU form: invoke-id and priority, then the
 * action result, then optional return parameters. In the PDU the optional part follows a presence
 * byte, which ToPdu writes and the PDU constructor reads, while in XML it is simply present or
 * absent as an element.
 */
using System;
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto {
	public class _ActionResponseNormal
		: CosemPduBase {
		public _InvokeIdAndPriority InvokeIdAndPriority;
		public _ActionResult Result;
		public _GetDataResult ReturnParameters;
		public _ActionResponseNormal(int xmlId, XMLParser parser) {
			this.xmlId = xmlId;
			parser.xmlAssertStartTagAndNext(xmlId);
			// Attribute InvokeIdAndPriority requires special care
			InvokeIdAndPriority = new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority, parser);
			// Attribute Result requires special care
			Result = new _ActionResult(XMLIDs.XMLResult, parser);
			// Return parameters are taken only when the next element is their start tag; otherwise
			// the field stays null.
			if (parser.isStartTag(XMLIDs.XMLReturnParameters)) {
				// Attribute ReturnParameters requires special care
				ReturnParameters = new _GetDataResult(XMLIDs.XMLReturnParameters, parser);
			}
			parser.xmlAssertStopTagAndNext(xmlId);
		}

		public override void ToPdu(PduOutputStream pdu) {
			InvokeIdAndPriority.ToPdu(pdu);
			Result.ToPdu(pdu);
			if (ReturnParameters != null) {
				pdu.WriteByte((byte) 1); // the actual option
				ReturnParameters.ToPdu(pdu);
			} else {
				pdu.WriteByte((byte) 0); // the default option
			}
		}

		public _ActionResponseNormal(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			InvokeIdAndPriority = new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority, pdu);
			Result = new _ActionResult(XMLIDs.XMLResult, pdu);
			// Any nonzero presence byte counts as present, though ToPdu only ever writes 1 or 0.
			if (pdu.ReadByte() != 0) {
				ReturnParameters = new _GetDataResult(XMLIDs.XMLReturnParameters, pdu);
			}
		}

		public override void ToXml(XmlStringBuffer xml) {
			xml.xmlOpenTagLn(xmlId);
			xml.incIndent();
			InvokeIdAndPriority.ToXml(xml);
			Result.ToXml(xml);
			if (ReturnParameters != null) {
				ReturnParameters.ToXml(xml);
			}
			xml.decIndent();
			xml.xmlCloseTagLn(xmlId);
		}
	}
}
