/*
 * Stores a single byte and moves it between an XML element with a hex Value attribute and one byte
 * of PDU output, each time through a ValueBox sized 1.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto { 
    
	public class _InvokeIdAndPriority : CosemPduBase {
		
		public byte Value {get;set;}
		
		public
		 _InvokeIdAndPriority(int xmlId, XMLParser parser)  {
			this.xmlId = xmlId;
			parser.XMLAssertStartTag(xmlId);
			byte[] b = Misc.hexStrToByteArray (parser.xmlGetAttributeValue(XMLIDs.XMLValue) );
			// The attribute must decode to exactly one byte; a four-digit hex string gives 2 bytes
			// and throws.
			if (b.Length!=1)
				throw new XmlPduException ("Illegal data size, expected "+1 +" ,found "+b.Length );
			ValueBox vbox=new ValueBox(1,2);
			vbox.setValue(b);
			Value=vbox.asbyte();	
			parser.next();
		}

		public
		override void ToPdu (PduOutputStream pdu)  {
			ValueBox vbox=new ValueBox(1,2);
			vbox.setValue(Value);
			vbox.toPdu(pdu);
		}

		public
		 _InvokeIdAndPriority(int xmlId, PduInputStream pdu)  {
		this.xmlId = xmlId;
			ValueBox vbox=new ValueBox(1,2);
			vbox.fromPdu(pdu);
			Value=vbox.asbyte();	
		}
		
		public
		override void ToXml (XmlStringBuffer xml)  {
			ValueBox vbox=new ValueBox(1,2);
			vbox.setValue(Value);
			xml.emitTagAttrLine(xmlId, XMLIDs.XMLValue, vbox.toHexStr(), 1);
		}
	}
}
