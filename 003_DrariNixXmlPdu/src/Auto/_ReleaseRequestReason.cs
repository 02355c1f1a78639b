/*
 * Maps an enumerated release-request reason between a named XML attribute and its binary form.
 * Unlike the other enumerations here, the binary form is a byte 1 followed by the code byte. The
 * three codes are 0, 1 and 0x1E (30).
 */
#pragma warning disable 1591
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
/////////////////////////////////////////////////////////////////////////////////////////////////
//
// Enumerated 
//
/////////////////////////////////////////////////////////////////////////////////////////////////

public class _ReleaseRequestReason : CosemPduBase {
  public const int Normal = 0x00;
  public const int Urgent = 0x01;
  /// <summary>
  /// The codes are not contiguous: 2 to 29 have no name, and ToXml rejects them.
  /// </summary>
  public const int UserDefined = 0x1E;

  public int value;



  public _ReleaseRequestReason(int xmlId, XMLParser parser) {
    this.xmlId = xmlId;

    parser.XMLAssertStartTag(xmlId);
    string val = parser.xmlGetAttributeValue(XMLIDs.XMLValue).ToString();
    if (val.Equals("Normal")) {
      value = Normal; 
    } else if  (val.Equals("Urgent")) {
      value = Urgent; 
    } else if  (val.Equals("UserDefined")) {
      value = UserDefined; 
    } else {
      throw new XmlPduException("_ReleaseRequestReason: illegal element " + val);
    }
    parser.next();
  }


  public override void ToPdu(PduOutputStream pdu) {
    // The leading 1 comes before every code; for example, Urgent is written as the bytes 1, 1.
    pdu.WriteByte(1);
    pdu.WriteByte((byte)value);
  }


  public _ReleaseRequestReason(int xmlId, PduInputStream pdu) {
    this.xmlId = xmlId;

    // The reader requires that same leading 1, through Expect, before it takes the code.
    pdu.Expect(1);
    value = pdu.ReadByte();
  }


  public override void ToXml(XmlStringBuffer xml) {
    System.Text.StringBuilder strVal = new System.Text.StringBuilder();

    switch (value) {
    case Normal: 
      strVal.Append("Normal"); 
      break;
    case Urgent: 
      strVal.Append("Urgent"); 
      break;
    case UserDefined: 
      strVal.Append("UserDefined"); 
      break;
    default:
      throw new XmlPduException("_ReleaseRequestReason: case range");
    }
    xml.emitTagAttrLine(xmlId, XMLIDs.XMLValue, strVal, 1);
  }
}
}
#pragma warning restore 1591
