using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorKeyChange
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexDisciplineIncidentParticipationCodeDescriptorKeyChange
    {
    }
}
