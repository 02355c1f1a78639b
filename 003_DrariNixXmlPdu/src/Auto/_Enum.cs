/*
 * Holds one enumeration byte and converts it between an XML element with a one-byte hex value
 * attribute and the PDU. Unlike the length-prefixed one-byte type, ToPdu writes only the ValueBox
 * encoding, and the PDU constructor reads it back directly with no size byte.
 */
using DrariNix.XmlPdu.Infra;

	
namespace DrariNix.XmlPdu.Auto  {
public class _Enum : CosemPduBase {

        public byte Value {get; set;}


	//direct from xml
	public _Enum(int xmlId, XMLParser parser) {

		this.xmlId = xmlId;
		parser.XMLAssertStartTag(xmlId);

		// Any hex text that decodes to something other than one byte throws below.
		byte[] bytes = Misc.hexStrToByteArray(parser.xmlGetAttributeValue(XMLIDs.XMLValue));
		if (bytes.Length != 1)
			throw new XmlPduException("Illegal data size, expected " + _Enum_size.ToString() + 
					" ,found " + bytes.Length.ToString());

		ValueBox box = new ValueBox(1, 2);
		box.setValue(bytes);
		Value = box.asbyte();

		parser.next();
	}

	// to pdu
	public override void ToPdu(PduOutputStream pdu) {
		ValueBox box = new ValueBox(1, 2);
		box.setValue(Value);
		box.toPdu(pdu);
	}



	// from pdu 
	public _Enum(int xmlId, PduInputStream pdu) {

		this.xmlId = xmlId;
		ValueBox box = new ValueBox(1, 2);
		box.fromPdu(pdu);
		Value = box.asbyte();	
	}



	// to xml
	public override void ToXml(XmlStringBuffer xml) {
		ValueBox box = new ValueBox(1,2);
		box.setValue(Value);
		xml.emitTagAttrLine(xmlId,
                            XMLIDs.XMLValue, 
						    box.toHexStr(),
						    1);		
	}


}
}
