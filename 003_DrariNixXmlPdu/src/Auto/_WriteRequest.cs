/*
 * Carries a list of variable-access specifications followed by a list of data values, converting
 * both between XML and binary PDU form. Each list is read and written by its own type, so this
 * class only fixes their order: specifications first, then data, in every method.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto { 
    
	public class _WriteRequest : CosemPduBase {
		public _ListOfVariableAccessSpecifications ListOfVariableAccessSpecification;
		public _ListOfData ListOfData;

		public
		 _WriteRequest(int xmlId, XMLParser parser)  {
			this.xmlId = xmlId;
			parser.xmlAssertStartTagAndNext(xmlId);
			ListOfVariableAccessSpecification=new _ListOfVariableAccessSpecifications(XMLIDs.XMLListOfVariableAccessSpecification, parser);
			ListOfData=new _ListOfData(XMLIDs.XMLListOfData, parser);
			parser.xmlAssertStopTagAndNext(xmlId);
		}

		public
		override void ToPdu (PduOutputStream pdu)  {
			// Nothing is written between the two lists, so the PDU reader starts the data list
			// right where the first list's reader stops.
			ListOfVariableAccessSpecification.ToPdu(pdu);
			ListOfData.ToPdu(pdu);
		}

		public
		 _WriteRequest(int xmlId, PduInputStream pdu)  {
                this.xmlId = xmlId;
                ListOfVariableAccessSpecification=new _ListOfVariableAccessSpecifications(XMLIDs.XMLListOfVariableAccessSpecification, pdu);
			ListOfData=new _ListOfData(XMLIDs.XMLListOfData, pdu);
		}
		
		public
		override void ToXml (XmlStringBuffer xml)  {
			xml.xmlOpenTagLn(xmlId);
			xml.incIndent();
			ListOfVariableAccessSpecification.ToXml(xml);
			ListOfData.ToXml(xml);
			xml.decIndent();
			xml.xmlCloseTagLn(xmlId);
		}
	}
}
