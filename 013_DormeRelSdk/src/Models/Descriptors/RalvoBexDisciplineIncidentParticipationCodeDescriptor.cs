using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexDisciplineIncidentParticipationCodeDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexDisciplineIncidentParticipationCodeDescriptor
    {
    }
}
