/*
 * Tokenises XML text held in a StringBuilder into start tags, stop tags and end of buffer. It
 * keeps the current token, its tag name and at most one attribute name and value for the generated
 * classes to query. The constructor appends a zero character, which every scanning loop relies on
 * to stop, and reads the first token at once. Callers then check the current token with the assert
 * methods and call next to advance; next skips comments, and a tag closed with a slash still
 * counts as a start tag.
 */
using System;
using System.Text;
using DrariNix.XmlPdu.Auto;

namespace DrariNix.XmlPdu.Infra {
	// XML Parser Class
	public class XMLParser {
 	//**************************************************************
 	//                       private tokens
 	//**************************************************************
		private const Char SPACE = ' ';
		private const Char TAB = '\t';
		private const Char CR = '\r';
		private const Char LF = '\n';
		private const Char SLASH = '/';
		
  	//**************************************************************
 	//                       public tokens
 	//**************************************************************
		public const int xtUnknown = 0;
		public const int xtStartTag = 1;
		public const int xtStopTag = 2;
		public const int xtEndOfBuffer = 3;
		public const int xtComment = 4;
		
		/// <summary>
		/// The caller's StringBuilder is used directly, so appending the terminator also changes
		/// the caller's text.
		/// </summary>
		StringBuilder buffer;   // Warning - the buffer ends with a terminating zero (0)!
		int nextIdx;
		int lineNr;
		int tokenIdx;
		bool fullElement;
		StringBuilder tagIdentifier;
		StringBuilder attributeIdentifier;
		StringBuilder attributeValue;
		/// <summary>
		/// Only one attribute is remembered per tag. proceed reads a single name and value, so a
		/// tag with a second attribute never becomes a start token.
		/// </summary>
		int attributeId;
		
		public int token;
		
	//***************************************************************	
	//      internal functions
	//***************************************************************	
		
		public XMLParser(StringBuilder buffer) {
			this.buffer = buffer;
			buffer.Append("\0");	// Terminate
			nextIdx = 0;
			lineNr = 0;
			tagIdentifier = new StringBuilder();
			attributeIdentifier = new StringBuilder();
			attributeValue = new StringBuilder();
			next();	// 1. token in  buffer - assume there is one...
		}
		
		void identifier(StringBuilder s) {
			tokenIdx = nextIdx;
			s.Length = 0;
			// all legal tag characters
			while (inTagCharacters(buffer[nextIdx])) {
				s.Append(buffer[nextIdx++]);
			}
		}
	
	
	   bool inTagCharacters(char c) {
	   	return ((c >= 'A') && (c <='Z')) ||
			    	((c >= 'a') && (c <='z')) ||
				   	((c >= '0') && (c <='9')) ||
				   	(c == '_');
	   }
		
		public bool isStartTag(int xmlId) {
			return (token == xtStartTag) && (keyword(tagIdentifier) == xmlId);
		}
		
		int keyword(StringBuilder s) {
			return XMLIDs.xmlIdToInt(s.ToString());
		}
		
		
		public void next() {
			// loop goes away if comment found...
			do {
				char c = buffer[nextIdx];
				// handle leading whitespaces
				while ((c == SPACE) ||(c == TAB) ||(c == CR) ||(c == LF)) {
					if (c == LF) lineNr++;
					nextIdx++;
					c = buffer[nextIdx];
				}
				if (c ==  '<') {
					tokenIdx = nextIdx;
					nextIdx++;
					proceed();
				}
				else if (c == 0) {
					token = xtEndOfBuffer;
				}
				else token = xtUnknown;
			}  while (token == xtComment);  // while Comment found - proceed to next if 
		}
	
		void proceed() {
			token = xtUnknown;
			fullElement = false;
			attributeId = 0;	// no attribute until one is read
			// An unterminated comment stops at the zero terminator instead of running past the end
			// of the buffer.
			if ((buffer[nextIdx] == '!') && (buffer[nextIdx + 1] == '-') && (buffer[nextIdx + 2] == '-')) {	// comment - skipped up to its "-->"
				nextIdx += 3;
				while ((buffer[nextIdx] != 0) && !((buffer[nextIdx] == '-') && (buffer[nextIdx + 1] == '-') && (buffer[nextIdx + 2] == '>')))
					nextIdx++;
				if (buffer[nextIdx] != 0) nextIdx += 3;
				token = xtComment;
				return;
			}
			
			while (true) {
				bool startTag;
				if (buffer[nextIdx] == '/') {
					startTag = false;
					nextIdx++;
				}
				else startTag = true;
				if (inTagCharacters(buffer[nextIdx])) {
					identifier(tagIdentifier);
					whiteSpace();
					// A bare tag such as <Data> ends here with no attribute, and attributeId stays
					// 0.
					if (buffer[nextIdx] == '>') { // token end
						token = startTag ? xtStartTag : xtStopTag;
						nextIdx ++;
						return;
					}
					if (inTagCharacters(buffer[nextIdx])) {  // AssignmentIdentifier
						identifier(attributeIdentifier);
						attributeId = keyword(attributeIdentifier);
						whiteSpace();
						// A missing '=' or an unquoted value returns with the token still
						// xtUnknown, which the assert methods then reject.
						if (buffer[nextIdx] != '=') {
							return;
						}
						nextIdx++;
						whiteSpace();
						char quote = buffer[nextIdx];
						if ((quote != '\'')&&(quote != '"')) {
							return;
						}
						value(quote);
						whiteSpace();
					}
					// A self-closing form such as <Access Value="Other"/> only sets fullElement.
					// The token is still a start tag, so the generated classes advance past it
					// with next instead of asserting a stop tag.
					if (buffer[nextIdx] == '/') {
						nextIdx++;   // full element token - no more value assignments to follow
						fullElement = true;
					}
					if (buffer[nextIdx] != '>') {
						return;
					}
					nextIdx++;
					token = startTag ? xtStartTag : xtStopTag;
				}
				else return;
			}
		}
		
		public int tag() {
			return keyword(tagIdentifier);
		}
		
		/// <summary>
		/// Collects characters after the opening quote until the same quote character or the
		/// terminator, so an apostrophe inside a double-quoted value is kept.
		/// </summary>
		void value(char Quote) {
			tokenIdx = nextIdx;
			attributeValue.Length = 0;
			nextIdx++;
			char c = buffer[nextIdx];
			while ((c != Quote) && (c != 0)) {
				attributeValue.Append(c);
				nextIdx++;
				c = buffer[nextIdx];
				
			}
			nextIdx++;
		}
		
		void whiteSpace() {
			char c = buffer[nextIdx];
	      while((c == SPACE) || (c == TAB) || (c == CR) || (c == LF)) {
         	if (c == LF) lineNr++;
				nextIdx++;
				c = buffer[nextIdx];   
			}
		}
		
	//***************************************************************	
	//      functions called from the generated C# code
	//***************************************************************	
		
		public void XMLAssertStartTag(int xmlId) {
			if ((token == xtStartTag) && (keyword(tagIdentifier) == xmlId)) {
				return;
			}
         throw new XmlPduException("Start tag: " + XMLIDs.xmlIdToStr(xmlId) + " expected");
		}
		
		public void xmlAssertStartTagAndNext(int xmlId) {
			XMLAssertStartTag(xmlId);
			next();
		}
		
		public void xmlAssertStopTagAndNext(int xmlId) {
			if ((token == xtStopTag) && (keyword(tagIdentifier) == xmlId)) {
				next();
			}
			else {
	         throw new XmlPduException("Stop tag: " + XMLIDs.xmlIdToStr(xmlId) + " expected");
			}
		}


		public int xmlGetAttributeIntValue(int attribute) {
			return Misc.hexToInt(xmlGetAttributeValue(attribute));
		}
		
		/// <summary>
		/// The attribute is returned only while the current token is a start tag whose single
		/// attribute has this id; otherwise it throws, naming the expected attribute. The returned
		/// StringBuilder is the parser's own and is overwritten by the next tag.
		/// </summary>
		public StringBuilder xmlGetAttributeValue(int attribute) {
			if ((token == xtStartTag) && (attributeId == attribute))  {
				return attributeValue;
			}
			throw new XmlPduException("\"" + XMLIDs.xmlIdToStr(attribute) + "\" expected");
		}

		public static void illegalAttributeValue(StringBuilder s) {
			throw new XmlPduException("Illegal attribute value " + s);
		}
		
		public static void unexpectedKeyword(int k) {
			throw new XmlPduException("Unexpected keyword " + XMLIDs.xmlIdToStr(k));
		}
		
	}
}
