using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// WiCountDateReceivingServiceDescriptor
    /// </summary>
    [DataContract]
    public partial class WiCountDateReceivingServiceDescriptor
    {
    }
}
