/*
 * Holds an ordered list of single action responses. From XML it reads the count from a Qty
 * attribute; from a PDU it reads a variable-length count placed before the items. Both paths fill
 * elements and then call SetTrialLimits.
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


public class _ListOfSingleActionResponse : SequenceOf {
  public _ListOfSingleActionResponse(int xmlId, XMLParser parser) {
    this.xmlId = xmlId;
    int count, i;
    int newXmlId = XMLIDs.XML_SingleActionResponse;

    parser.XMLAssertStartTag(xmlId);
    count = parser.xmlGetAttributeIntValue(XMLIDs.XMLQty);
    elements = new CosemPduBase[count];
    i = 0;
    parser.next();

    // Reading stops after the Qty count or as soon as parser.token is no longer 1, so fewer
    // children than Qty leaves the remaining array slots null.
    while (parser.token == 1 && i < elements.Length) {
      elements[i++] = new _SingleActionResponse(newXmlId, parser);
    }
    parser.xmlAssertStopTagAndNext(xmlId);
    SetTrialLimits();
  }


  public _ListOfSingleActionResponse(int xmlId, PduInputStream pdu) {
    this.xmlId = xmlId;
    int count = Misc.decodeVarLengthUnsignedInteger(pdu);
    // A negative count from the decoder is rejected before any item is read.
    if (count < 0) {
      throw new XmlPduException("_ListOfSingleActionResponse: illegal count " + count.ToString());
    }
    System.Collections.Generic.List<CosemPduBase> items = new System.Collections.Generic.List<CosemPduBase>();

    for (int i = 0; i < count; i++) {
      items.Add(new _SingleActionResponse(XMLIDs.XML_SingleActionResponse, pdu));
    }
    elements = items.ToArray();
    SetTrialLimits();
  }


  public override void ToXml(XmlStringBuffer xml) {
	SaveToXml(xml, 0);
  }
}
}
#pragma warning restore 1591
