using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange
    {
    }
}
