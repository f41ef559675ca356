using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexLevelOfEducationDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexLevelOfEducationDescriptorDelete
    {
    }
}
