using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexBehaviorDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexBehaviorDescriptorDelete
    {
    }
}
