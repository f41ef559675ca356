using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// WiCountDateNameDescriptor
    /// </summary>
    [DataContract]
    public partial class WiCountDateNameDescriptor
    {
    }
}
