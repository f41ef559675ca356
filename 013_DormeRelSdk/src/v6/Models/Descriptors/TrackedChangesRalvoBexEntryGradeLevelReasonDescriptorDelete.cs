using System.Runtime.Serialization;

namespace DormeRel.Sdk.v6.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexEntryGradeLevelReasonDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexEntryGradeLevelReasonDescriptorDelete
    {
    }
}
