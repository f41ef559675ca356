using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// RalvoBexAcademicWeek
    /// </summary>
    [DataContract]
    public partial class RalvoBexAcademicWeek
    {
    }
}
