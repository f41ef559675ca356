using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexAcademicSubjectDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexAcademicSubjectDescriptor
    {
    }
}
