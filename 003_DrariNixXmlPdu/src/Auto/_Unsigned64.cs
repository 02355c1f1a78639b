/*
 * Stores an unsigned 64-bit value and converts it between an XML element with a hex Value
 * attribute and eight PDU bytes, each time through a ValueBox sized 8.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto { 
    
	public class _Unsigned64 : CosemPduBase {
		
		public ulong Value {get;set;}
		
		public
		 _Unsigned64(int xmlId, XMLParser parser)  {
			this.xmlId = xmlId;
			parser.XMLAssertStartTag(xmlId);
			byte[] b = Misc.hexStrToByteArray (parser.xmlGetAttributeValue(XMLIDs.XMLValue) );
			// Exactly 8 decoded bytes are required, so sixteen hex digits are needed; a value of
			// 255 still needs fourteen leading zeros.
			if (b.Length!=8)
				throw new XmlPduException ("Illegal data size, expected "+8 +" ,found "+b.Length );
			ValueBox vbox=new ValueBox(8,2);
			vbox.setValue(b);
			Value=vbox.asulong();	
			parser.next();
		}

		public
		override void ToPdu (PduOutputStream pdu)  {
			ValueBox vbox=new ValueBox(8,2);
			vbox.setValue(Value);
			vbox.toPdu(pdu);
		}

		public
		 _Unsigned64(int xmlId, PduInputStream pdu)  {
		this.xmlId = xmlId;
			ValueBox vbox=new ValueBox(8,2);
			vbox.fromPdu(pdu);
			Value=vbox.asulong();	
		}
		
		public
		override void ToXml (XmlStringBuffer xml)  {
			ValueBox vbox=new ValueBox(8,2);
			vbox.setValue(Value);
			xml.emitTagAttrLine(xmlId, XMLIDs.XMLValue, vbox.toHexStr(), 1);
		}
	}
}
