/*
 * Describes one label on a report: where it sits, how its text is styled and framed, and which
 * extra data it refers to, in groups for value, checkmark, text-only and standard/benchmark
 * settings. Most settings live in a public field that a matching property reads and writes
 * directly, so code may use either the field or the property and both see the same value. The
 * class does no work of its own. Callers set the values they need and leave the rest at their
 * defaults.
 */
namespace VelleLor
{
  // Class for displaying a single label
  public class SnBReportNodes
  {
        #region Fields

        // Common fields
        public string __Type = "";
        /// <summary>
        /// Position, size and font size start at zero and the style flags start false until set.
        /// </summary>
        public double __Top;
        public double __Left;
        public double __Height;
        public double __Width;
        /// <summary>
        /// Every string field has an initializer, so a fresh node returns non-null text from each
        /// string property unless null is later assigned.
        /// </summary>
        public string __FontFamily = "";
        public bool __FontStyleBold;
        public bool __FontStyleItalic;
        public bool __FontStyleUnderline;
        public int __FontPtSize;
        /// <summary>
        /// Alignment starts as "Left" and the frame as "N", so a node that never sets them still
        /// carries these two values.
        /// </summary>
        public string __FontAlignment = "Left";
        public string __Frame = "N";

        // Value fields
        public string __DisplayText = "";

        // Checkmark fields
        public string __AttAbsChoice = "";
        /// <summary>
        /// The checkmark strings are stored as given; nothing here checks them against a list of
        /// allowed choices.
        /// </summary>
        public string __AttExcChoice = "";
        public string __AttTerm = "";

        // Text Only fields
        public string __Template = "";
        /// <summary>
        /// Template and SubjectAreaID start empty like the other string fields and are only stored,
        /// never interpreted here.
        /// </summary>
        public string __SubjectAreaID = "";

        // Std & Bench fields
        public string __StandardID = "";
        /// <summary>
        /// The standard and benchmark identifiers are strings, so no numeric range or format is
        /// enforced on them in this class.
        /// </summary>
        public string __StandardInstanceID = "";
        public string __BenchmarkGroupID = "";
        public string __BenchmarkID = "";
        public string __BenchmarkInstanceID = "";
        public string __Term = "";
        public string __StdBenchStyle = "";
        /// <summary>
        /// Unlike the others, this field is private and uses a different naming pattern, so the
        /// TestID property is the only way to reach it from outside the class.
        /// </summary>
        private string _TestIDField = "";

        #endregion

        #region Properties

        // Common properties
        // Type
        public string Type
        {
            // Each property below passes straight through to its field; no setter validates or
            // converts, so any value, including null, is stored as given.
            get { return __Type; }
            set { __Type = value; }
        }
        // Top
        public double Top
        {
            get { return __Top; }
            set { __Top = value; }
        }
        // Left
        public double Left
        {
            get { return __Left; }
            set { __Left = value; }
        }
        // Height
        public double Height
        {
            get { return __Height; }
            set { __Height = value; }
        }
        // Width
        public double Width
        {
            get { return __Width; }
            set { __Width = value; }
        }
        // FontFamily
        public string FontFamily
        {
            get { return __FontFamily; }
            set { __FontFamily = value; }
        }
        // FontStyleBold
        public bool FontStyleBold
        {
            get { return __FontStyleBold; }
            set { __FontStyleBold = value; }
        }
        // FontStyleItalic
        public bool FontStyleItalic
        {
            get { return __FontStyleItalic; }
            set { __FontStyleItalic = value; }
        }
        // FontStyleUnderline
        public bool FontStyleUnderline
        {
            get { return __FontStyleUnderline; }
            set { __FontStyleUnderline = value; }
        }
        // FontPtSize
        public int FontPtSize
        {
            get { return __FontPtSize; }
            set { __FontPtSize = value; }
        }
        // FontAligment
        public string FontAlignment
        {
            get { return __FontAlignment; }
            set { __FontAlignment = value; }
        }
        // Frame
        public string Frame
        {
            get { return __Frame; }
            set { __Frame = value; }
        }

        // Value properties
        // DisplayText
        public string DisplayText
        {
            get { return __DisplayText; }
            set { __DisplayText = value; }
        }

        // Checkmark properties
        // AttAbsChoice
        public string AttAbsChoice
        {
            get { return __AttAbsChoice; }
            set { __AttAbsChoice = value; }
        }
        // AttExcChoice
        public string AttExcChoice
        {
            get { return __AttExcChoice; }
            set { __AttExcChoice = value; }
        }
        // AttTerm
        public string AttTerm
        {
            get { return __AttTerm; }
            set { __AttTerm = value; }
        }

        // Text Only properties
        // Template
        public string Template
        {
            get { return __Template; }
            set { __Template = value; }
        }
        // SubjectAreaID
        public string SubjectAreaID
        {
            get { return __SubjectAreaID; }
            set { __SubjectAreaID = value; }
        }

        // Std & Bench properties
        // StandardID
        public string StandardID
        {
            get { return __StandardID; }
            set { __StandardID = value; }
        }
        // StandardInstanceID
        public string StandardInstanceID
        {
            get { return __StandardInstanceID; }
            set { __StandardInstanceID = value; }
        }
        // BenchmarkGroupID
        public string BenchmarkGroupID
        {
            get { return __BenchmarkGroupID; }
            set { __BenchmarkGroupID = value; }
        }
        // BenchmarkID
        public string BenchmarkID
        {
            get { return __BenchmarkID; }
            set { __BenchmarkID = value; }
        }
        // BenchmarkInstanceID
        public string BenchmarkInstanceID
        {
            get { return __BenchmarkInstanceID; }
            set { __BenchmarkInstanceID = value; }
        }
        // Term
        public string Term
        {
            get { return __Term; }
            set { __Term = value; }
        }
        // StdBenchStyle
        public string StdBenchStyle
        {
            get { return __StdBenchStyle; }
            set { __StdBenchStyle = value; }
        }
        // TestID
        public string TestID
        {
            // Reads and writes the private _TestIDField, the one setting not also exposed as a
            // public field.
            get { return _TestIDField; }
            set { _TestIDField = value; }
        }

        #endregion

        #region Methods

        // Class Constructor
        public SnBReportNodes()
        {

        }

        #endregion

  } // End of class - SnBReportNodes

} // End of namespace - VelleLor
