/*
 * Holds one student's transcript totals in two forms, a previous set and a calculated set of
 * earned, attempted and grade-point figures, alongside a name, a reference number and a new-record
 * flag. It only stores these values; any comparison between the two sets is done by whoever reads
 * them.
 */
namespace VelleLor
{
    public class TranscriptCheck
    {
        #region Fields

        /// <summary>
        /// FullName starts as an empty string, while StuRefNum has no initializer and starts null.
        /// </summary>
        private string __FullName = "";
        private bool __NewRec;
        private string __StuRefNum;
        /// <summary>
        /// The Prev and Calc fields are independent doubles that start at zero; setting one never
        /// updates its counterpart.
        /// </summary>
        private double __PrevEarned;
        private double __PrevAttempted;
        private double __PrevGradePts;
        private double __CalcEarned;
        private double __CalcAttempted;
        private double __CalcGradePts;

        #endregion

        #region Properties

        /// <summary>
        /// NewRecord defaults to false and is exposed under a different name from its backing field
        /// __NewRec.
        /// </summary>
        public bool NewRecord
        {
            get { return __NewRec; }
            set { __NewRec = value; }
        }
        public string StuRefNum
        {
            get { return __StuRefNum; }
            set { __StuRefNum = value; }
        }
        public string FullName
        {
            get { return __FullName; }
            set { __FullName = value; }
        }
        public double PrevEarned
        {
            get { return __PrevEarned; }
            set { __PrevEarned = value; }
        }
        public double PrevAttempted
        {
            get { return __PrevAttempted; }
            set { __PrevAttempted = value; }
        }
        public double PrevGradePts
        {
            get { return __PrevGradePts; }
            set { __PrevGradePts = value; }
        }
        public double CalcEarned
        {
            get { return __CalcEarned; }
            set { __CalcEarned = value; }
        }
        public double CalcAttempted
        {
            get { return __CalcAttempted; }
            set { __CalcAttempted = value; }
        }
        public double CalcGradePts
        {
            get { return __CalcGradePts; }
            set { __CalcGradePts = value; }
        }

        #endregion

        #region Methods

        // Class Constructor
        public TranscriptCheck()
        {

        }

        #endregion

    } // End of class - TranscriptCheck

} // End of namespace - VelleLor
