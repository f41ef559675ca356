using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexParticipationStatusDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexParticipationStatusDescriptor
    {
    }
}
