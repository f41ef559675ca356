using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexLearningStandardScopeDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexLearningStandardScopeDescriptor
    {
    }
}
