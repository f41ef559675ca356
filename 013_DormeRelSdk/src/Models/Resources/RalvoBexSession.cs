using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// RalvoBexSession
    /// </summary>
    [DataContract]
    public partial class RalvoBexSession
    {
    }
}
