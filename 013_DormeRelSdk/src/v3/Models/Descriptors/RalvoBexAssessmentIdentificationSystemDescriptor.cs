using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexAssessmentIdentificationSystemDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexAssessmentIdentificationSystemDescriptor
    {
    }
}
