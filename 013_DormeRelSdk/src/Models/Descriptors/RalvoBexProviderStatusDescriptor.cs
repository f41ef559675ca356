using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexProviderStatusDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexProviderStatusDescriptor
    {
    }
}
