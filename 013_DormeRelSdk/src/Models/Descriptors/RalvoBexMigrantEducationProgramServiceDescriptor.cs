using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexMigrantEducationProgramServiceDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexMigrantEducationProgramServiceDescriptor
    {
    }
}
