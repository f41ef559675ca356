using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexEducationOrganizationNetwork
    /// </summary>
    [DataContract]
    public partial class RalvoBexEducationOrganizationNetwork
    {
    }
}
