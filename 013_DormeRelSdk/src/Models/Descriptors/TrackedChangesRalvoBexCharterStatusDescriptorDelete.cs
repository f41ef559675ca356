using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexCharterStatusDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexCharterStatusDescriptorDelete
    {
    }
}
