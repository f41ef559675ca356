using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexPlatformTypeDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexPlatformTypeDescriptor
    {
    }
}
