/*
 * Defines integer codes for three form kinds, numbered 1 to 3; the class has no instance data to
 * serialize.
 */
namespace MelveTor
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class MelveTorTypes
    {
        public const int StudentInfo_Form = 1;

        public const int ReportCard_Form = 2;
        public const int StandardsBenchmark_Form = 3;
    }
}
