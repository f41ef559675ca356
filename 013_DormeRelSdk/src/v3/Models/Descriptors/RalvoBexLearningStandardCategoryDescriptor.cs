using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexLearningStandardCategoryDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexLearningStandardCategoryDescriptor
    {
    }
}
