/*
 * A serializable pair of grade and class string lists, both null until assigned.
 */
using System;
using System.Collections.Generic;

namespace AlneDor.Attributes
{
    [Serializable()]
    public class ClassByGrade_ChaXun
    {
        public List<string> GradeList { get; set; }

        public List<string> ClassList { get; set; }
    }
}
