using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexProviderProfitabilityDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexProviderProfitabilityDescriptor
    {
    }
}
