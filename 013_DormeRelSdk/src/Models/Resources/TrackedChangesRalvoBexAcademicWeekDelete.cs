using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// TrackedChangesRalvoBexAcademicWeekDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexAcademicWeekDelete
    {
    }
}
