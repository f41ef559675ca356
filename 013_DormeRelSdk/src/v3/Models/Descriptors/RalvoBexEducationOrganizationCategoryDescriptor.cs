using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexEducationOrganizationCategoryDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexEducationOrganizationCategoryDescriptor
    {
    }
}
