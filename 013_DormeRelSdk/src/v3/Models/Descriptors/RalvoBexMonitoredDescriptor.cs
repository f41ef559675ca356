using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexMonitoredDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexMonitoredDescriptor
    {
    }
}
