/*
 * Holds the placement and font settings of a mailing label as a plain XML-bound record. Each of
 * its twelve properties maps to an attribute of the same name on the element that holds it, such
 * as the MailingLabel element of the form classes in this namespace. Unlike the form item classes,
 * every value here is kept as a string, so the serializer reads position, size and point size
 * without converting them, and nothing checks that they hold numbers. A property left null is left
 * out of the written element.
 */
namespace MelveTor
{
    /// <summary>
    /// AnonymousType=true keeps the type out of any generated schema as a named type, so the
    /// element name comes from the property that holds it, not from this class.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class MailingLabelFormItem
    {
        private string typeField;

        /// <summary>
        /// Stored as text, so top="12.5" or top="abc" both round-trip unchanged; any numeric
        /// parsing falls to whoever reads the value, whereas the short-typed top of the form items
        /// would reject both.
        /// </summary>
        private string topField;

        private string leftField;

        private string heightField;

        private string widthField;

        private string fontFamilyField;

        /// <summary>
        /// The three style values are independent strings; the class does not require them to agree
        /// with each other or with fontFamily.
        /// </summary>
        private string fontStyleBoldField;

        private string fontStyleItalicField;

        private string fontStyleUnderlineField;

        /// <summary>
        /// Point size as raw text: a value like "40000" is kept here even though it would overflow
        /// the short fontPtSize used by the form item classes.
        /// </summary>
        private string fontPtSizeField;

        private string fontAlignmentField;

        private string frameField;

        /// <summary>
        /// Written as type="..." on the label element; a null value omits the attribute, and a
        /// missing attribute reads back as null.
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string top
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
        public string left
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
        public string height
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
        public string width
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string fontPtSize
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
