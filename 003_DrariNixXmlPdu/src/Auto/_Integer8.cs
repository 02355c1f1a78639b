/*
 * Holds one signed byte and converts it between an XML element with a hex Value attribute and a
 * single PDU byte with no tag or length. All four paths build the same one-byte ValueBox, so
 * parsing and writing in either form use one conversion.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
/*
<xxxx Value="........">
</xxxx>
*/

  public class _Integer8 : CosemPduBase
  {
    private const int valueLength = 1;

    public sbyte Value {get; set;}

    public _Integer8 (int xmlId, XMLParser parser)
    {
      this.xmlId = xmlId;

      parser.XMLAssertStartTag(xmlId);

      byte [] tempCosemOctetString = Misc.hexStrToByteArray(
                                parser.xmlGetAttributeValue(XMLIDs.XMLValue));
      // Rejects hex that does not decode to exactly one byte. For example, "7F" passes and "00FF"
      // throws.
      if (tempCosemOctetString.Length != valueLength) 
      {
        throw new XmlPduException("Illegal data size, expected " + valueLength.ToString() + 
                              " ,found " + tempCosemOctetString.Length.ToString());
      }
      ValueBox vb = new ValueBox(valueLength, 1);
      vb.setValue(tempCosemOctetString);
      Value = vb.assbyte();

      // Moves past this element; its start tag was asserted but not consumed, because the value is
      // in the attribute.
      parser.next();
    }

    public override void ToPdu(PduOutputStream pdu)
    {
      ValueBox vb = new ValueBox(valueLength, 1);
      vb.setValue(Value);
      vb.toPdu(pdu);
    }

    public _Integer8 (int xmlId, PduInputStream pdu) 
    {
      this.xmlId = xmlId;

      ValueBox vb = new ValueBox(valueLength, 1);
      vb.fromPdu(pdu);
      Value = vb.assbyte();
    }
    
    public override void ToXml(XmlStringBuffer xml)
    {
      ValueBox vb = new ValueBox(valueLength, 1);
      vb.setValue(Value);
      xml.emitTagAttrLine(xmlId, XMLIDs.XMLValue, vb.toHexStr(), 1);
    }


   }
}
