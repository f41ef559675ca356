using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexLocaleDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexLocaleDescriptor
    {
    }
}
