using System.Runtime.Serialization;

namespace DormeRel.Sdk.v6.Models.Descriptors
{
    /// <summary>
    /// RalvoBexHomelessProgramServiceDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexHomelessProgramServiceDescriptor
    {
    }
}
