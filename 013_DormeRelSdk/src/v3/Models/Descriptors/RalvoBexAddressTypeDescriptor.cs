using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexAddressTypeDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexAddressTypeDescriptor
    {
    }
}
