namespace Jalmevo.Zip
{
    public enum CompressionLevel
    {
        /// <summary>
        /// No compression is used.
        /// </summary>
        None = 0,
        /// <summary>
        /// The fastest compression method.
        /// </summary>
        BestSpeed = 1,
        /// <summary>
        /// The compression methodology that gives the best compression. .
        /// </summary>
        BestCompression = 9
    }
}
