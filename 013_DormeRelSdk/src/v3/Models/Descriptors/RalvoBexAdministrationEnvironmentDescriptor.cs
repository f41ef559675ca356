using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexAdministrationEnvironmentDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexAdministrationEnvironmentDescriptor
    {
    }
}
