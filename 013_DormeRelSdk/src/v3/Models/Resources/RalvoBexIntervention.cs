using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexIntervention
    /// </summary>
    [DataContract]
    public partial class RalvoBexIntervention
    {
    }
}
