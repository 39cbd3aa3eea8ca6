/*
 * Encodes a point in time as a big-endian 64-bit count of nanoseconds since the Matroska epoch,
 * and rejects earlier times.
 */
using System;
using System.Linq;
using System.Text;

namespace WELRIREX.Crew.MKV
{
    public class date
    {
        private DateTime _time;
        /// <summary>
        /// The Matroska epoch, 2001-01-01T00:00:00 UTC, whatever the machine's time zone.
        /// </summary>
        public readonly DateTime MinValue = new DateTime(2001, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public DateTime Time { get => _time; set => _time = value; }

        public date(DateTime time)
        {
            Time = time;
        }

        public byte[] GetBytes()
        {
            // Comparing in UTC makes the check independent of the Kind the caller supplied.
            if (Time.ToUniversalTime() < MinValue)
                throw new Exception(string.Format("Date '{0}' is lower than its min value!", Time.ToShortDateString()));

            // Milliseconds times 1,000,000 gives nanoseconds; one second after the epoch is 1000
            // ms, written as 1,000,000,000.
            byte[] bytes = BitConverter.GetBytes(Convert.ToUInt64((Time.ToUniversalTime().Subtract(MinValue).TotalMilliseconds) * 1000000));
            Array.Reverse(bytes);

            return bytes;
        }
    }
}
