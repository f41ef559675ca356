using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexEducationOrganizationNetworkAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexEducationOrganizationNetworkAssociation
    {
    }
}
