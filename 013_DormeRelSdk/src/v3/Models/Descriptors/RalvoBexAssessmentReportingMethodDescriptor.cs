using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexAssessmentReportingMethodDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexAssessmentReportingMethodDescriptor
    {
    }
}
