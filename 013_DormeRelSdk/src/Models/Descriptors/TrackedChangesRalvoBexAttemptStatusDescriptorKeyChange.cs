using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexAttemptStatusDescriptorKeyChange
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexAttemptStatusDescriptorKeyChange
    {
    }
}
