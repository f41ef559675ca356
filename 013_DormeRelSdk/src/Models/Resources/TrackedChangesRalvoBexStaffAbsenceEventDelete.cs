using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// TrackedChangesRalvoBexStaffAbsenceEventDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexStaffAbsenceEventDelete
    {
    }
}
