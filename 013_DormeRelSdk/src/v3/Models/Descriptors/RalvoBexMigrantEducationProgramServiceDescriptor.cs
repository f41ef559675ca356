using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexMigrantEducationProgramServiceDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexMigrantEducationProgramServiceDescriptor
    {
    }
}
