using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexNetworkPurposeDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexNetworkPurposeDescriptor
    {
    }
}
