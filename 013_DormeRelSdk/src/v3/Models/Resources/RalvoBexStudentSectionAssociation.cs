using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexStudentSectionAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentSectionAssociation
    {
    }
}
