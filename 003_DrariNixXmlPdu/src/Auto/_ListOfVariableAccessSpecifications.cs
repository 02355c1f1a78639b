/*
 * Builds a sequence of variable access specifications from XML or PDU, stores it in the inherited
 * elements array and then calls SetTrialLimits; ToXml delegates to SaveToXml. In XML the count
 * comes from the Qty attribute; in the PDU it comes from a variable-length unsigned integer read
 * first.
 */
using System.Collections.Generic;
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto { 
	//
	//================================= _ListOfVariableAccessSpecifications =====================
	//
	public class _ListOfVariableAccessSpecifications : SequenceOf
	{
		public _ListOfVariableAccessSpecifications(int xmlId, XMLParser parser) {
			this.xmlId = xmlId;
			int size, i;
			int varSpecificationVar = XMLIDs.XMLIgnore;

			parser.XMLAssertStartTag(xmlId);
			size = parser.xmlGetAttributeIntValue(XMLIDs.XMLQty);
			List<CosemPduBase> items = new List<CosemPduBase>();
			i = 0;
			parser.next();
			// Stops at the first token that is not a start tag or once Qty items are read, so a
			// list whose stop tag comes early is accepted with fewer items.
			while ((parser.token == XMLParser.xtStartTag && i < size)) {
				items.Add(new _VariableAccessSpecification(varSpecificationVar, parser));
				i++;
			}
			elements = items.ToArray();
			parser.xmlAssertStopTagAndNext(xmlId);
			SetTrialLimits();
		}

		public _ListOfVariableAccessSpecifications(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			int n = Misc.decodeVarLengthUnsignedInteger(pdu);
			List<CosemPduBase> items = new List<CosemPduBase>();
			for (int i = 0; i < n; i++) {
				items.Add(new _VariableAccessSpecification(XMLIDs.XML_VariableAccessSpecification, pdu));
			}
			elements = items.ToArray();
			SetTrialLimits();
		}

		public override void ToXml(XmlStringBuffer xml) {
			SaveToXml(xml, 1);
		}
		
	}
}
