/*
 * Describes one FormItem on a student form. Child elements hold the item's report settings: the
 * day range, excused choice, summary and detail values, period and reason filters, contact group
 * and type, and a set of LessGreaterChoice entries, all kept as unparsed strings. A nested
 * ContactItems list holds placed ContactFormItem fields, and loose text is gathered into Text. XML
 * attributes position and style the item, with position, size and point size held as shorts that
 * are converted on read and always written.
 */
namespace MelveTor
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class StudentDesignFormFormItem
    {
        /// <summary>
        /// BeginDay and EndDay are separate strings; nothing here parses them as dates or requires
        /// BeginDay to come before EndDay.
        /// </summary>
        private string beginDayField;

        private string endDayField;

        private string excusedChoiceField;

        /// <summary>
        /// IncludeSummary, IncludeDetail and OnlyCountFullDays are strings, so whatever the XML
        /// holds is kept as given; no boolean conversion takes place.
        /// </summary>
        private string includeSummaryField;

        private string includeDetailField;

        private string onlyCountFullDaysField;

        /// <summary>
        /// PeriodsToCheck is a single string, not a list; any separators inside it are left for the
        /// reader to split.
        /// </summary>
        private string periodsToCheckField;

        private string sumTypeField;

        private string[] reasonsField;

        private string contactGroupIDField;

        private string contactTypeField;

        /// <summary>
        /// Holds every LessGreaterChoice element of the item, in the order the XML lists them.
        /// </summary>
        private StudentDesignFormFormItemsFormItemLessGreaterChoice[] lessGreaterChoiceField;

        private StudentDesignFormFormItemsFormItemContactItemsContactFormItem[] contactItemsField;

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

        /// <summary>
        /// Unqualified form writes each of these child elements without a namespace, matched by
        /// local name such as BeginDay.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BeginDay
        {
            get
            {
                return this.beginDayField;
            }
            set
            {
                this.beginDayField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EndDay
        {
            get
            {
                return this.endDayField;
            }
            set
            {
                this.endDayField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string IncludeSummary
        {
            get
            {
                return this.includeSummaryField;
            }
            set
            {
                this.includeSummaryField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string IncludeDetail
        {
            get
            {
                return this.includeDetailField;
            }
            set
            {
                this.includeDetailField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OnlyCountFullDays
        {
            get
            {
                return this.onlyCountFullDaysField;
            }
            set
            {
                this.onlyCountFullDaysField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PeriodsToCheck
        {
            get
            {
                return this.periodsToCheckField;
            }
            set
            {
                this.periodsToCheckField = value;
            }
        }

        /// <summary>
        /// SumType is held as text, with no fixed set of allowed values enforced here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SumType
        {
            get
            {
                return this.sumTypeField;
            }
            set
            {
                this.sumTypeField = value;
            }
        }

        /// <summary>
        /// Reasons is a real list: three entries give a Reasons element with three Reason children,
        /// a null array omits Reasons entirely, and a null entry is not written.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Reason", IsNullable=false)]
        public string[] Reasons
        {
            get
            {
                return this.reasonsField;
            }
            set
            {
                this.reasonsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ContactGroupID
        {
            get
            {
                return this.contactGroupIDField;
            }
            set
            {
                this.contactGroupIDField = value;
            }
        }

        /// <summary>
        /// ContactGroupID and ContactType sit beside ContactItems, but the class does not link
        /// them; each is written only when non-null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ContactType
        {
            get
            {
                return this.contactTypeField;
            }
            set
            {
                this.contactTypeField = value;
            }
        }

        /// <summary>
        /// With XmlElement on an array, each entry is a LessGreaterChoice element placed directly
        /// inside the FormItem with no wrapper; two entries give two sibling LessGreaterChoice
        /// elements, and reading gathers all of them back into the array in order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("LessGreaterChoice", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public StudentDesignFormFormItemsFormItemLessGreaterChoice[] LessGreaterChoice
        {
            get
            {
                return this.lessGreaterChoiceField;
            }
            set
            {
                this.lessGreaterChoiceField = value;
            }
        }

        /// <summary>
        /// Unlike LessGreaterChoice, these entries sit inside a ContactItems wrapper, each as a
        /// ContactFormItem element; Unqualified form applies to both the wrapper and its items.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ContactFormItem", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public StudentDesignFormFormItemsFormItemContactItemsContactFormItem[] ContactItems
        {
            get
            {
                return this.contactItemsField;
            }
            set
            {
                this.contactItemsField = value;
            }
        }

        /// <summary>
        /// Text nodes mixed among the child elements of the FormItem are read into this array in
        /// order.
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
        /// top is parsed as a 16-bit integer: top="250" reads as 250, while top="-40000" is below
        /// -32768 and makes deserialization fail.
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
        /// Because height and width are value types, an item read without them gets 0 for both and
        /// is written back with height="0" and width="0".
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
        /// Font style attributes are strings and are written only when set; no value is required.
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
        /// Point size is a short, so a whole number such as 12 is accepted but a fractional size
        /// cannot be read.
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
        /// frame is an attribute of free text, left out when null.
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
