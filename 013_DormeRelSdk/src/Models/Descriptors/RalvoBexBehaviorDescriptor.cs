using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexBehaviorDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexBehaviorDescriptor
    {
    }
}
