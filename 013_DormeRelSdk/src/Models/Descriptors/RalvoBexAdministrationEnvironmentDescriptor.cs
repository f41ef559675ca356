using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexAdministrationEnvironmentDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexAdministrationEnvironmentDescriptor
    {
    }
}
