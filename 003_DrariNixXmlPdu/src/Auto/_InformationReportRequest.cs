/*
 * Converts an information report request between XML and PDU form. It holds an optional current
 * time as an octet string, then a list of variable access specifications, then a list of data.
 * Each constructor reads these three parts in that order, and both writers emit them in the same
 * order. In XML the current time is present only when its start tag comes first; in the PDU a
 * presence byte announces it.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto {
	
	//
	//============================== _InformationReportRequest ========
	// 28.6.3	
	public class _InformationReportRequest : CosemPduBase
	{
	//
	//------------------
	// members
	//
		public _OctetString CurrentTime;  // optional
		public _ListOfVariableAccessSpecifications ListOfVariableAccessSpecification;
		public _ListOfData ListOfData;
	//
	//----------------------- XML constructor
	//      
	// <InformationReportRequest> <CurrentTime optional+ > ... </InformationReportRequest> 
		public _InformationReportRequest(int xmlId, XMLParser parser) {
			this.xmlId = xmlId;
			// Start tag //
			parser.xmlAssertStartTagAndNext(xmlId);
			
			// members //
	      if (parser.isStartTag(XMLIDs.XMLCurrentTime)){
				CurrentTime = new _OctetString(XMLIDs.XMLCurrentTime, parser);
			}
			ListOfVariableAccessSpecification = new _ListOfVariableAccessSpecifications(XMLIDs.XMLListOfVariableAccessSpecification, parser);
			ListOfData = new _ListOfData(XMLIDs.XMLListOfData, parser);
						
			// Stop tag //
			parser.xmlAssertStopTagAndNext(xmlId);										
		}

		//
		//----------------------- ToPdu
		//
      public override void ToPdu(PduOutputStream pdu) {
      	if (CurrentTime != null) {
      		// Writes the presence byte 0x01 followed by the octet string, or a lone 0 when no time
      		// is set. The PDU constructor reads any nonzero byte as present.
      		pdu.WriteByte(0x01);
				CurrentTime.ToPdu(pdu);
					
			} else pdu.WriteByte(0);
			ListOfVariableAccessSpecification.ToPdu(pdu);
			ListOfData.ToPdu(pdu);
      }
		//
		//---------------------- Pdu constructor
		//
		public _InformationReportRequest(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;

         if (pdu.ReadByte() != 0) {
				CurrentTime = new _OctetString(XMLIDs.XMLCurrentTime, pdu);
			}
			ListOfVariableAccessSpecification = new _ListOfVariableAccessSpecifications(XMLIDs.XMLListOfVariableAccessSpecification, pdu);
			ListOfData = new _ListOfData(XMLIDs.XMLListOfData, pdu);
		}
		//
		//----------------------- ToXml
		//
		public override void ToXml(XmlStringBuffer xml) {
			xml.xmlOpenTagLn(xmlId);
			xml.incIndent();
			// An absent time writes nothing to the XML, so parsing that XML back leaves
			// CurrentTime null.
			if (CurrentTime != null) {
				CurrentTime.ToXml(xml);
			}
			ListOfVariableAccessSpecification.ToXml(xml);
			ListOfData.ToXml(xml);
		  	xml.decIndent();
			xml.xmlCloseTagLn(xmlId);
		}
	}
}
