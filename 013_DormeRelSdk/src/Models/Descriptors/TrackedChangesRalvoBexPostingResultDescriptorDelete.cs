using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexPostingResultDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexPostingResultDescriptorDelete
    {
    }
}
