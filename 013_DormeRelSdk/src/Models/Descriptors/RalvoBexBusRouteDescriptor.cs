using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexBusRouteDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexBusRouteDescriptor
    {
    }
}
