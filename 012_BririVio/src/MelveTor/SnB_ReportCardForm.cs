/*
 * Holds a report card layout with the same four members as ReportCardForm, but its FormItems
 * entries are of type SnB_ReportCardFormFormItem. It has no XmlRoot or XmlType attribute, so as a
 * document root its element takes the class name SnB_ReportCardForm.
 */
namespace MelveTor
{
    public class SnB_ReportCardForm
    {
        private SnB_ReportCardFormFormItem[] formItemsField;

        private string pageOrientationField;

        private string formSizeField;

        private MailingLabelFormItem MailingLabelField;

        /// <summary>
        /// Entries are FormItem elements inside a FormItems wrapper; null entries are not written.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("FormItem", IsNullable=false)]
        public SnB_ReportCardFormFormItem[] FormItems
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
