using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexDiplomaLevelDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexDiplomaLevelDescriptor
    {
    }
}
