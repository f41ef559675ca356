using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexAddressTypeDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexAddressTypeDescriptorDelete
    {
    }
}
