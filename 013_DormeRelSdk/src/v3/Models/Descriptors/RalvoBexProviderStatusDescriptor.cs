using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexProviderStatusDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexProviderStatusDescriptor
    {
    }
}
