/*
 * Holds one unsigned byte and converts it between an XML element with a hex Value attribute and a
 * single PDU byte with no length prefix. Each path builds the same one-byte ValueBox, so the XML
 * and PDU forms share one conversion. Unlike _Integer8, it passes 2 as the second ValueBox
 * argument and reads the value with asbyte.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
/*
<xxxx Value="........">
</xxxx>
*/

  public class _OtherError : CosemPduBase
  {
    public byte Value {get; set;}

    private const int valueLength = 1;

    public _OtherError (int xmlId, XMLParser parser)
    {
      this.xmlId = xmlId;

      parser.XMLAssertStartTag(xmlId);

      byte [] tempCosemOctetString = Misc.hexStrToByteArray(
                                parser.xmlGetAttributeValue(XMLIDs.XMLValue));
      // Only one decoded byte is accepted. For example, "FF" passes while "FF00" throws.
      if (tempCosemOctetString.Length != valueLength) 
      {
        throw new XmlPduException("Illegal data size, expected " + valueLength.ToString() + 
                              " ,found " + tempCosemOctetString.Length.ToString());
      }
      ValueBox vb = new ValueBox(valueLength, 2);
      vb.setValue(tempCosemOctetString);
      Value = vb.asbyte();

      // Moves past the element, whose only content is the attribute.
      parser.next();
    }

    public override void ToPdu(PduOutputStream pdu)
    {
      ValueBox vb = new ValueBox(valueLength, 2);
      vb.setValue(Value);
      vb.toPdu(pdu);
    }

    public _OtherError (int xmlId, PduInputStream pdu) 
    {
      this.xmlId = xmlId;

      ValueBox vb = new ValueBox(valueLength, 2);
      vb.fromPdu(pdu);
      Value = vb.asbyte();
    }
    
    public override void ToXml(XmlStringBuffer xml)
    {
      ValueBox vb = new ValueBox(valueLength, 2);
      vb.setValue(Value);
      xml.emitTagAttrLine(xmlId, XMLIDs.XMLValue, vb.toHexStr(), 1);
    }


   }
}
