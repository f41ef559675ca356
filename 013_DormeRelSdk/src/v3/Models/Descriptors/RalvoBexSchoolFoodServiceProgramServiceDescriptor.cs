using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexSchoolFoodServiceProgramServiceDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexSchoolFoodServiceProgramServiceDescriptor
    {
    }
}
