using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexBehaviorDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexBehaviorDescriptor
    {
    }
}
