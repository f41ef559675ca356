using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexStudentHomelessProgramAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentHomelessProgramAssociation
    {
    }
}
