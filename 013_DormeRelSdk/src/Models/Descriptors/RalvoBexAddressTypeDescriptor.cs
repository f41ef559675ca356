using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexAddressTypeDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexAddressTypeDescriptor
    {
    }
}
