using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexStudentCharacteristicDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentCharacteristicDescriptor
    {
    }
}
