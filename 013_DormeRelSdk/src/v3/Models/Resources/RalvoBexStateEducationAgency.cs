using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexStateEducationAgency
    /// </summary>
    [DataContract]
    public partial class RalvoBexStateEducationAgency
    {
    }
}
