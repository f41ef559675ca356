using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesWiModifiedTermDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesWiModifiedTermDescriptorDelete
    {
    }
}
