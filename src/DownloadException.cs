using System;

namespace WELRIREX.Crew
{
    /// <summary>
    /// Thrown when a download or its local output cannot be written.
    /// </summary>
    public class DownloadException : Exception
    {
        public DownloadException(String message)
            : base(message)
        {
        }
    }
}
