/*
 * Holds the settings for one attendance-screen label as plain get/set values: position and size,
 * font and alignment, frame, display text, and a set of day-range and count options. Callers fill
 * it in and read it back, and nothing here derives one value from another or checks them.
 */
namespace VelleLor
{
  // Class for displaying a single screen label
  public class AttendanceNode
  {
        #region Fields

        /// <summary>
        /// Starts as an empty string, so Type reads as empty rather than null until set; the
        /// auto-properties below have no initializer, so their strings start null and their numbers
        /// start at zero.
        /// </summary>
        private string __Type = "";

        #endregion

        #region Properties

        public string Type
        {
            get { return __Type; }
            set { __Type = value; }
        }
        public double Top { get; set; }
        public double Left { get; set; }
        public double Height { get; set; }
        public double Width { get; set; }
        public string FontFamily { get; set; }
        public bool FontStyleBold { get; set; }
        public bool FontStyleItalic { get; set; }
        public bool FontStyleUnderline { get; set; }
        public int FontPtSize { get; set; }
        public string FontAlignment { get; set; }
        public string Frame { get; set; }
        public string DisplayText { get; set; }
        public int BeginDay { get; set; }
        public int EndDay { get; set; }
        public string LessGreaterChoice { get; set; }
        public double LessGreaterValue { get; set; }
        public string ExcusedChoice { get; set; }
        public string IncludeDetail { get; set; }
        public string IncludeSummary { get; set; }
        public string OnlyCountFullDays { get; set; }
        public string DayName { get; set; }

        #endregion

        #region Methods

        // Class Constructor
        public AttendanceNode()
        {

        }

        #endregion

    } // End of class - AttendanceNode

} // End of namespace - VelleLor
