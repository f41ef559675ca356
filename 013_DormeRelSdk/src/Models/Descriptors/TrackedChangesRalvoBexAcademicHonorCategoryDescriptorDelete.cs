using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete
    {
    }
}
