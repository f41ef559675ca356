using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Identities
{
    /// <summary>
    /// IdentitySearchResponse
    /// </summary>
    [DataContract]
    public partial class IdentitySearchResponse
    {
    }
}
