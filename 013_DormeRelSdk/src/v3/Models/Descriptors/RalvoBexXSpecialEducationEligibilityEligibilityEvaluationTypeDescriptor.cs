using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexXSpecialEducationEligibilityEligibilityEvaluationTypeDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexXSpecialEducationEligibilityEligibilityEvaluationTypeDescriptor
    {
    }
}
