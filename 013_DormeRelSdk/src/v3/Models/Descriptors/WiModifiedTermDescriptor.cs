using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// WiModifiedTermDescriptor
    /// </summary>
    [DataContract]
    public partial class WiModifiedTermDescriptor
    {
    }
}
