/*
 * Builds indented XML text in a StringBuilder, one element per line with CRLF endings. The
 * lineEmpty flag tracks whether the next emit starts a new line, so the indentation of two spaces
 * per level is added only at line starts. Callers pair incIndent with decIndent around child
 * elements.
 */
using System;
using System.Text;

namespace DrariNix.XmlPdu.Infra
{
	public class XmlStringBuffer	
	{
		
		public StringBuilder buffer;
		private int indent;
		private bool lineEmpty;
		
		
		public XmlStringBuffer()
		: base()	
		{
			
			buffer = new StringBuilder();
			indent = 0;
			lineEmpty = true;
		}

		public void incIndent() {
			indent += 1;
		}
		
		public void decIndent() {
			indent -= 1;
		}
		
		public void xmlOpenTagLn(StringBuilder s) {
		}
		
		public void emit(String s) {
			if (lineEmpty) {
				for (int i = 1; i <= indent; ++i) {
					buffer.Append("  ");
				}
			}
			buffer.Append(s);
			lineEmpty = false;
		}
		
		public void xmlOpenTagLn(int xmlId) {
			emitLn("<" + Auto.XMLIDs.xmlIdToStr(xmlId) + ">");
		}
		
		public void xmlCloseTagLn(StringBuilder s) {
		}
		
		public void xmlCloseTagLn(int xmlId) {
			emitLn("</" + Auto.XMLIDs.xmlIdToStr(xmlId) + ">");
		}
		
		public void emitTagAttrLine(int xmlId1, int xmlId2, StringBuilder s, int fullElement) {
			StringBuilder r = new StringBuilder();
			r.Append("<" + Auto.XMLIDs.xmlIdToStr(xmlId1) + " " + Auto.XMLIDs.xmlIdToStr(xmlId2));
			if (fullElement == 1) {
				// With fullElement set to 1 the element closes itself, as in <Name Attr="0A" />;
				// any other value leaves it open for children.
				r.Append("=\"" + s + "\" />");
			} else {
				r.Append("=\"" + s + "\" >");
			}
			emitLn(r.ToString());
		}
		
		public void emitTagAttrLine(int xmlId1, int xmlId2, StringBuilder s) {
			emitTagAttrLine(xmlId1, xmlId2, s, 1);
		}
		
		public void emitLn(String s) {
			emit(s + "\r\n");
			lineEmpty = true;
		}
	}
}
