using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexDeliveryMethodDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexDeliveryMethodDescriptor
    {
    }
}
