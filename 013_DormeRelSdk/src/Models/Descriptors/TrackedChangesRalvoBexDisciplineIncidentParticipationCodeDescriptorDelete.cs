using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorDelete
    {
    }
}
