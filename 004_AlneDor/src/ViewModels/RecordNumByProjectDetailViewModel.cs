namespace AlneDor.ViewModels
{
    public class RecordNumByProjectDetailViewModel
    {
        public string ProjectID { get; set; }
        
        public string ProjectName { get; set; }

        public string GradeName { get; set; }

        public string ClassName { get; set; }

        public string StuNo { get; set; }

        public string Name { get; set; }

        public string State { get; set; }

        public int? PageCount { get; set; }

        public int? DateCount { get; set; }
    }
}
