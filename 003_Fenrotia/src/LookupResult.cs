namespace Fenrotia
{
    /// <summary>
    /// Lookup reply for a volume; locations may list several servers holding it.
    /// </summary>
    public class LookupResult
    {
        public string volumeId;
        public Location[] locations;
    }
}
