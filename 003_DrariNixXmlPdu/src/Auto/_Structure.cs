/*
 * Builds a structure as a sequence of _Data items in the inherited elements array. From XML the
 * count comes from the Qty attribute; from a PDU a variable-length count is read first. XML
 * parsing stops early at any token that is not a start tag, and both paths finish with
 * SetTrialLimits.
 */
using System.Collections.Generic;
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Auto {
	public class _Structure : SequenceOf
	{
		public _Structure(int xmlId, XMLParser parser) {
			this.xmlId = xmlId;
			int size, i;
			int dataVar = XMLIDs.XMLIgnore;
			
			parser.XMLAssertStartTag(xmlId);
			size = parser.xmlGetAttributeIntValue(XMLIDs.XMLQty);
			List<CosemPduBase> items = new List<CosemPduBase>();
			i = 0;
			parser.next();
			while (((parser.token == XMLParser.xtStartTag && i < size))) {
				items.Add(new _Data(dataVar, parser));
				i++;
			}
			elements = items.ToArray();
			parser.xmlAssertStopTagAndNext(xmlId);
			SetTrialLimits();
		}

		public _Structure(int xmlId, PduInputStream pdu) {
			this.xmlId = xmlId;
			int n = Misc.decodeVarLengthUnsignedInteger(pdu);
			List<CosemPduBase> items = new List<CosemPduBase>();
			for (int i = 0; i < n; i++) {
				items.Add(new _Data(XMLIDs.XML_Data, pdu));
			}
			elements = items.ToArray();
			SetTrialLimits();			
		}
		
		public override void ToXml(XmlStringBuffer xml) {
			SaveToXml(xml, 1);
		}
	}
}
