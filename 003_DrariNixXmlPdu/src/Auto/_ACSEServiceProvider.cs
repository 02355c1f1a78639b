/*
 * Holds a one-byte value and converts it between an XML element carrying a hex value attribute and
 * a PDU, where it is written as a length byte of 1 followed by the ValueBox encoding. Each
 * direction goes through a ValueBox to move between raw bytes, int and hex text.
 */
using DrariNix.XmlPdu.Infra;

	
namespace DrariNix.XmlPdu.Auto  {
public class _ACSEServiceProvider : CosemPduBase {


        public int Value {get; set;}


	//direct from xml
	public _ACSEServiceProvider(int xmlId, XMLParser parser) {

		this.xmlId = xmlId;

		parser.XMLAssertStartTag(xmlId);

		byte[] bytes = Misc.hexStrToByteArray(parser.xmlGetAttributeValue(XMLIDs.XMLValue));

		// Hex text that decodes to any length other than one byte is rejected before the box is
		// filled.
		if (bytes.Length != 1)
			throw new XmlPduException("Illegal data size, expected: 1 ,found: " +
					bytes.Length.ToString());
		ValueBox box = new ValueBox(1, 2);
		box.setValue(bytes);
		Value = box.asint();

		parser.next();
	}

	// to pdu
	public override void ToPdu(PduOutputStream pdu) {
		ValueBox box = new ValueBox(1, 2);
		box.setValue(Value);
		// This fixed 1 is the length prefix that the PDU constructor reads back and checks.
		pdu.WriteByte(1);
		box.toPdu(pdu);
	}



	// from pdu 
	public _ACSEServiceProvider(int xmlId, PduInputStream pdu) {

		this.xmlId = xmlId;
		// Reads the length prefix written by ToPdu; anything but 1 throws.
		int size = pdu.ReadByte();  

		if (size != 1) 
			throw new XmlPduException("_ACSEServiceProvider: Illegal data size, expected:1 ,found " +
					size.ToString());

		ValueBox box = new ValueBox(1, 2);
		box.fromPdu(pdu);
		Value = box.asint();
	}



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
