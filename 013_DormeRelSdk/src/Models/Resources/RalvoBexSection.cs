using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// RalvoBexSection
    /// </summary>
    [DataContract]
    public partial class RalvoBexSection
    {
    }
}
