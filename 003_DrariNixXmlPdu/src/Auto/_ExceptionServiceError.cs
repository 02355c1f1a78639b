/*
 * Converts a three-valued service-error reason between an XML element, whose Value attribute names
 * the reason, and a single PDU byte. The XML constructor maps the name to a constant before
 * advancing the parser. The PDU constructor stores the byte unchecked, so its range is checked
 * only when ToXml turns it back into a name.
 */
using System;
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
	public class _ExceptionServiceError : CosemPduBase {
		public const int OperationNotPossible = 1;
		
		public const int ServiceNotSupported = 2;
		
		public const int OtherReason = 3;
		
		public int value;
		
		public _ExceptionServiceError(int xmlId, XMLParser parser) {
			this.xmlId = xmlId;
			parser.XMLAssertStartTag(xmlId);
			// Names must match exactly, case included; any other text throws before the parser
			// advances.
			string v = parser.xmlGetAttributeValue(XMLIDs.XMLValue).ToString();
			if (v.Equals("OperationNotPossible")) {
				value = OperationNotPossible;
			} else if (v.Equals("ServiceNotSupported")) {
				value = ServiceNotSupported;
			} else if (v.Equals("OtherReason")) {
				value = OtherReason;
			} else {
				throw new XmlPduException("_ExceptionServiceError: illegal element " + v);
			}
			parser.next();
		}
	
		override public void ToPdu(PduOutputStream pdu) {
			pdu.WriteByte((byte) value);
		}
	
		public _ExceptionServiceError(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			value = pdu.ReadByte();
		}
	
		override public void ToXml(XmlStringBuffer xml) {
			System.Text.StringBuilder t = new System.Text.StringBuilder();
			switch (value) {
				case OperationNotPossible: {
					t.Append("OperationNotPossible");
					break;
				}
				case ServiceNotSupported: {
					t.Append("ServiceNotSupported");
					break;
				}
				case OtherReason: {
					t.Append("OtherReason");
					break;
				}
				default: {
					// A byte such as 0 or 4 read from a PDU fails here.
					throw new XmlPduException("_ExceptionServiceError: case range");
				}
			}
			xml.emitTagAttrLine(xmlId, XMLIDs.XMLValue, t, 1);
		}
	}
}
