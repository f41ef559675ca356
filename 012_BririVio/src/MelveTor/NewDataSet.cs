/*
 * Root XML wrapper that gathers StudentDesignForm records; because the array uses XmlElement, each
 * record appears as a StudentDesignForm element directly under NewDataSet, with no enclosing list
 * element.
 */
namespace MelveTor
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class NewDataSet
    {
        private StudentDesignForm[] itemsField;

        [System.Xml.Serialization.XmlElementAttribute("StudentDesignForm")]
        public StudentDesignForm[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }
    }

}
