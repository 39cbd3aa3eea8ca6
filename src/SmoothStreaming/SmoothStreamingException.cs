/*
 * Wraps a message in a distinct exception type for Smooth Streaming errors.
 */
using System;

namespace WELRIREX.Crew.SmoothStreaming
{
    public class SmoothStreamingException : Exception
    {
        public SmoothStreamingException(String message)
            : base(message)
        {
        }
    }
}
