/*
 * Stores an unsigned 32-bit value and converts it between an XML element with a hex Value
 * attribute and four PDU bytes, using a ValueBox sized 4 for each conversion.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto { 
    
	public class _Unsigned32 : CosemPduBase {
		
		public uint Value {get;set;}
		
		public
		 _Unsigned32(int xmlId, XMLParser parser)  {
			this.xmlId = xmlId;
			parser.XMLAssertStartTag(xmlId);
			byte[] b = Misc.hexStrToByteArray (parser.xmlGetAttributeValue(XMLIDs.XMLValue) );
			// The hex string must decode to exactly 4 bytes, so leading zeros cannot be dropped:
			// eight hex digits are needed even for the value 1.
			if (b.Length!=4)
				throw new XmlPduException ("Illegal data size, expected "+4 +" ,found "+b.Length );
			ValueBox vbox=new ValueBox(4,2);
			vbox.setValue(b);
			Value=vbox.asuint();	
			parser.next();
		}

		public
		override void ToPdu (PduOutputStream pdu)  {
			ValueBox vbox=new ValueBox(4,2);
			vbox.setValue(Value);
			vbox.toPdu(pdu);
		}

		public
		 _Unsigned32(int xmlId, PduInputStream pdu)  {
		this.xmlId = xmlId;
			ValueBox vbox=new ValueBox(4,2);
			vbox.fromPdu(pdu);
			Value=vbox.asuint();	
		}
		
		public
		override void ToXml (XmlStringBuffer xml)  {
			ValueBox vbox=new ValueBox(4,2);
			vbox.setValue(Value);
			xml.emitTagAttrLine(xmlId, XMLIDs.XMLValue, vbox.toHexStr(), 1);
		}
	}
}
