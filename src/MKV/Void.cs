/*
 * Produces a Void element of a requested total length, used as zero-filled padding.
 */
using System;

namespace WELRIREX.Crew.MKV
{
    public class Void
    {
        readonly ID ID = ID.Void;
        public ulong Length { get; set; }

        public Void(ulong length)
        {
            this.Length = length;
        }

        public EBMLElement GetEBMLElement()
        {
            if (this.Length < 9)
                throw new Exception("Void must be greater than or equal to 8 bytes!");

            // Nine bytes are taken off for the ID and the size field, so Void(64) carries 55 zero
            // bytes.
            return new EBMLElement(ID, new byte[this.Length - 9], true);
        }
    }
}
