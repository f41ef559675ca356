using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexRaceDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexRaceDescriptorDelete
    {
    }
}
