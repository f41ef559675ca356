using System.Runtime.Serialization;

namespace DormeRel.Sdk.v6.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesWiModifiedTermDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesWiModifiedTermDescriptorDelete
    {
    }
}
