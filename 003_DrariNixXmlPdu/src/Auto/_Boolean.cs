/*
 * Carries a single boolean between an XML element with a Value attribute and its PDU form. Every
 * method builds its ValueBox with the same arguments, 1 and 0, so parsing and emitting agree. The
 * XML constructor converts the attribute to bytes and insists on exactly one, and the PDU
 * constructor lets the ValueBox read from the stream. ToPdu and ToXml load Value into a fresh
 * ValueBox before writing.
 */
using DrariNix.XmlPdu.Infra;
namespace DrariNix.XmlPdu.Auto {
	//
	//-------------------------------- Boolean ------------------    
	//
	public class _Boolean : CosemPduBase {
		//-----------------------------------------------------------
		//  Constructor (from XML)
		//-----------------------------------------------------------
		//
		//    Value
		//
		public bool Value {get; set;}
				
		public _Boolean(int xmlId, XMLParser parser) {
			this.xmlId = xmlId;
			// Start Tag //
			parser.XMLAssertStartTag(xmlId);
			
			// Attribute //
			byte[] bytes = Misc.hexStrToByteArray(parser.xmlGetAttributeValue(XMLIDs.XMLValue));
			// Any other byte count fails before the ValueBox sees it; for example, an attribute
			// that converts to two bytes throws with "expected 1 ,found 2".
			if (bytes.Length != 1) {
				throw new XmlPduException("Illegal data size, expected " + 1.ToString() + " ,found " + bytes.Length.ToString());
			}
			ValueBox vbBoolean = new ValueBox(1, 0);			
			vbBoolean.setValue(bytes);
			Value = vbBoolean.asbool();
			
			// End tag //
			parser.next();
		}
	
	//-----------------------------------------------------------
	//   ToPdu
	//-----------------------------------------------------------
	
		public override void ToPdu(PduOutputStream pdu) {
			ValueBox vbBoolean = new ValueBox(1, 0);
			vbBoolean.setValue(Value);
			vbBoolean.toPdu(pdu);
		}
		
	//-----------------------------------------------------------
	//  Constructor (from Pdu)
	//-----------------------------------------------------------
		
		public _Boolean(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			
			ValueBox vbBoolean = new ValueBox(1, 0);
			vbBoolean.fromPdu(pdu);
			Value = vbBoolean.asbool();	
		}
	
	//-----------------------------------------------------------
	//   ToXml
	//-----------------------------------------------------------
	
		public override void ToXml(XmlStringBuffer xml) {
			ValueBox v_Boolean = new ValueBox(1, 0);
			v_Boolean.setValue(Value);
			xml.emitTagAttrLine(xmlId, XMLIDs.XMLValue, v_Boolean.toHexStr());
		}
	}
}
