using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexLocalEducationAgencyCategoryDescriptorDelete
    {
    }
}
