using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexAssessmentPeriodDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexAssessmentPeriodDescriptor
    {
    }
}
