using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexSectionCharacteristicDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexSectionCharacteristicDescriptor
    {
    }
}
