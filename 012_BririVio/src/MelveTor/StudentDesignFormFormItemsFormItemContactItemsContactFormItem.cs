/*
 * Describes one placed field in a student form item's ContactItems list, read from a
 * ContactFormItem element. Its only child content is a list of DisplayText strings; every other
 * member is an XML attribute for position, size and font, the same set used by the form item
 * classes. Position, size and point size are shorts, converted on read and written on every save,
 * while the other attributes are strings left out when null.
 */
namespace MelveTor
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class StudentDesignFormFormItemsFormItemContactItemsContactFormItem
    {
        /// <summary>
        /// Each entry is one DisplayText element, and the array keeps the order in which they
        /// appear.
        /// </summary>
        private string[] displayTextField;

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
        /// XmlElement without a wrapper means several DisplayText elements sit directly inside
        /// ContactFormItem; for example, two lines give two sibling DisplayText elements. A null
        /// array writes none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DisplayText")]
        public string[] DisplayText
        {
            get
            {
                return this.displayTextField;
            }
            set
            {
                this.displayTextField = value;
            }
        }

        /// <summary>
        /// type is free text with no allowed set enforced here; a null value omits the attribute.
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
        /// top and left accept -32768 to 32767; top="32768" is one past the limit and makes
        /// deserialization fail.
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

        /// <summary>
        /// An absent height or width reads as 0, and saving then writes height="0" or width="0"
        /// explicitly.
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
        /// Style values are free strings, so "true" and "True" are kept as different values.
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
        /// Point size must be a whole number in short range; fontPtSize="8" reads as 8.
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

        /// <summary>
        /// frame is an attribute like the others; null leaves it out on write.
        /// </summary>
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
