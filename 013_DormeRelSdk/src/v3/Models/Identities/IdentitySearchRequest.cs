using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Identities
{
    /// <summary>
    /// IdentitySearchRequest
    /// </summary>
    [DataContract]
    public partial class IdentitySearchRequest
    {
    }
}
