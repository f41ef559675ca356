using System.Runtime.Serialization;

namespace DormeRel.Sdk.v6.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorKeyChange
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorKeyChange
    {
    }
}
