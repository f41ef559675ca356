/*
 * Represents one FormItem on a report card layout. Plain child elements carry the item's data
 * choices: absence and excused options, term, class group, grade scheme and test identifiers.
 * Attributes place and style the box. A nested ClassItems list holds ClassFormItem entries for
 * per-class fields, and any loose text inside the FormItem element is gathered into Text, so one
 * item can carry static text, its own data settings and a list of nested placed fields at once.
 */
namespace MelveTor
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ReportCardFormFormItem
    {
        /// <summary>
        /// AbsenceChoice and ExcusedChoice are written as child elements named after their
        /// properties, since neither carries an XML attribute marker; null values are left out.
        /// </summary>
        private string absenceChoiceField;

        private string excusedChoiceField;

        private string termField;

        /// <summary>
        /// ClassGroupID and GradeSchemeType are kept as text; the class does not link them to
        /// ClassItems or check them against each other.
        /// </summary>
        private string classGroupIDField;

        private string gradeSchemeTypeField;

        /// <summary>
        /// Null and empty differ on write: a null array omits the ClassItems element, while an
        /// empty array writes an empty ClassItems wrapper.
        /// </summary>
        private ReportCardFormFormClassItemsClassFormItem[] classItemsField;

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

        private string[] textField;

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

        public string ClassGroupID
        {
            get
            {
                return this.classGroupIDField;
            }
            set
            {
                this.classGroupIDField = value;
            }
        }

        public string GradeSchemeType
        {
            get
            {
                return this.gradeSchemeTypeField;
            }
            set
            {
                this.gradeSchemeTypeField = value;
            }
        }

        /// <summary>
        /// Each entry becomes a ClassFormItem child inside a ClassItems wrapper; for example, two
        /// entries yield ClassItems holding two ClassFormItem elements. A null entry is skipped
        /// because IsNullable is false.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("ClassFormItem", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ReportCardFormFormClassItemsClassFormItem[] ClassItems
        {
            get
            {
                return this.classItemsField;
            }
            set
            {
                this.classItemsField = value;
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
        /// Position and size are shorts read with integer conversion; an item whose XML lacks top
        /// reads back as 0 and is then written with top="0".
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
        /// Font style values stay as strings and are written only when non-null, since attributes
        /// of reference type are omitted when null.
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
        /// fontPtSize is a short here, so fontPtSize="12" reads as 12, while a fractional value
        /// makes deserialization throw.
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

        /// <summary>
        /// With XmlText, text nodes directly inside the FormItem element, interleaved with its
        /// child elements, are collected in order into this array; on write they are emitted as the
        /// element's text content.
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

        /// <summary>
        /// TestCategoryNum and TestID are child elements kept as strings, so a numeric-looking
        /// value such as "07" keeps its leading zero.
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
    }
}
