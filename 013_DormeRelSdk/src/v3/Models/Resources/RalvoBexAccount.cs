using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexAccount
    /// </summary>
    [DataContract]
    public partial class RalvoBexAccount
    {
    }
}
