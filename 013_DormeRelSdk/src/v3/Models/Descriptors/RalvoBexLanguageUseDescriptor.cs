using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexLanguageUseDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexLanguageUseDescriptor
    {
    }
}
