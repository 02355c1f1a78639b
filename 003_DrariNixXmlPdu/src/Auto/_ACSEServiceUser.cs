/*
 * Holds a one-byte value and converts it between an XML element, where it sits in a hex Value
 * attribute, and a PDU form where it follows a length byte of 1. Both constructors and both
 * writers build a ValueBox with the same arguments, so the value goes through one conversion in
 * each direction.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
  public class _ACSEServiceUser : CosemPduBase
  {
    private const int valueLength = 1;

    public int Value {get; set;}

    public _ACSEServiceUser (int xmlId, XMLParser parser)
    {
      this.xmlId = xmlId;

      parser.XMLAssertStartTag(xmlId);

      byte [] tempCosemOctetString = Misc.hexStrToByteArray(
                                            parser.xmlGetAttributeValue(XMLIDs.XMLValue));
      // Rejects any hex string that does not decode to exactly one byte. For example, "0102"
      // decodes to two bytes and throws.
      if (tempCosemOctetString.Length != valueLength) 
      {
        throw new XmlPduException("Illegal data size, expected: " + valueLength.ToString() +
                                  " ,found: " + tempCosemOctetString.Length.ToString());
      }
      ValueBox vb = new ValueBox(valueLength, 2);
      vb.setValue(tempCosemOctetString);
      Value = vb.asint();

      // The start tag was only asserted, not consumed, because the whole value sits in the
      // attribute; this step moves past the element.
      parser.next();
    }

    public override void ToPdu(PduOutputStream pdu)
    {
      ValueBox vb = new ValueBox(valueLength, 2);
      vb.setValue(Value);
      // Length prefix of 1, which the PDU constructor checks before it reads the value byte.
      pdu.WriteByte(1);
      vb.toPdu(pdu);
    }

    public _ACSEServiceUser (int xmlId, PduInputStream pdu) 
    {
      this.xmlId = xmlId;

      int localLength = pdu.ReadByte();
      if (localLength != 1) throw new XmlPduException("_ACSEServiceUser: Illegal data size, expected:1 ,found " + localLength.ToString());

      ValueBox vb = new ValueBox(valueLength, 2);
      vb.fromPdu(pdu);
      Value = vb.asint();
    }
    
    public override void ToXml(XmlStringBuffer xml)
    {
      ValueBox vb = new ValueBox(valueLength, 2);
      vb.setValue(Value);
      xml.emitTagAttrLine(xmlId, XMLIDs.XMLValue, vb.toHexStr(), 1); 
    }
  }
}
