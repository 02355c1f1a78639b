/*
 * Provides the two conversion entry points. XML text is parsed into a COSEM PDU object tree and
 * serialized to bytes, and a byte stream is decoded into the same kind of tree and rendered as
 * XML. In both directions, the top-level object is built with XMLIgnore as its element id.
 */
using System.IO;
using System.Text;

using DrariNix.XmlPdu;
using DrariNix.XmlPdu.Auto;
using DrariNix.XmlPdu.Infra;

namespace DrariNix.XmlPdu
{
  public class XmlPduInterface
  {
    public static MemoryStream XmlToPdu(System.Text.StringBuilder xml)
    {
      XMLParser parser = new XMLParser(xml);
      _COSEMpdu cosemPdu = new _COSEMpdu(XMLIDs.XMLIgnore, parser);

      PduOutputStream pduStream = new PduOutputStream();
      cosemPdu.ToPdu(pduStream);

      return pduStream;
    }

    public static StringBuilder PduToXml(System.IO.MemoryStream pdu)
    {
      // ToArray copies the whole stream regardless of its current position, so the caller does not
      // need to rewind it.
      PduInputStream pduStream = new PduInputStream(pdu.ToArray());
      _COSEMpdu cosemPdu = new _COSEMpdu(XMLIDs.XMLIgnore, pduStream);

      XmlStringBuffer xmlBuffer = new XmlStringBuffer();

      cosemPdu.ToXml(xmlBuffer);

      return xmlBuffer.buffer;
    }
  }
}
