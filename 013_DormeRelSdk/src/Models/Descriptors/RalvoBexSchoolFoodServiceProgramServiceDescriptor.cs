using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexSchoolFoodServiceProgramServiceDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexSchoolFoodServiceProgramServiceDescriptor
    {
    }
}
