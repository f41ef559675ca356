using System.Runtime.Serialization;

namespace DormeRel.Sdk.v6.Models.Descriptors
{
    /// <summary>
    /// RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexXSpecialEducationEligibilityEvaluationDelayReasonDescriptor
    {
    }
}
