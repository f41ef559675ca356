using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexAssessmentItemCategoryDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexAssessmentItemCategoryDescriptor
    {
    }
}
