/*
 * Serializes one Matroska SimpleBlock: the track number encoded by datasize, the timecode as two
 * big-endian bytes, a flags byte, a frame count when laced, then each sample in list order.
 * GetIDandSizeBytes then wraps that payload with the SimpleBlock ID and size header.
 */
using WELRIREX.Crew.MKV.Utilities;
using System;
using System.Collections.Generic;

namespace WELRIREX.Crew.MKV
{
	public class SimpleBlock
	{
		public readonly ID ID = ID.SimpleBlock;
		private ulong track_number;
		private Int16 timecode;
		private bool is_keyframe;
		private LacingID lacing;

		private List<byte[]> sample_data;
		public SimpleBlock(ulong track_number, Int16 timecode, bool is_keyframe, LacingID lacing, List<byte[]> sample_data)
		{
			this.track_number = track_number;
			this.timecode = timecode;
			this.is_keyframe = is_keyframe;
			this.lacing = lacing;
			this.sample_data = sample_data;
		}

		public byte[] GetBytes()
		{
			// Flag bits are added rather than ORed, which works because they never overlap; a
			// keyframe with EBML lacing gives 0x80 + 0x06 = 0x86.
			byte flags = 0x00;
			if (is_keyframe)
				flags += 0b_1000_0000; // set first bit
			switch (lacing)
			{
				case LacingID.No:
					flags += 0b_0000_0000;
					break;
				case LacingID.Xiph:
					flags += 0b_0000_0010;
					break;
				case LacingID.FixedSize:
					flags += 0b_0000_0100;
					break;
				case LacingID.EBML:
					flags += 0b_0000_0110;
					break;
			}
			byte[] contents, temp;
			contents = new datasize(track_number).GetBytes();

			temp = BitConverter.GetBytes(timecode);
			Array.Reverse(temp); // Get Big Endian byte order
			contents = Utils.CombineBytes(contents, temp);

			temp = new byte[1] { flags };
			contents = Utils.CombineBytes(contents, temp);

			// An unlaced block gets no count byte, so its samples follow the flags byte directly.
			if (lacing != LacingID.No)
			{
				// Number of frame-1; byte
				temp = new byte[1] { (byte)(sample_data.Count - 1) };
				contents = Utils.CombineBytes(contents, temp);
			}

			for (int i = 0; i < sample_data.Count; i++)
			{
				temp = sample_data[i];
				contents = Utils.CombineBytes(contents, temp);
			}

			// contents is passed by reference and replaced, so the returned array carries the
			// header in front of the payload.
			Functions.GetIDandSizeBytes(this.ID, ref contents);
			return contents;
		}
	}
}
