/*
 * Holds a list of single read responses. From XML the count comes from a Qty attribute; from a PDU
 * a variable-length count comes before the items. Either way the result is then passed to
 * SetTrialLimits.
 */
#pragma warning disable 1591
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto
{
/////////////////////////////////////////////////////////////////////////////////////////////////
//
// Set of 
//
/////////////////////////////////////////////////////////////////////////////////////////////////


public class _ReadResponse : SequenceOf {
  public _ReadResponse(int xmlId, XMLParser parser) {
    this.xmlId = xmlId;

    int count, i;
    // Items built from XML get XMLIgnore as their id, while items read from a PDU get
    // XML_SingleReadResponse.
    int newXmlId = XMLIDs.XMLIgnore;

    parser.XMLAssertStartTag(xmlId);
    count = parser.xmlGetAttributeIntValue(XMLIDs.XMLQty);
    elements = new CosemPduBase[count];
    i = 0;
    parser.next();

    while (parser.token == 1 && i < elements.Length) {
      elements[i++] = new _SingleReadResponse(newXmlId, parser);
    }
    parser.xmlAssertStopTagAndNext(xmlId);
    SetTrialLimits();
  }


  public _ReadResponse(int xmlId, PduInputStream pdu) {
    this.xmlId = xmlId;

    int count = Misc.decodeVarLengthUnsignedInteger(pdu);
    if (count < 0) {
      throw new XmlPduException("_ReadResponse: illegal count " + count.ToString());
    }

    System.Collections.Generic.List<CosemPduBase> items = new System.Collections.Generic.List<CosemPduBase>();

    // Items are appended one at a time, so a count of 0 yields an empty array rather than null.
    for (int i = 0; i < count; i++) {
      items.Add(new _SingleReadResponse(XMLIDs.XML_SingleReadResponse, pdu));
    }
    elements = items.ToArray();
    SetTrialLimits();
  }


  public override void ToXml(XmlStringBuffer xml) {
	SaveToXml(xml, 1);
  }
}
}
#pragma warning restore 1591
