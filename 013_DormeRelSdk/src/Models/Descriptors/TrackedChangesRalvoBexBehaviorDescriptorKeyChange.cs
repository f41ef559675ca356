using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexBehaviorDescriptorKeyChange
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexBehaviorDescriptorKeyChange
    {
    }
}
