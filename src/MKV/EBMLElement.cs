/*
 * Holds one EBML element as an ID plus raw payload, and serializes it as the ID bytes, then a size
 * field, then the payload. The FixedSize flag chooses which of the two datasize encodings is used
 * for the size field.
 */
using System.Text;
using WELRIREX.Crew.MKV.Utilities;

namespace WELRIREX.Crew.MKV
{
    public class EBMLElement
    {
        public ID ID { get; set; }
        public byte[] Data { get; set; }
        public bool FixedSize { get; set; }

        public EBMLElement(ID id, byte[] data) : this(id, data, false) { }

        public EBMLElement(ID id, byte[] data, bool fixedSize)
        {
            this.ID = id;
            this.Data = data;
            this.FixedSize = fixedSize;
        }

        public byte[] GetBytes()
        {
            byte[] data = Functions.GetBytesForID(this.ID);
            // MKV.Write later overwrites the Segment's size bytes at fixed offsets, so that
            // element uses the GetUInt64 form. The GetBytes form is used otherwise.
            if (this.FixedSize)
                data = Utils.CombineBytes(data, (new datasize((ulong)this.Data.LongLength)).GetUInt64());
            else
                data = Utils.CombineBytes(data, (new datasize((ulong)this.Data.LongLength)).GetBytes());
            data = Utils.CombineBytes(data, this.Data);
            return data;
        }
    }
}
