/*
 * Holds one LessGreaterChoice entry of a student form item, whose only content is a GT child
 * element kept as an unparsed string; a null GT writes an empty LessGreaterChoice element.
 */
namespace MelveTor
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class StudentDesignFormFormItemsFormItemLessGreaterChoice
    {
        private string gtField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string GT
        {
            get
            {
                return this.gtField;
            }
            set
            {
                this.gtField = value;
            }
        }
    }
}
