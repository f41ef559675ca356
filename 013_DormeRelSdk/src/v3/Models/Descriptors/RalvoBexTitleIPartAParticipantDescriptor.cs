using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexTitleIPartAParticipantDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexTitleIPartAParticipantDescriptor
    {
    }
}
