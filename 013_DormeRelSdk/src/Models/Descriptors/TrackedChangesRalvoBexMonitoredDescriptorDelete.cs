using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexMonitoredDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexMonitoredDescriptorDelete
    {
    }
}
