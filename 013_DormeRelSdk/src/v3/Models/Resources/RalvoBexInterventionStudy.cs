using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexInterventionStudy
    /// </summary>
    [DataContract]
    public partial class RalvoBexInterventionStudy
    {
    }
}
