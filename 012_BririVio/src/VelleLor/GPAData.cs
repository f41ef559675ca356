/*
 * Carries cumulative grade figures and two counts as plain stored values; no method here computes
 * anything from them.
 */
namespace VelleLor
{
    public class GPAData
    {
        #region Fields

        private double __CumGPA;
        private double __CumPoints;
        private double __CumWeight;
        private int __Incompletes;
        private int __RaisedGrades;

        #endregion

        #region Properties

        /// <summary>
        /// CumGPA is stored in its own field, so setting CumPoints or CumWeight leaves it
        /// unchanged.
        /// </summary>
        public double CumGPA
        {
            get { return __CumGPA; }
            set { __CumGPA = value; }
        }
        public double CumPoints
        {
            get { return __CumPoints; }
            set { __CumPoints = value; }
        }
        public double CumWeight
        {
            get { return __CumWeight; }
            set { __CumWeight = value; }
        }
        /// <summary>
        /// Incompletes and RaisedGrades are int counts that start at zero until set.
        /// </summary>
        public int Incompletes
        {
            get { return __Incompletes; }
            set { __Incompletes = value; }
        }
        public int RaisedGrades
        {
            get { return __RaisedGrades; }
            set { __RaisedGrades = value; }
        }

        #endregion

        #region Methods

        public GPAData()
        {

        }

        #endregion

    } // End of class - GPAData

} // End of namespace - VelleLor
