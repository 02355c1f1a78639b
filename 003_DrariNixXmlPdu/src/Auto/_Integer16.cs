/*
 * Carries a signed 16-bit value between an XML element with a Value attribute and its PDU form.
 * Every method builds its ValueBox with the same arguments, 2 and 1, so the XML parser, the PDU
 * reader and both writers interpret the bytes alike. Value is the only state and is read back
 * through asshort.
 */
using DrariNix.XmlPdu.Infra;
namespace DrariNix.XmlPdu.Auto {
	//
	//-------------------------------- Integer16 ------------------    
	//
	public class _Integer16 : CosemPduBase {
		//-----------------------------------------------------------
		//  Constructor (from XML)
		//-----------------------------------------------------------
		//
		//    Value
		//
		public short Value {get; set;}
				

		public _Integer16(int xmlId, XMLParser parser) {
			this.xmlId = xmlId;
			// Start Tag //
			parser.XMLAssertStartTag(xmlId);
			
			// Attributes //
			byte[] bytes = Misc.hexStrToByteArray(parser.xmlGetAttributeValue(XMLIDs.XMLValue));
			// The attribute must convert to exactly two bytes; for example, a one-byte value fails
			// with "expected 2 ,found 1" instead of being widened.
			if (bytes.Length != 2) {
				throw new XmlPduException("Illegal data size, expected " + 2.ToString() + " ,found " + bytes.Length.ToString());
			}
			ValueBox vbS16 = new ValueBox(2, 1);
			vbS16.setValue(bytes);
			Value = vbS16.asshort();
			
			// End tag //
			parser.next();
		}
	
	//-----------------------------------------------------------
	//   ToPdu
	//-----------------------------------------------------------
	
		public override void ToPdu(PduOutputStream pdu) {
			ValueBox vbS16 = new ValueBox(2, 1);
			vbS16.setValue(Value);
			vbS16.toPdu(pdu);
		}
		
	//-----------------------------------------------------------
	//  Constructor (from Pdu)
	//-----------------------------------------------------------
		
		public _Integer16(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			
			ValueBox vbS16 = new ValueBox(2, 1);
			vbS16.fromPdu(pdu);
			Value = vbS16.asshort();	
		}
	
	//-----------------------------------------------------------
	//   ToXml
	//-----------------------------------------------------------
	
		public override void ToXml(XmlStringBuffer xml) {
			ValueBox vbS16 = new ValueBox(2, 1);
			vbS16.setValue(Value);
			xml.emitTagAttrLine(xmlId, XMLIDs.XMLValue, vbS16.toHexStr());
		}
	}
}
