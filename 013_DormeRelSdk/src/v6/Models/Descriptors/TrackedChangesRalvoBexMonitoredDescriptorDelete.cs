using System.Runtime.Serialization;

namespace DormeRel.Sdk.v6.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexMonitoredDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexMonitoredDescriptorDelete
    {
    }
}
