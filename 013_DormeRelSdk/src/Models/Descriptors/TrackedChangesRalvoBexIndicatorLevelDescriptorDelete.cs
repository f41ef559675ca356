using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexIndicatorLevelDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexIndicatorLevelDescriptorDelete
    {
    }
}
