using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexInteractivityStyleDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexInteractivityStyleDescriptorDelete
    {
    }
}
