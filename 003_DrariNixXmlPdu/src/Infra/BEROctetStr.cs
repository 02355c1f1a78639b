/*
 * Base for octet-string types. The byte array is filled from a hex XML attribute or from a PDU
 * with a variable-length length prefix, and it is written back out in the same two forms.
 */
namespace DrariNix.XmlPdu.Infra
	{
	public class BEROctetStr : CosemPduBase {

       public byte[]  Value {
           get; private set;
       }


		public void LoadFromXml(XMLParser parser) {
			Value = Misc.hexStrToByteArray(parser.xmlGetAttributeValue(Auto.XMLIDs.XMLValue));
		}
		
		public override void ToPdu(PduOutputStream pdu) {
			// Writes the length prefix first and then the raw bytes; for example, three bytes give
			// the count 3 followed by those three bytes.
			Misc.encodeVarLengthUnsignedInteger(pdu, Value.Length);
			for (int i= Value.Length, n=0; n<i; ++n)
			    pdu.WriteByte(Value[n]);
		}



		public void LoadfromPdu(PduInputStream pdu) {
			 int n, len;
			 len = Misc.decodeVarLengthUnsignedInteger(pdu);
			 Value = new byte[len];
			 for (n=0; n<len; ++n)
				 Value[n] = (byte)pdu.Read();
		}



		public override void ToXml(XmlStringBuffer xml) {
           xml.emitTagAttrLine(xmlId,
		               Auto.XMLIDs.XMLValue,
					   Misc.byteArraytoHexStr(Value),
					   1);
		}


	}
}
