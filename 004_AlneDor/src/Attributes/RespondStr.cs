/*
 * Reply shape for a file: two name and url pairs, an fid, a long size and an error string.
 */
namespace AlneDor.Attributes
{
    public class RespondStr
    {
        public string fileName { get; set; }

        public string fileUrl { get; set; }

        public string name { get; set; }

        public string url { get; set; }

        public string fid { get; set; }

        public long size { get; set; }

        public string error { get; set; }
    }
}
