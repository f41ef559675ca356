using System.Runtime.Serialization;

namespace DormeRel.Sdk.v6.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexXSpecialEducationEligibilityIdeaPartDescriptorKeyChange
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexXSpecialEducationEligibilityIdeaPartDescriptorKeyChange
    {
    }
}
