/*
 * Describes one student form layout as an XML root element: a FormItems list of
 * StudentDesignFormFormItem entries, each read from a FormItem child, plus page orientation, form
 * size and an optional mailing label. The same class also serves as each entry of
 * NewDataSet.Items, so these records can be read either as a lone root element or as repeated
 * children of NewDataSet.
 */
namespace MelveTor 
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class StudentDesignForm {
        
        private StudentDesignFormFormItem[] formItemsField;
        
        private string pageOrientationField;
        
        private string formSizeField;
        
        private MailingLabelFormItem MailingLabelField;
        
        /// <summary>
        /// A null list omits FormItems on write, and null entries are skipped.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("FormItem", IsNullable=false)]
        public StudentDesignFormFormItem[] FormItems {
            get {
                return this.formItemsField;
            }
            set {
                this.formItemsField = value;
            }
        }
        
        public string PageOrientation {
            get {
                return this.pageOrientationField;
            }
            set {
                this.pageOrientationField = value;
            }
        }
        
        public string FormSize {
            get {
                return this.formSizeField;
            }
            set {
                this.formSizeField = value;
            }
        }
        
        public MailingLabelFormItem MailingLabel {
            get {
                return this.MailingLabelField;
            }
            set {
                this.MailingLabelField = value;
            }
        }
    }
}
