using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Identities
{
    /// <summary>
    /// IdentityCreateRequest
    /// </summary>
    [DataContract]
    public partial class IdentityCreateRequest
    {
    }
}
