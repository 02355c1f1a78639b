/*
 * Converts a bit string between a run of '0' and '1' characters in an XML Value attribute and a
 * PDU form. The PDU form is a variable-length bit count followed by the bits packed most
 * significant first. The encoder flushes each full byte when the next bit arrives and pads the
 * last byte with zero bits. The decoder takes from the final byte only as many bits as the count
 * requires.
 */
using System.Text;

using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu.Infra
{
/*
<xxxx Value="........">
</xxxx>
*/

  public class BitStr : CosemPduBase
  {
    public string Value;

    public BitStr (int xmlId, XMLParser parser)
    {
      this.xmlId = xmlId;

      Value = parser.xmlGetAttributeValue(Auto.XMLIDs.XMLValue).ToString();

      parser.next();
    }

    public override void ToPdu (PduOutputStream pdu)
    {
      int i;
      int dataSize = Value.Length;
      int bitCount = 0;
      int b = 0;

      // The prefix is the number of bits, one per character, not the number of bytes.
      Misc.encodeVarLengthUnsignedInteger(pdu, dataSize);

      for (i=0; i < dataSize; i++) 
      {
        if (Value[i] == '0' || Value[i] == '1') 
        {
          // A full byte is written only when another bit arrives. For example, "1010000011" gives
          // count 10 followed by the bytes 0xA0 and 0xC0.
          if (bitCount == 8) 
          {
            pdu.WriteByte((byte)b);
            bitCount = 0;
            b = 0;
          }
          // Sets the bit at position bitCount counted from the top, so the first character of each
          // group lands in 0x80.
          if (Value[i] == '1') b |= (0x80>>bitCount);
          bitCount++;
        } 
        else 
        {
          // Any character other than '0' or '1', including a space, throws; bytes written before
          // it remain in the stream.
          throw new XmlPduException(
            "BERBitStr: illegal character - " + Value.Substring(i,1));
        }
      }
      // Also writes the last full byte when the bit count is a multiple of 8, because the loop
      // flushes only before adding a bit.
      if (bitCount > 0) 
      {
        // tail remains
        pdu.WriteByte((byte)b);
      }
    }

    public BitStr (int xmlId, PduInputStream pdu)
    {
      this.xmlId = xmlId;

      int byteSize;
      int unusedBits;
      int usedBits;
      int b;
      int mask;

      int bitSize = Misc.decodeVarLengthUnsignedInteger(pdu);
      StringBuilder bitStr = new StringBuilder();

      // Rounds up to whole bytes and counts the padding bits in the last byte. For example, 10
      // bits give byteSize 2 and unusedBits 6, while 16 bits give 2 and 0.
      byteSize = (bitSize+7)/8;
      unusedBits = (8-(bitSize%8))%8;

      // A count that needs more bytes than remain throws before any bit is read.
      if (byteSize > pdu.RemainingBytes())
      {
        throw new XmlPduException("BERBitStr: illegal bit count " + bitSize.ToString());
      }

      while (byteSize > 0) 
      {
        b = pdu.ReadByte();
        byteSize--;
        // Only the final byte is trimmed to its used bits, which are taken from the top down.
        if (byteSize == 0) 
        {
          usedBits = 8-unusedBits;
        } 
        else 
        {
          usedBits = 8; // eight-bit
        }
        for(mask=0x80; usedBits>0; mask>>=1, usedBits--)
        {
          if ((b&mask)!=0) 
          {
            bitStr.Append('1');
          } 
          else 
          {
            bitStr.Append('0');
          }
        }
      }

      Value = bitStr.ToString();
    }
    
    public override void ToXml(XmlStringBuffer xml)
    {
      xml.emitTagAttrLine(
         xmlId, Auto.XMLIDs.XMLValue, new StringBuilder(Value), 1);
    }
  }
}
