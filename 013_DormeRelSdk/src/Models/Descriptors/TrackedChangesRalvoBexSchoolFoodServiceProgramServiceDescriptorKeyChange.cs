using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorKeyChange
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorKeyChange
    {
    }
}
