using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// RalvoBexStaffAbsenceEvent
    /// </summary>
    [DataContract]
    public partial class RalvoBexStaffAbsenceEvent
    {
    }
}
