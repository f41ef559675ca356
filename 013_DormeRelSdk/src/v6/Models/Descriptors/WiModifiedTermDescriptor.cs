using System.Runtime.Serialization;

namespace DormeRel.Sdk.v6.Models.Descriptors
{
    /// <summary>
    /// WiModifiedTermDescriptor
    /// </summary>
    [DataContract]
    public partial class WiModifiedTermDescriptor
    {
    }
}
