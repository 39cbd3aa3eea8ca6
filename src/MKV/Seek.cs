/*
 * Represents one SeekHead entry that points to another element by its ID and position. It
 * serializes as a Seek master element with SeekID and SeekPosition children.
 */
using System.Collections.Generic;
using System.Text;

namespace WELRIREX.Crew.MKV
{
    public class Seek
    {
        public static readonly ID ID = ID.Seek;
        ID SeekID { get; set; }
        ulong SeekPosition { get; set; }

        public Seek(ID id, ulong position)
        {
            this.SeekID = id;
            this.SeekPosition = position;
        }

        public EBMLElement GetEBMLElement()
        {
            List<EBMLElement> data = new List<EBMLElement>();
            data.Add(new EBMLElement(ID.SeekID, Utilities.Functions.GetBytesForID(SeekID)));
            data.Add(new EBMLElement(ID.SeekPosition, (new vint(SeekPosition)).GetBytes()));
            // fixedSize is true, so the Seek element's size field uses the datasize GetUInt64
            // form.
            return new EBMLElement(ID, Utilities.Functions.GetEBMLBytes(data), true);
        }
    }
}
