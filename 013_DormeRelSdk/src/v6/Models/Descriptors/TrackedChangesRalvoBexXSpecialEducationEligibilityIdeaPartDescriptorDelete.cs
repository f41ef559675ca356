using System.Runtime.Serialization;

namespace DormeRel.Sdk.v6.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexXSpecialEducationEligibilityIdeaPartDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexXSpecialEducationEligibilityIdeaPartDescriptorDelete
    {
    }
}
