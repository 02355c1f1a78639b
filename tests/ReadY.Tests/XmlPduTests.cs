using System.IO;
using System.Text;
using DrariNix.XmlPdu;
using Xunit;

namespace ReadY.Tests
{
    public class XmlPduTests
    {
        [Fact]
        public void GetRequestRoundTrip()
        {
            byte[] pdu = { 0xC0, 0x01, 0xC1, 0x00, 0x08, 0x00, 0x00, 0x01, 0x00, 0x00, 0xFF, 0x02, 0x00 };
            StringBuilder xml = XmlPduInterface.PduToXml(new MemoryStream(pdu));
            Assert.Equal(pdu, XmlPduInterface.XmlToPdu(xml).ToArray());
        }
    }
}
