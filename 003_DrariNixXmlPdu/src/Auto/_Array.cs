/*
 * Holds a list of _Data elements. From XML, a Qty attribute sizes the list; from a PDU, a
 * variable-length count comes before the elements. Encoding to PDU and the list wrapper in XML
 * come from SequenceOf.
 */
using DrariNix.XmlPdu.Infra;


namespace DrariNix.XmlPdu.Auto  {
public class _Array : SequenceOf {

	//direct from xml
	public _Array(int xmlId, XMLParser parser) {
		this.xmlId = xmlId;
		int size, i;
		int xmlIndex = XMLIDs.XMLIgnore;

		parser.XMLAssertStartTag(xmlId);
		size = parser.xmlGetAttributeIntValue(XMLIDs.XMLQty);

	    elements  = new CosemPduBase[size];
	    i = 0;
		
	    parser.next();
	    // Reading stops after Qty elements or when no further child start tag follows.
	    while (parser.token == XMLParser.xtStartTag && i<elements.Length) {
          elements[i++] = new _Data(xmlIndex, parser);
		}

		parser.xmlAssertStopTagAndNext(xmlId);		
		SetTrialLimits();
	}

	
	public _Array(int xmlId, PduInputStream pdu) {
		this.xmlId = xmlId;
		 int size = Misc.decodeVarLengthUnsignedInteger(pdu);
         elements  = new CosemPduBase[size];
         for (int i=0; i<size; ++i) {
         	elements[i] = new _Data(XMLIDs.XML_Data, pdu);
         }
		 SetTrialLimits();		
	}


	public override void ToXml(XmlStringBuffer xml) {
		// Passing 1 makes SaveToXml set each element's id to XMLIgnore before writing it.
		SaveToXml(xml, 1);
	}


}
}
