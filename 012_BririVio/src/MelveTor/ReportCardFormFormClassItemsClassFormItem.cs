/*
 * Describes one placed field inside a report card class group, as read from a ClassFormItem
 * element under a form item's ClassItems list. Child elements pick the subject area, standard,
 * benchmark, term and style to show, all kept as unparsed strings. XML attributes give the box
 * position, size and font. Position, size and point size are shorts, so the serializer converts
 * them on read and always writes them, with 0 for any that were absent in the input.
 */
namespace MelveTor
{
    /// <summary>
    /// Declared anonymous, so the element name ClassFormItem comes from the XmlArrayItem on
    /// ReportCardFormFormItem.ClassItems rather than from this class name.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ReportCardFormFormClassItemsClassFormItem
    {
        /// <summary>
        /// The six ID fields are independent strings; nothing here checks that a benchmark belongs
        /// to the standard or subject area given alongside it.
        /// </summary>
        private string subjectAreaIDField;

        private string standardIDField;

        private string standardInstanceIDField;

        private string benchmarkGroupIDField;

        private string benchmarkIDField;

        private string benchmarkInstanceIDField;

        private string termField;

        private string styleField;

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

        /// <summary>
        /// Unqualified form keeps this child element out of any namespace, so readers match it by
        /// its local name SubjectAreaID alone.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string StandardInstanceID
        {
            get
            {
                return this.standardInstanceIDField;
            }
            set
            {
                this.standardInstanceIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        /// <summary>
        /// Term is held as text, so a value such as "3" is passed through exactly as written, with
        /// no range check.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        /// Style is a child element, not an attribute like type below; a null Style leaves the
        /// element out on write.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        /// type is one of the layout attributes kept as text; a null value writes no type
        /// attribute.
        /// </summary>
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
        /// Parsed as a 16-bit integer on read: top="120" gives 120, while top="40000" or top="1.5"
        /// makes deserialization fail, because the first is outside short range and the second is
        /// not an integer.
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

        /// <summary>
        /// left shares top's range of -32768 to 32767; since it is a value type it is always
        /// written, so an item read without left is written back with left="0".
        /// </summary>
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

        /// <summary>
        /// height and width are not checked against each other or against the form size, and
        /// negative values pass through unchanged.
        /// </summary>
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
        /// Bold, italic and underline are strings rather than bools, so whatever text the XML
        /// holds, such as "true" or "1", is kept without interpretation.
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
        /// Unlike MailingLabelFormItem, point size is a short here, so a non-integer size such as
        /// 10.5 cannot be read into this class.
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
