using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// TrackedChangesRalvoBexStaffAbsenceEventKeyChange
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexStaffAbsenceEventKeyChange
    {
    }
}
