using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexStudentInterventionAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentInterventionAssociation
    {
    }
}
