/*
 * A MemoryStream with a one-byte Read and setValueAt, which overwrites one earlier byte and then
 * restores Position.
 */
using System.IO;

namespace DrariNix.XmlPdu.Infra
{
    public class PduOutputStream : MemoryStream
    {
        public int Read()
        {
            return ReadByte();
        }

        public void setValueAt(int index, int value)
        {
            var savi = Position;
            Position = index;
            WriteByte((byte) value);
            Position = savi;
        }
    }
}
