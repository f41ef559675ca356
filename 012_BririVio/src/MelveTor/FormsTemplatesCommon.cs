namespace MelveTor
{
    public static class FormsTemplatesCommon
    {
        /// <summary>
        /// Kind of form template the forms service returns (sent as its number).
        /// </summary>
        public enum FormTypeList
        {
            StudentInfo = 1,
            ReportCard = 2,
            StandardsBenchmark = 3
        }
    }
}
