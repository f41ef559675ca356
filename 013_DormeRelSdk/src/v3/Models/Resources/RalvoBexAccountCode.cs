using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexAccountCode
    /// </summary>
    [DataContract]
    public partial class RalvoBexAccountCode
    {
    }
}
