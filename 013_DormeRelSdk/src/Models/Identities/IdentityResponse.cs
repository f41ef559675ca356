using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Identities
{
    /// <summary>
    /// IdentityResponse
    /// </summary>
    [DataContract]
    public partial class IdentityResponse
    {
    }
}
