/*
 * Collects Seek entries and serializes them, in list order, as the children of one SeekHead
 * element.
 */
using System.Collections.Generic;

namespace WELRIREX.Crew.MKV
{
    public class SeekHead
    {
        public IList<Seek> Seeks { get; set; }
        /// <summary>
        /// Unlike most element classes here, this ID is a private instance field rather than a
        /// public static one.
        /// </summary>
        readonly ID ID = ID.SeekHead;

        public SeekHead()
        {
            this.Seeks = new List<Seek>();
        }

        public EBMLElement GetEBMLElement()
        {
            List<EBMLElement> data = new List<EBMLElement>();
            for (int i = 0; i < Seeks.Count; i++)
                data.Add(Seeks[i].GetEBMLElement());

            return new EBMLElement(ID, Utilities.Functions.GetEBMLBytes(data));
        }
    }
}
