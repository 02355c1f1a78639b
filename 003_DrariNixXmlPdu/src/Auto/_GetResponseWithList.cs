/*
 * Converts a get response carrying a list of results between XML and PDU form. It holds an invoke
 * id and priority followed by a list of get-data results. Both constructors read these two
 * members, and ToPdu and ToXml write them, in that order with no presence byte between them. The
 * XML form wraps them in an opening and closing tag and indents the contents one level.
 */
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto { 
	//
	//================================== _GetResponseWithList ====
	// 
	public class _GetResponseWithList : CosemPduBase
	{
	//
	//---------- members
	//
		public _InvokeIdAndPriority InvokeIdAndPriority;
		public _ListOfGetDataResult Result;

	//
	//---------------------- 
	//
		public _GetResponseWithList(int xmlId, XMLParser parser) {
			this.xmlId = xmlId;

			// Start tag //
			parser.xmlAssertStartTagAndNext(xmlId);
			
			// members //
			InvokeIdAndPriority = new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority, parser);
			Result = new _ListOfGetDataResult(XMLIDs.XMLResult, parser);
						
			// Stop tag //
			parser.xmlAssertStopTagAndNext(xmlId);										
		}
	//
	//-------------------------- ToPdu
	//
	    public override void ToPdu(PduOutputStream pdu) {
	    	InvokeIdAndPriority.ToPdu(pdu);
	    	Result.ToPdu(pdu);
	    }
	//
	//-------------------------- constructor Pdu
	// 
		public _GetResponseWithList(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			
			InvokeIdAndPriority = new _InvokeIdAndPriority(XMLIDs.XMLInvokeIdAndPriority, pdu);
			Result = new _ListOfGetDataResult(XMLIDs.XMLResult, pdu);
		}
	//
	//------------------------ ToXml
	//
		public override void ToXml(XmlStringBuffer xml) {
			xml.xmlOpenTagLn(xmlId);
			xml.incIndent();
			InvokeIdAndPriority.ToXml(xml);
			Result.ToXml(xml);
			xml.decIndent();
			xml.xmlCloseTagLn(xmlId); 
		}
		
	}
}
