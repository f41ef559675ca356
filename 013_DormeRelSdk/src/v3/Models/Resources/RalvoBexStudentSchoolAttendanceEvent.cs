using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexStudentSchoolAttendanceEvent
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentSchoolAttendanceEvent
    {
    }
}
