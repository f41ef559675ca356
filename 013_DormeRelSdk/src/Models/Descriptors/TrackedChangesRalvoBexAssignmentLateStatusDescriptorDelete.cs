using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexAssignmentLateStatusDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexAssignmentLateStatusDescriptorDelete
    {
    }
}
