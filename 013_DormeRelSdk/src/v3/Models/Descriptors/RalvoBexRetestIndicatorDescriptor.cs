using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexRetestIndicatorDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexRetestIndicatorDescriptor
    {
    }
}
