using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// WiModifiedTermDescriptor
    /// </summary>
    [DataContract]
    public partial class WiModifiedTermDescriptor
    {
    }
}
