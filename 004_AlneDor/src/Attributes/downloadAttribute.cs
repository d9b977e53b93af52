/*
 * Holds Userlogin, Term, Type and ProjectID strings, each null until set.
 */
using System;

namespace AlneDor.Attributes
{
    public class downloadAttribute
    {
        public string Userlogin { get; set; }

        public string Term { get; set; }

        public string Type { get; set; }

        public string ProjectID { get; set; }
    }
}
