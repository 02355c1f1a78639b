/*
 * Reads a list of method descriptors from XML, sized by the Qty attribute, or from a PDU, sized by
 * a leading variable-length count. SequenceOf handles encoding and the XML wrapper.
 */
using DrariNix.XmlPdu.Infra;


namespace DrariNix.XmlPdu.Auto  {
public class _ListOfMethodDescriptor : SequenceOf {

	//direct from xml
	public _ListOfMethodDescriptor(int xmlId, XMLParser parser) {
		this.xmlId = xmlId;
		int size, i;
		int xmlIndex = XMLIDs.XMLMethodDescriptor;

		parser.XMLAssertStartTag(xmlId);
		size = parser.xmlGetAttributeIntValue(XMLIDs.XMLQty);

	    elements  = new CosemPduBase[size];
	    i = 0;
		
	    parser.next();
	    // Parsing stops after Qty descriptors or at the first token that is not a start tag.
	    while (parser.token == XMLParser.xtStartTag && i<elements.Length) {
          elements[i++] = new _MethodDescriptor(xmlIndex, parser);
		}

		parser.xmlAssertStopTagAndNext(xmlId);		
		SetTrialLimits();
	}

	
	public _ListOfMethodDescriptor(int xmlId, PduInputStream pdu) {
		this.xmlId = xmlId;
		 int size = Misc.decodeVarLengthUnsignedInteger(pdu);
         elements  = new CosemPduBase[size];
         for (int i=0; i<size; ++i) {
         	elements[i] = new _MethodDescriptor(XMLIDs.XMLMethodDescriptor, pdu);
         }
		 SetTrialLimits();		
	}


	public override void ToXml(XmlStringBuffer xml) {
		// Passing 0 leaves each descriptor's own element id in place, so every descriptor is
		// written inside its own tag.
		SaveToXml(xml, 0);
	}


}
}
