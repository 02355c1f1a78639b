/*
 * Checks the XML-PDU converter in both directions on small PDUs written as hex. RoundTrip turns
 * bytes into XML, looks for one element in it and converts that XML back, expecting the exact
 * input bytes. XmlToPdu checks that spaced hex values and XML comments are accepted, and
 * FloatValues parses single values directly. BadXml and BadPdu check that malformed input of
 * either kind raises XmlPduException, and for PDUs that its message names the fault.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using DrariNix.XmlPdu;
using DrariNix.XmlPdu.Auto;
using DrariNix.XmlPdu.Infra;
using Xunit;

namespace ReadY.Tests
{
    public class XmlPduTests
    {
        static byte[] Hex(string s)
        {
            // Expects two-digit hex bytes separated by single spaces; a double space gives an
            // empty part and Convert.ToByte throws.
            return s.Split(' ').Select(b => Convert.ToByte(b, 16)).ToArray();
        }

        // bytes -> XML (holding the given element) -> the same bytes
        [Theory]
        [InlineData("C0 01 C1 00 08 00 00 01 00 00 FF 02 00", "<InstanceId Value=\"0000010000FF\" />")]      // GET request
        [InlineData("C4 01 C1 00 09 06 00 00 01 00 00 FF", "<OctetString Value=\"0000010000FF\" />")]        // GET response
        // AARQ with a password (LLS) and AARE; the conformance bits come out as ConformanceBit elements
        [InlineData("60 36 A1 09 06 07 60 85 74 05 08 01 01 8A 02 07 80 8B 07 60 85 74 05 08 02 01 AC 0A 80 08 31 32 33 34 35 36 37 38 BE 10 04 0E 01 00 00 00 06 5F 1F 04 00 00 18 1D FF FF",
                    "<CallingAuthenticationValue Value=\"3132333435363738\" />")]
        [InlineData("61 29 A1 09 06 07 60 85 74 05 08 01 01 A2 03 02 01 00 A3 05 A1 03 02 01 00 BE 10 04 0E 08 00 06 5F 1F 04 00 00 10 1D 00 EF 00 07",
                    "<ConformanceBit Name=\"Get\" />")]
        [InlineData("18 01 0C 07 E4 01 01 03 0C 00 00 FF 80 00 00 01 02 FA 00 01 11 05", "<CurrentTime Value=\"07E40101030C0000FF800000\" />")]
        [InlineData("C7 04 C1 00 00 00 01", "<BlockNumber Value=\"00000001\" />")]                              // ActionResponseForNextPBlock
        [InlineData("60 20 A1 09 06 07 60 85 74 05 08 01 01 8A 01 00 BE 10 04 0E 01 00 00 00 06 5F 1F 04 00 00 00 10 FF FF",
                    "<SenderACSERequirements Value=\"\" />")]                                                 // an empty bit string: no unused bits
        public void RoundTrip(string hex, string element)
        {
            byte[] pdu = Hex(hex);
            // The StringBuilder PduToXml returns is fed back to XmlToPdu unchanged.
            StringBuilder xml = XmlPduInterface.PduToXml(new MemoryStream(pdu));
            Assert.Contains(element, xml.ToString());
            // Byte-for-byte equality, so any field the XML drops or encodes differently fails here
            // even when the element was found.
            Assert.Equal(pdu, XmlPduInterface.XmlToPdu(xml).ToArray());
        }

        [Theory]
        [InlineData("<InstanceId Value=\"01 00 01 08 00 FF\" />")]                                   // spaced hex value
        [InlineData("<!-- clock --><InstanceId Value=\"0100010800FF\" /><!-- <AttributeId Value=\"03\" /> -->")]  // comments
        public void XmlToPdu(string instanceId)
        {
            // Only the instance id part changes between cases; both spellings must give the same
            // bytes.
            StringBuilder xml = new StringBuilder("<!-- GET --><GetRequest><GetRequestNormal><InvokeIdAndPriority Value=\"C1\" />"
                + "<AttributeDescriptor><ClassId Value=\"0001\" />" + instanceId + "<AttributeId Value=\"02\" />"
                + "</AttributeDescriptor></GetRequestNormal></GetRequest>");
            Assert.Equal(Hex("C0 01 C1 00 01 01 00 01 08 00 FF 02 00"), XmlPduInterface.XmlToPdu(xml).ToArray());
        }

        // Float32 and Float64 are big-endian on the wire, as the other values
        [Fact]
        public void FloatValues()
        {
            // 3F800000 and 3FF0000000000000 are the IEEE 754 single and double encodings of 1.0,
            // read most significant byte first.
            Assert.Equal(1f, new _Float32(208, new XMLParser(new StringBuilder("<Float32 Value=\"3F800000\" />"))).Value);
            Assert.Equal(1d, new _Float64(209, new XMLParser(new StringBuilder("<Float64 Value=\"3FF0000000000000\" />"))).Value);
        }

        [Theory]
        [InlineData("<Unknown Value=\"01\" />")]                                                // unknown tag
        [InlineData("<GetRequest><GetRequestNormal><InvokeIdAndPriority Value=\"C1\" />")]     // XML cut short
        [InlineData("<GetRequest><GetRequestNormal Value=\"01\"</GetRequest>")]                // malformed tag
        [InlineData("<GetResponse><GetResponsenormal><InvokeIdAndPriority Value=\"C1\" /><Result><Data><Unsigned /></Data></Result></GetResponsenormal></GetResponse>")]  // no value
        public void BadXml(string xml)
        {
            // The exception type must be XmlPduException itself; any other exception fails the
            // case.
            Assert.Throws<XmlPduException>(() => XmlPduInterface.XmlToPdu(new StringBuilder(xml)));
        }

        [Theory]
        [InlineData("60 0B A1 09 06 07 60 85 74 05 08 01 01 8B 07 60 85 74 05 08 02 06", "Object identifier illegal value 6")]  // mechanism 6
        [InlineData("C7 04 C1 00 00 00", "unexpected end of PDU")]                     // a block number cut short
        [InlineData("60 36 A1 09 06 07 61 85", "Illegal value 97 ")]                   // the byte read is named
        public void BadPdu(string hex, string message)
        {
            // Only a fragment of the message is matched; 0x61 in the third case is 97 in decimal,
            // the value the message names.
            Assert.Contains(message, Assert.Throws<XmlPduException>(() => XmlPduInterface.PduToXml(new MemoryStream(Hex(hex)))).Message);
        }
    }
}
