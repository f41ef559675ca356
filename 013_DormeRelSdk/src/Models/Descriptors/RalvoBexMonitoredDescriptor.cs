using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexMonitoredDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexMonitoredDescriptor
    {
    }
}
