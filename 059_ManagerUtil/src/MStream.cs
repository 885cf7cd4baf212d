using System.IO;

namespace Manager.Util
{
    public static class MStream
    {
        /// <summary>
        /// Empties the stream so it can be written again from the start.
        /// </summary>
        public static void Clear(Stream stream)
        {
            stream.SetLength(0);
            stream.Position = 0;
        }
    }
}
