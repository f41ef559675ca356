using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexAssessmentItemResultDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexAssessmentItemResultDescriptor
    {
    }
}
