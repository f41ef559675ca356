using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexProgramCharacteristicDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexProgramCharacteristicDescriptor
    {
    }
}
