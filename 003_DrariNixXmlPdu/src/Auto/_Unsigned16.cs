/*
 * Converts an unsigned 16-bit value between a hex-string attribute in XML and its binary form in a
 * PDU, using ValueBox for the byte conversion in every direction.
 */
#pragma warning disable 1591
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
public class _Unsigned16 : CosemPduBase {
  public ushort Value { get; set; }

  public _Unsigned16(int xmlId, XMLParser parser) {
    this.xmlId = xmlId;
    parser.XMLAssertStartTag(xmlId);
    byte[] bx = Misc.hexStrToByteArray(parser.xmlGetAttributeValue(XMLIDs.XMLValue));
    // The decoded attribute must be exactly two bytes long; any other length throws before Value
    // is set.
    if (bx.Length != sizeof(ushort)) {
      throw new XmlPduException("Illegal data size, expected " + sizeof(ushort) .ToString() + " ,found " + bx.Length.ToString()); 
    }
    ValueBox re = new ValueBox(sizeof(ushort), 2);
    re.setValue(bx);
    Value = re.asushort();
    parser.next();

  }


  public override void ToPdu(PduOutputStream pdu) {
    ValueBox re = new ValueBox(sizeof(ushort), 2);
    re.setValue(Value);
    re.toPdu(pdu);
  }


  public _Unsigned16(int xmlId, PduInputStream pdu) {
    this.xmlId = xmlId;
    ValueBox re = new ValueBox(sizeof(ushort), 2);
    re.fromPdu(pdu);
    Value = re.asushort();
  }


  /// <summary>
  /// Reverses the XML constructor: Value goes into a ValueBox and comes back out as a hex-string
  /// attribute.
  /// </summary>
  public override void ToXml(XmlStringBuffer xml) {
    ValueBox re = new ValueBox(sizeof(ushort), 2);
    re.setValue(Value);		// ushort -> bytes -> re.Value
    xml.emitTagAttrLine(xmlId, XMLIDs.XMLValue, re.toHexStr(), 1);
  }
}
}
#pragma warning restore 1591
