using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexTermDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexTermDescriptor
    {
    }
}
