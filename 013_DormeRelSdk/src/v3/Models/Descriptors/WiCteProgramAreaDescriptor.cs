using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// WiCteProgramAreaDescriptor
    /// </summary>
    [DataContract]
    public partial class WiCteProgramAreaDescriptor
    {
    }
}
