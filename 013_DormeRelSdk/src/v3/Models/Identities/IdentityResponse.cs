using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Identities
{
    /// <summary>
    /// IdentityResponse
    /// </summary>
    [DataContract]
    public partial class IdentityResponse
    {
    }
}
