/*
 * Holds a list of data-access results. From XML, the Qty attribute gives the element count; from a
 * PDU, a variable-length count prefix gives it. Both constructors fill the inherited elements
 * array and then call SetTrialLimits, and ToXml passes the writing to the inherited SaveToXml.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto 
{
 // Generated from: LIST OF DataAccessResult

  public class _ListOfDataAccessResult : SequenceOf
  {
    public _ListOfDataAccessResult (int xmlId, XMLParser parser)
    {
      this.xmlId = xmlId;
      int i, size;
      int expectedElementXmlTag = XMLIDs.XML_DataAccessResult;

      parser.XMLAssertStartTag(xmlId);

      size = parser.xmlGetAttributeIntValue(XMLIDs.XMLQty);
 
      elements = new CosemPduBase[size];

      i = 0;

      parser.next();
      // Reads while the parser's token is 1 and slots remain. With fewer children than Qty, the
      // tail of elements stays null; any child beyond Qty meets the stop-tag check.
      while (parser.token == 1 && i < elements.Length) 
      {
        elements[i++] = new _DataAccessResult(expectedElementXmlTag, parser);
      }

      parser.xmlAssertStopTagAndNext(xmlId);

      SetTrialLimits();
    }

    public _ListOfDataAccessResult (int xmlId, PduInputStream pdu) 
    {
      this.xmlId = xmlId;
      int i;
      int size = Misc.decodeVarLengthUnsignedInteger(pdu);
      // A count larger than the bytes left is rejected before the array is allocated. For example,
      // a count of 50 with 10 bytes remaining throws.
      if (size < 0 || size > pdu.RemainingBytes())
      {
        throw new XmlPduException("_ListOfDataAccessResult: illegal element count " + size.ToString());
      }
 
      elements = new CosemPduBase[size];

      for (i = 0; i < size; i++) 
      {
        elements[i] = new _DataAccessResult(XMLIDs.XML_DataAccessResult, pdu);
      }

      SetTrialLimits();
    }
    
    public override void ToXml(XmlStringBuffer xml)
    {
      SaveToXml(xml, 0);
    }
  }
}
