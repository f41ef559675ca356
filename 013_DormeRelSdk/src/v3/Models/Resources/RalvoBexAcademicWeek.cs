using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexAcademicWeek
    /// </summary>
    [DataContract]
    public partial class RalvoBexAcademicWeek
    {
    }
}
