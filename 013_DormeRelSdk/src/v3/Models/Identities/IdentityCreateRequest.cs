using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Identities
{
    /// <summary>
    /// IdentityCreateRequest
    /// </summary>
    [DataContract]
    public partial class IdentityCreateRequest
    {
    }
}
