/*
 * Builds the EBML header that opens a Matroska file. The constructor sets default values, and
 * GetBytes wraps them as seven child elements inside one EBML master element. Every property has a
 * private setter and is set only in the constructor, so every header written carries the same
 * values.
 */
using System.Collections.Generic;
using System.Text;
using WELRIREX.Crew.MKV.Utilities;

namespace WELRIREX.Crew.MKV
{
    public class EBMLHeader
    {
        public static readonly ID ID = ID.EBML;
        public ulong EBMLVersion { get; private set; }
        public ulong EBMLReadVersion { get; private set; }
        public ulong EBMLMaxIDLength { get; private set; }
        public ulong EBMLMaxSizeLength { get; private set; }
        public string DocType { get; private set; }
        public ulong DocTypeVersion { get; private set; }
        public ulong DocTypeReadVersion { get; private set; }

        public EBMLHeader()
        {
            // These values declare EBML version 1 with element IDs of up to 4 bytes and size
            // fields of up to 8 bytes, for document type "matroska", version 1.
            this.EBMLVersion = 1ul;
            this.EBMLReadVersion = 1ul;
            this.EBMLMaxIDLength = 4ul;
            this.EBMLMaxSizeLength = 8ul;
            this.DocType = "matroska";
            this.DocTypeVersion = 1ul;
            this.DocTypeReadVersion = 1ul;
        }

        public byte[] GetBytes()
        {
            // Children are written in the order they are added. Numeric fields go through vint,
            // and DocType is written as ASCII bytes.
            List<EBMLElement> contents = new List<EBMLElement>();

            contents.Add(new EBMLElement(ID.EBMLVersion, new vint(EBMLVersion).GetBytes()));
            contents.Add(new EBMLElement(ID.EBMLReadVersion, new vint(EBMLReadVersion).GetBytes()));
            contents.Add(new EBMLElement(ID.EBMLMaxIDLength, new vint(EBMLMaxIDLength).GetBytes()));
            contents.Add(new EBMLElement(ID.EBMLMaxSizeLength, new vint(EBMLMaxSizeLength).GetBytes()));
            contents.Add(new EBMLElement(ID.DocType, Encoding.ASCII.GetBytes(DocType)));
            contents.Add(new EBMLElement(ID.DocTypeVersion, new vint(DocTypeVersion).GetBytes()));
            contents.Add(new EBMLElement(ID.DocTypeReadVersion, new vint(DocTypeReadVersion).GetBytes()));

            // GetEBMLBytes turns the child list into the payload of the EBML master element. Since
            // fixedSize is not passed, the master element uses the variable size form.
            EBMLElement ebml = new EBMLElement(ID, Functions.GetEBMLBytes(contents));

            return ebml.GetBytes();
        }
    }
}
