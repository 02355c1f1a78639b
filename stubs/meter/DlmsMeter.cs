// Placeholder for the DLMS/COSEM-over-HDLC side of the meter stand-in, so the stand-in builds until the hdlc
// branch's DlmsMeter.cs replaces this file.
using System.IO;

namespace MeterStandIn
{
    public static class DlmsMeter
    {
        public static void Serve(Stream s, MeterState state, int first) { }
    }
}
