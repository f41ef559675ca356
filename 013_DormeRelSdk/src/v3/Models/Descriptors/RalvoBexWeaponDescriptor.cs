using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexWeaponDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexWeaponDescriptor
    {
    }
}
