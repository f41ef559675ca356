namespace VelleLor
{
  // Attendance codes for a single day
  public class AttendanceData
  {
        #region Properties

        /// <summary>
        /// DetailDay and DetailDayText are set separately; nothing here keeps the text in step with
        /// the number.
        /// </summary>
        public int DetailDay { get; set; }
        public string DetailDayText { get; set; }
        public string AmCode { get; set; }
        public string PmCode { get; set; }

        #endregion

        #region Methods

        // Class Constructor
        public AttendanceData()
        {

        }

        #endregion

  } // End of class - AttendanceData

} // End of namespace - VelleLor
