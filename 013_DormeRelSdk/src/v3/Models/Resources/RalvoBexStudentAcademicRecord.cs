using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexStudentAcademicRecord
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentAcademicRecord
    {
    }
}
