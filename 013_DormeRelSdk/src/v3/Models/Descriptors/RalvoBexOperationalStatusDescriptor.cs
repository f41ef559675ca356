using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexOperationalStatusDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexOperationalStatusDescriptor
    {
    }
}
