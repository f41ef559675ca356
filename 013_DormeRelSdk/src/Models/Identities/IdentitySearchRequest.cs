using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Identities
{
    /// <summary>
    /// IdentitySearchRequest
    /// </summary>
    [DataContract]
    public partial class IdentitySearchRequest
    {
    }
}
