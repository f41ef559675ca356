using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexSubmissionStatusDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexSubmissionStatusDescriptorDelete
    {
    }
}
