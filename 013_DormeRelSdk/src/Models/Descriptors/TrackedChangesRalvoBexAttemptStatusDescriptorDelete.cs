using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexAttemptStatusDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexAttemptStatusDescriptorDelete
    {
    }
}
