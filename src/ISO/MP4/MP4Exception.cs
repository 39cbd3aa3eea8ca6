/*
 * Exception raised by the MP4 box readers for malformed or truncated input.
 */
using System;

namespace WELRIREX.Crew.ISO.MP4
{
    public class MP4Exception : Exception
    {
        public MP4Exception(String message)
            : base(message)
        {
        }
    }
}
