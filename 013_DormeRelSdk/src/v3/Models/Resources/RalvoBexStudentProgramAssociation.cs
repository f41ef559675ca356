using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexStudentProgramAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentProgramAssociation
    {
    }
}
