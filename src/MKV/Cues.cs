using System.Collections.Generic;

namespace WELRIREX.Crew.MKV
{
	public class Cues
	{
		public readonly ID ID = ID.Cues;
		public long Offset;
		public List<CuePoint> CuePoints { get; internal set; }

		public Cues()
		{
			this.CuePoints = new List<CuePoint>();
		}

		public byte[] GetBytes()
		{
			// If there are no cue points, this still writes a Cues element with an empty body.
			byte[] contents = new byte[0];
			for (int i = 0; i < CuePoints.Count; i++)
				contents = Utils.CombineBytes(contents, CuePoints[i].GetBytes());
			return new EBMLElement(this.ID, contents).GetBytes();
		}
	}
}
