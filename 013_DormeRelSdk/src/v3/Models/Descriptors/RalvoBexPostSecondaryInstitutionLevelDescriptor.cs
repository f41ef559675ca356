using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexPostSecondaryInstitutionLevelDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexPostSecondaryInstitutionLevelDescriptor
    {
    }
}
