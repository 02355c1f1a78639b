/*
 * Base for list types whose subclasses fill the elements array. ToPdu writes the count and then
 * each element in order. SaveToXml writes the list as one XML element, with a hex Qty attribute,
 * around the elements.
 */
namespace DrariNix.XmlPdu.Infra
	{
	public abstract class SequenceOf : CosemPduBase {
		protected CosemPduBase[] elements;
		
		public CosemPduBase[]  Elements {
		    get {return elements;}
		}


		protected void SetTrialLimits() {
		}
		
		public override void ToPdu(PduOutputStream pdu)  {
			Misc.encodeVarLengthUnsignedInteger(pdu, elements.Length);
			for (int i=0; i<elements.Length; i++) {
			    elements[i].ToPdu(pdu);
			}
		}


		public void SaveToXml(XmlStringBuffer xml, int OfChoice) {
			CosemPduBase element;

			int len = elements.Length;
			xml.emitTagAttrLine(xmlId,
				    Auto.XMLIDs.XMLQty, 
					Misc.intToHex(len, true),
					0);
			xml.incIndent();
			for (int i=0; i<len; i++) {
				element = elements[i];
				// OfChoice 1 overwrites each stored element's xmlId with XMLIgnore, so choice
				// elements are written without their own wrapper, and the change persists after
				// the call.
				if (OfChoice == 1) element.xmlId =  Auto.XMLIDs.XMLIgnore;
				element.ToXml(xml);
			}
			xml.decIndent();
			xml.xmlCloseTagLn(xmlId);
		}

	}
	
}
