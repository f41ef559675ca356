using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Immunizations
{
    /// <summary>
    /// ImmunizationsStudentResponse
    /// </summary>
    [DataContract]
    public partial class ImmunizationsStudentResponse
    {
    }
}
