using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexCteProgramServiceDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexCteProgramServiceDescriptor
    {
    }
}
