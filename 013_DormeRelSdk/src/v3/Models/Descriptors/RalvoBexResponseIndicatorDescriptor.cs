using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexResponseIndicatorDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexResponseIndicatorDescriptor
    {
    }
}
