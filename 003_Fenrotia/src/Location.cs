namespace Fenrotia
{
    /// <summary>
    /// One server that holds a volume, as returned by a lookup.
    /// </summary>
    public class Location
    {
        // e.g. http://127.0.0.1:8080/3,01637037d6
        public string url;
        // e.g. 127.0.0.1:8080/3,01637037d6
        public string publicUrl;
    }
}
