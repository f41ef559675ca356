using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexRatingLevelDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexRatingLevelDescriptorDelete
    {
    }
}
