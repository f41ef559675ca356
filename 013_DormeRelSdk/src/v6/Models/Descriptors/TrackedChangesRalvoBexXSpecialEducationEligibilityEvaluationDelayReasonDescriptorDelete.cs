using System.Runtime.Serialization;

namespace DormeRel.Sdk.v6.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptorDelete
    {
    }
}
