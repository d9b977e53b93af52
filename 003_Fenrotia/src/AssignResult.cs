namespace Fenrotia
{
    /// <summary>
    /// Reply fields for a file-id assignment; the field names must match the JSON keys exactly.
    /// </summary>
    public class AssignResult
    {
        // e.g. 3,01637037d6
        public string fid;
        // e.g. http://127.0.0.1:8080/3,01637037d6
        public string url;
        // e.g. 127.0.0.1:8080/3,01637037d6 (define with -publicUrl with weed master command)
        public string publicUrl;
        /// <summary>
        /// Kept as a string, so any numeric count arrives unparsed.
        /// </summary>
        public string count;
    }
}
