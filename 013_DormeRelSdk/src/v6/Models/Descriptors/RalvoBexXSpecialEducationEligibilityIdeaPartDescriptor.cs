using System.Runtime.Serialization;

namespace DormeRel.Sdk.v6.Models.Descriptors
{
    /// <summary>
    /// RalvoBexXSpecialEducationEligibilityIdeaPartDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexXSpecialEducationEligibilityIdeaPartDescriptor
    {
    }
}
