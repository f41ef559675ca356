using System.Runtime.Serialization;

namespace DormeRel.Sdk.v6.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesWiCountDateReceivingServiceDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesWiCountDateReceivingServiceDescriptorDelete
    {
    }
}
