/*
 * Maps an exception-state error between its XML name and a one-byte PDU code, where
 * ServiceNotAllowed is 1 and ServiceUnknown is 2.
 */
using System;
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
	public class _ExceptionStateError : CosemPduBase {
		public const int ServiceNotAllowed = 1;
		
		public const int ServiceUnknown = 2;
		
		public int value;
		
		public _ExceptionStateError(int xmlId, XMLParser parser) {
			this.xmlId = xmlId;
			parser.XMLAssertStartTag(xmlId);
			// Any other attribute text, including a different letter case, throws rather than
			// falling back to a default.
			string v = parser.xmlGetAttributeValue(XMLIDs.XMLValue).ToString();
			if (v.Equals("ServiceNotAllowed")) {
				value = ServiceNotAllowed;
			} else if (v.Equals("ServiceUnknown")) {
				value = ServiceUnknown;
			} else {
				throw new XmlPduException("_ExceptionStateError: illegal element " + v);
			}
			parser.next();
		}
	
		override public void ToPdu(PduOutputStream pdu) {
			pdu.WriteByte((byte) value);
		}
	
		public _ExceptionStateError(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			// Any byte value is stored here; a value other than 1 or 2 only fails later, when
			// ToXml is called.
			value = pdu.ReadByte();
		}
	
		override public void ToXml(XmlStringBuffer xml) {
			System.Text.StringBuilder t = new System.Text.StringBuilder();
			// Turns the stored code back into the exact attribute name that the XML constructor
			// accepts.
			switch (value) {
				case ServiceNotAllowed: {
					t.Append("ServiceNotAllowed");
					break;
				}
				case ServiceUnknown: {
					t.Append("ServiceUnknown");
					break;
				}
				default: {
					throw new XmlPduException("_ExceptionStateError: case range");
				}
			}
			xml.emitTagAttrLine(xmlId, XMLIDs.XMLValue, t, 1);
		}
	}
}
