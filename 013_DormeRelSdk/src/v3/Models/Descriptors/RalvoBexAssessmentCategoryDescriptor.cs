using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexAssessmentCategoryDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexAssessmentCategoryDescriptor
    {
    }
}
