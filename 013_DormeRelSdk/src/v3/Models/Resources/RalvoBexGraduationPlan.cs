using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexGraduationPlan
    /// </summary>
    [DataContract]
    public partial class RalvoBexGraduationPlan
    {
    }
}
