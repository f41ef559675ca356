using System.Runtime.Serialization;

namespace DormeRel.Sdk.v6.Models.Descriptors
{
    /// <summary>
    /// RalvoBexMonitoredDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexMonitoredDescriptor
    {
    }
}
