using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// IStudentProgramAssociationsApi
    /// </summary>
    [DataContract]
    public partial class IStudentProgramAssociationsApi
    {
    }
}
