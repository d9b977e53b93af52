/*
 * Holds filter and sort settings for a schedule query: type, organ and project IDs and names, a
 * term, an OrderBy column name and a descending flag that is false unless set.
 */
using System;

namespace AlneDor.Attributes
{
    public class EvaluationScheduleAttributes 
    {
        public string Type { get; set; }

        public string OrganID { get; set; }

        public string OrganName { get; set; }

        public string ProjectName { get; set; }

        public string Term { get; set; }

        public string ProjectID { get; set; }

        public string OrderBy { get; set; }

        public bool IFDescending { get; set; }
    }
}
