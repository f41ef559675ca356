/*
 * Describes one report card layout as the root of an XML document: a page orientation and size, an
 * optional mailing label, and a FormItems list whose entries are read from and written to FormItem
 * child elements. Each entry is a ReportCardFormFormItem that carries its own position, font and
 * data-selection settings.
 */
namespace MelveTor
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class ReportCardForm
    {
        private string pageOrientationField;

        private string formSizeField;

        private ReportCardFormFormItem[] formItemsField;

        private MailingLabelFormItem MailingLabelField;

        /// <summary>
        /// IsNullable=false means null array entries are skipped on output rather than written as
        /// nil elements.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("FormItem", IsNullable=false)]
        public ReportCardFormFormItem[] FormItems
        {
            get
            {
                return this.formItemsField;
            }
            set
            {
                this.formItemsField = value;
            }
        }

        public string PageOrientation
        {
            get
            {
                return this.pageOrientationField;
            }
            set
            {
                this.pageOrientationField = value;
            }
        }

        public string FormSize
        {
            get
            {
                return this.formSizeField;
            }
            set
            {
                this.formSizeField = value;
            }
        }

        public MailingLabelFormItem MailingLabel
        {
            get
            {
                return this.MailingLabelField;
            }
            set
            {
                this.MailingLabelField = value;
            }
        }
    }
}
