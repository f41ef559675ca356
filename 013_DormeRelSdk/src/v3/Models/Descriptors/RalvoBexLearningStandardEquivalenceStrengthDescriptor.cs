using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexLearningStandardEquivalenceStrengthDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexLearningStandardEquivalenceStrengthDescriptor
    {
    }
}
