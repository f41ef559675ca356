using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexBusRouteDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexBusRouteDescriptorDelete
    {
    }
}
