using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorDelete
    {
    }
}
