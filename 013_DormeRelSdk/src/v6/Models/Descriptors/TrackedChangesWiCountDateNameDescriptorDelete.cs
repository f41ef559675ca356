using System.Runtime.Serialization;

namespace DormeRel.Sdk.v6.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesWiCountDateNameDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesWiCountDateNameDescriptorDelete
    {
    }
}
