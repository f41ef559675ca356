using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Identities
{
    /// <summary>
    /// IdentitySearchResponse
    /// </summary>
    [DataContract]
    public partial class IdentitySearchResponse
    {
    }
}
