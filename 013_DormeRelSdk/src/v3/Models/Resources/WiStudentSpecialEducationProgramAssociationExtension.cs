using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// WiStudentSpecialEducationProgramAssociationExtension
    /// </summary>
    [DataContract]
    public partial class WiStudentSpecialEducationProgramAssociationExtension
    {
    }
}
