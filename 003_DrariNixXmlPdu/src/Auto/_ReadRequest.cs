/*
 * A sequence of variable-access specifications built either from XML, where the Qty attribute
 * sizes the array, or from a PDU, where a variable-length count comes first. Both paths end with
 * SetTrialLimits, and XML output goes through the base SaveToXml.
 */
using System.Collections.Generic;
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto { 
    
	public class _ReadRequest : SequenceOf {

		public
		 _ReadRequest(int xmlId, XMLParser parser)  {
			this.xmlId = xmlId;
			int sqNum, sqIndex, TagVariableAccessSpecification=XMLIDs.XMLIgnore;
			parser.XMLAssertStartTag(xmlId);
			sqNum=parser.xmlGetAttributeIntValue(XMLIDs.XMLQty);
			elements=new CosemPduBase[sqNum];
			sqIndex=0;  parser.next();
			// Stops at the first token that is not a start tag or once Qty elements are read,
			// whichever comes first.
			while (parser.token==XMLParser.xtStartTag && sqIndex < elements.Length)
				elements[sqIndex++]=new _VariableAccessSpecification(TagVariableAccessSpecification, parser); 
			parser.xmlAssertStopTagAndNext(xmlId);
			SetTrialLimits();
		}

		public
		 _ReadRequest(int xmlId, PduInputStream pdu)  {
			this.xmlId = xmlId;
			int cnt = Misc.decodeVarLengthUnsignedInteger(pdu);
			var items=new List<CosemPduBase>();
			for (int i=0; i < cnt; i++)
				items.Add(new _VariableAccessSpecification(XMLIDs.XML_VariableAccessSpecification, pdu)); 
			elements=items.ToArray();
			SetTrialLimits();
		}
		
		public
		override void ToXml (XmlStringBuffer xml) {
			SaveToXml (xml, 1);
		}
	}
}
