using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexAcademicSubjectDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexAcademicSubjectDescriptorDelete
    {
    }
}
