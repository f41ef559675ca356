using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexCharterStatusDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexCharterStatusDescriptor
    {
    }
}
