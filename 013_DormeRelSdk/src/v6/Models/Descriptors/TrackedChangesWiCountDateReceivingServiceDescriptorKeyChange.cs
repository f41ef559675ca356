using System.Runtime.Serialization;

namespace DormeRel.Sdk.v6.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesWiCountDateReceivingServiceDescriptorKeyChange
    /// </summary>
    [DataContract]
    public partial class TrackedChangesWiCountDateReceivingServiceDescriptorKeyChange
    {
    }
}
