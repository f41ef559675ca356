using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexRepeatIdentifierDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexRepeatIdentifierDescriptor
    {
    }
}
