using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// TrackedChangesRalvoBexAcademicWeekKeyChange
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexAcademicWeekKeyChange
    {
    }
}
