using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexAcademicSubjectDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexAcademicSubjectDescriptor
    {
    }
}
