using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexEducationOrganizationIdentificationSystemDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexEducationOrganizationIdentificationSystemDescriptor
    {
    }
}
