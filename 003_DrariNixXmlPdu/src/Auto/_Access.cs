/*
 * Converts one data-access result code between an XML element, whose Value attribute holds a name,
 * and a single PDU byte holding the matching number from 0 to 4. The XML constructor maps the name
 * to a number, and ToPdu writes that number as one byte. The PDU constructor reads one byte back,
 * and ToXml maps the number to its name again, so every path goes through the shared int value
 * field.
 */
using System;
using System.Text;
using DrariNix.XmlPdu.Infra;
namespace DrariNix.XmlPdu.Auto {
	//
	//=============================== _Access =============
	//
	public class _Access : CosemPduBase {
		
		public const int Other = 0;
		public const int ScopeOfAccessViolated = 1;
		public const int ObjectAccessInvalid = 2;
		public const int HardwareFault = 3;
		public const int ObjectUnavailable = 4;

		/// <summary>
		/// Holds the code read from either form. The PDU constructor stores any byte from 0 to 255,
		/// and ToXml throws for anything outside the five constants.
		/// </summary>
		public int value;
	
	//
	//-------------------------------- constructor XML
	//
		public _Access(int xmlId, XMLParser parser) {
			this.xmlId = xmlId;
			
			// Start tag //
			parser.XMLAssertStartTag(xmlId);
			
			// Value attribute //
			string attr = parser.xmlGetAttributeValue(XMLIDs.XMLValue).ToString();
			if (attr.Equals("Other")) {
				value = Other;
			}
			else 	if (attr.Equals("ScopeOfAccessViolated")) {
				value = ScopeOfAccessViolated;
			}
			else 	if (attr.Equals("ObjectAccessInvalid")){
				value = ObjectAccessInvalid;
			}
			else 	if (attr.Equals("HardwareFault")) {
				value = HardwareFault;
			}
			else 	if (attr.Equals("ObjectUnavailable")){
				value = ObjectUnavailable;
			} 
			else {
				// Names are matched exactly and case-sensitively through string.Equals, so a
				// lowercase "other" ends up here.
				throw new XmlPduException("_Access: illegal element " + attr);
			}								
			// End tag //
			parser.next();
		}
	//
	//-------------------------------- ToPdu
	//
		public override void ToPdu(PduOutputStream pdu) {
			pdu.WriteByte((byte) value);
		}
	//
	//-------------------------------- constructor Pdu
	//
		public _Access(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			value = pdu.ReadByte();
		}
	//
	//-------------------------------- ToXml
	//
		public override void ToXml(XmlStringBuffer xml) {
			StringBuilder attr = new StringBuilder();
			switch (value) {
				case Other:
					attr.Append("Other");
					break;
				case ScopeOfAccessViolated:
					attr.Append("ScopeOfAccessViolated");
					break;
				case ObjectAccessInvalid:
					attr.Append("ObjectAccessInvalid");
					break;
				case HardwareFault:
					attr.Append("HardwareFault");
					break;
				case ObjectUnavailable:
					attr.Append("ObjectUnavailable");
					break;
				default:
					throw new XmlPduException("_Access: case range");
			}
			
			xml.emitTagAttrLine(xmlId, XMLIDs.XMLValue, attr);
		}
	}	
}
