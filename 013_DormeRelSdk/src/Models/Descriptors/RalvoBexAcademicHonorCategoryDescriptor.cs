using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexAcademicHonorCategoryDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexAcademicHonorCategoryDescriptor
    {
    }
}
