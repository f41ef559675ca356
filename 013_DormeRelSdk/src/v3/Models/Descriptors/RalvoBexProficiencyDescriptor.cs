using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexProficiencyDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexProficiencyDescriptor
    {
    }
}
