/*
 * Describes one FormItem of an SnB_ReportCardForm. It combines the data settings of a report card
 * item with the subject area, standard and benchmark selectors of a class item, plus course
 * numbers and loose text. Child elements carry those settings, and XML attributes carry box
 * position, size and font. SubjectAreaID, StandardID and BenchmarkGroupID each have a companion
 * bool Specified property that the XML serializer consults: on write those elements appear only
 * when the flag is true, and on read the flag is set when the element is present.
 */
namespace MelveTor
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SnB_ReportCardFormFormItem
    {
        /// <summary>
        /// AbsenceChoice and ExcusedChoice are plain child elements with no Specified flag, written
        /// whenever non-null.
        /// </summary>
        private string absenceChoiceField;

        private string excusedChoiceField;

        private string subjectAreaIDField;

        /// <summary>
        /// Backs SubjectAreaIDSpecified and defaults to false, so a freshly built item leaves
        /// SubjectAreaID out of its XML even after SubjectAreaID is assigned, until the flag is
        /// set.
        /// </summary>
        private bool subjectAreaIDFieldSpecified;

        private string standardIDField;

        /// <summary>
        /// Unlike the three flagged selectors, StandardInstanceID, BenchmarkID and
        /// BenchmarkInstanceID have no Specified companion, so they are written whenever non-null.
        /// </summary>
        private string StandardInstanceIDField;

        private bool standardIDFieldSpecified;

        private string benchmarkGroupIDField;

        private bool benchmarkGroupIDFieldSpecified;

        private string benchmarkIDField;

        private string benchmarkInstanceIDField;

        private string termField;

        private string[] courseNumsField;

        private string styleField;

        private string[] textField;

        private string typeField;

        private short topField;

        private short leftField;

        private short heightField;

        private short widthField;

        private string fontFamilyField;

        private string fontStyleBoldField;

        private string fontStyleItalicField;

        private string fontStyleUnderlineField;

        private short fontPtSizeField;

        private string fontAlignmentField;

        private string frameField;

        private string testcategoryNumField;

        private string testIDField;

        public string AbsenceChoice
        {
            get
            {
                return this.absenceChoiceField;
            }
            set
            {
                this.absenceChoiceField = value;
            }
        }

        public string ExcusedChoice
        {
            get
            {
                return this.excusedChoiceField;
            }
            set
            {
                this.excusedChoiceField = value;
            }
        }

        /// <summary>
        /// Written only when SubjectAreaIDSpecified is true; setting this property alone does not
        /// change that flag.
        /// </summary>
        public string SubjectAreaID
        {
            get
            {
                return this.subjectAreaIDField;
            }
            set
            {
                this.subjectAreaIDField = value;
            }
        }

        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML, while its name ties it to SubjectAreaID
        /// under the serializer's Specified convention. Example: SubjectAreaID = "5" with the flag
        /// false writes no SubjectAreaID element, and reading XML that contains the element sets
        /// the flag to true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubjectAreaIDSpecified
        {
            get
            {
                return this.subjectAreaIDFieldSpecified;
            }
            set
            {
                this.subjectAreaIDFieldSpecified = value;
            }
        }

        public string StandardID
        {
            get
            {
                return this.standardIDField;
            }
            set
            {
                this.standardIDField = value;
            }
        }

        /// <summary>
        /// Controls whether StandardID is written; StandardInstanceID has no such flag and is not
        /// affected by it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StandardIDSpecified
        {
            get
            {
                return this.standardIDFieldSpecified;
            }
            set
            {
                this.standardIDFieldSpecified = value;
            }
        }

        public string BenchmarkGroupID
        {
            get
            {
                return this.benchmarkGroupIDField;
            }
            set
            {
                this.benchmarkGroupIDField = value;
            }
        }

        /// <summary>
        /// The same rule applies to BenchmarkGroupID: a caller that fills BenchmarkGroupID must
        /// also set this to true, or the value is dropped on write without any error.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BenchmarkGroupIDSpecified
        {
            get
            {
                return this.benchmarkGroupIDFieldSpecified;
            }
            set
            {
                this.benchmarkGroupIDFieldSpecified = value;
            }
        }

        /// <summary>
        /// BenchmarkID has no Specified flag, so it is written whenever it is non-null, regardless
        /// of BenchmarkGroupIDSpecified.
        /// </summary>
        public string BenchmarkID
        {
            get
            {
                return this.benchmarkIDField;
            }
            set
            {
                this.benchmarkIDField = value;
            }
        }

        public string StandardInstanceID
        {
            get
            {
                return this.StandardInstanceIDField;
            }
            set
            {
                this.StandardInstanceIDField = value;
            }
        }

        public string BenchmarkInstanceID
        {
            get
            {
                return this.benchmarkInstanceIDField;
            }
            set
            {
                this.benchmarkInstanceIDField = value;
            }
        }

        public string Term
        {
            get
            {
                return this.termField;
            }
            set
            {
                this.termField = value;
            }
        }

        /// <summary>
        /// TestCategoryNum and TestID are plain child elements, kept as text.
        /// </summary>
        public string TestCategoryNum
        {
            get
            {
                return this.testcategoryNumField;
            }
            set
            {
                this.testcategoryNumField = value;
            }
        }

        public string TestID
        {
            get
            {
                return this.testIDField;
            }
            set
            {
                this.testIDField = value;
            }
        }

        /// <summary>
        /// Written as a CourseNums element holding one CourseNum child per entry; for example, two
        /// entries give two CourseNum elements, and a null entry is skipped.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("CourseNum", IsNullable=false)]
        public string[] CourseNums
        {
            get
            {
                return this.courseNumsField;
            }
            set
            {
                this.courseNumsField = value;
            }
        }

        public string Style
        {
            get
            {
                return this.styleField;
            }
            set
            {
                this.styleField = value;
            }
        }

        /// <summary>
        /// Collects text nodes found directly inside the FormItem element into an array in document
        /// order; on write the strings are emitted as that element's text.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        /// <summary>
        /// Layout attributes are shorts: an absent attribute reads as 0 and the value is written
        /// back on every save, and a number outside -32768 to 32767 makes reading fail.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public short top
        {
            get
            {
                return this.topField;
            }
            set
            {
                this.topField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public short left
        {
            get
            {
                return this.leftField;
            }
            set
            {
                this.leftField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public short height
        {
            get
            {
                return this.heightField;
            }
            set
            {
                this.heightField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public short width
        {
            get
            {
                return this.widthField;
            }
            set
            {
                this.widthField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string fontFamily
        {
            get
            {
                return this.fontFamilyField;
            }
            set
            {
                this.fontFamilyField = value;
            }
        }

        /// <summary>
        /// The font style values and alignment are unparsed strings and are omitted on write when
        /// null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string fontStyleBold
        {
            get
            {
                return this.fontStyleBoldField;
            }
            set
            {
                this.fontStyleBoldField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string fontStyleItalic
        {
            get
            {
                return this.fontStyleItalicField;
            }
            set
            {
                this.fontStyleItalicField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string fontStyleUnderline
        {
            get
            {
                return this.fontStyleUnderlineField;
            }
            set
            {
                this.fontStyleUnderlineField = value;
            }
        }

        /// <summary>
        /// Point size is a whole number here, so a value like "11.5" cannot be read.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public short fontPtSize
        {
            get
            {
                return this.fontPtSizeField;
            }
            set
            {
                this.fontPtSizeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string fontAlignment
        {
            get
            {
                return this.fontAlignmentField;
            }
            set
            {
                this.fontAlignmentField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string frame
        {
            get
            {
                return this.frameField;
            }
            set
            {
                this.frameField = value;
            }
        }
    }
}
