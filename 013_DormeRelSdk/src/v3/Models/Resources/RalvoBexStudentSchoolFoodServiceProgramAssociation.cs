using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexStudentSchoolFoodServiceProgramAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentSchoolFoodServiceProgramAssociation
    {
    }
}
