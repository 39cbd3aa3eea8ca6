/*
 * Describes one media sample stored in a file by its path, byte offset and length, together with
 * its timing and key-frame status. EndTime is computed once in the constructor as StartTime plus
 * Duration, and the internal setters do not update it, so changing StartTime or Duration later
 * leaves EndTime as it was. GetBytes opens the file anew on each call and reads the sample's bytes
 * from it.
 */
using System;
using System.IO;

namespace WELRIREX.Crew.Windows.Media
{
    public class MediaSample
    {
        #region Fields

        private string _path;
        private long _offset;
        private Int32 _length;
        private ulong _startTime;
        private ulong _endTime;
        private UInt32 _duration;
        private bool _isKeyFrame;

        #endregion Fields

        #region Properties

        public string Path
        {
            get { return _path; }
            internal set { _path = value; }
        }

        public long Offset
        {
            get { return _offset; }
            internal set { _offset = value; }
        }

        public Int32 Length
        {
            get { return _length; }
            internal set { _length = value; }
        }

        public ulong StartTime
        {
            get { return _startTime; }
            internal set { _startTime = value; }
        }

        public ulong EndTime
        {
            get { return _endTime; }
            internal set { _endTime = value; }
        }

        public UInt32 Duration
        {
            get { return _duration; }
            internal set { _duration = value; }
        }

        public bool IsKeyFrame
        {
            get { return _isKeyFrame; }
            internal set { _isKeyFrame = value; }
        }

        #endregion Properties

        public MediaSample(
            string path,
            long offset,
            Int32 length,
            ulong startTime,
            UInt32 duration,
            bool isKeyFrame)
        {
            Path = path;
            Offset = offset;
            Length = length;
            StartTime = startTime;
            Duration = duration;
            // Example: StartTime 1000 and Duration 40 give EndTime 1040; the sum is done in ulong.
            EndTime =  StartTime + Duration;
            IsKeyFrame = isKeyFrame;
        }

        public Byte[] GetBytes()
        {
            // Opened read-only on every call; nothing is cached between calls.
            FileStream inputFile = new FileStream(this.Path , System.IO.FileMode.Open, FileAccess.Read);
            inputFile.Seek(this.Offset, System.IO.SeekOrigin.Begin);
            byte[] sample = new byte[this.Length];
            int read = inputFile.Read(sample ,0, this.Length);
            inputFile.Close();
            // Any count other than Length throws, so a caller never receives a partly filled
            // array.
            if (read != this.Length) throw new WELRIREX.Crew.ISO.MP4.MP4Exception("Sample ends outside the file!");
            return sample;
        }
    }
}
