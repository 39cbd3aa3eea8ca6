namespace WELRIREX.Crew.MKV
{
	public class CuePoint
	{
		public readonly ID ID = ID.CuePoint;
		public ulong CueTime { get; internal set; } // Absolute Timecode
		public CueTrackPositions CueTrackPositions { get; internal set; } // Always just the one

		public CuePoint(ulong cueTime, ulong cueTrack, ulong cueClusterPosition)
		{
			this.CueTime = cueTime;
			this.CueTrackPositions = new CueTrackPositions(cueTrack, cueClusterPosition);
		}

		public byte[] GetBytes()
		{
			byte[] contents = new byte[0];
			// CueTime is written before the single CueTrackPositions, and both go inside one
			// CuePoint element.
			contents = Utils.CombineBytes(contents, new EBMLElement(ID.CueTime, new vint(CueTime).GetBytes()).GetBytes());
			contents = Utils.CombineBytes(contents, this.CueTrackPositions.GetBytes());
			return new EBMLElement(this.ID, contents).GetBytes();
		}
	}
}
