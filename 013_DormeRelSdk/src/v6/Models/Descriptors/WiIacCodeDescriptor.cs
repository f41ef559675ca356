using System.Runtime.Serialization;

namespace DormeRel.Sdk.v6.Models.Descriptors
{
    /// <summary>
    /// WiIacCodeDescriptor
    /// </summary>
    [DataContract]
    public partial class WiIacCodeDescriptor
    {
    }
}
