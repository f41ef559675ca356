using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Immunizations
{
    /// <summary>
    /// ImmunizationsStudentResponse
    /// </summary>
    [DataContract]
    public partial class ImmunizationsStudentResponse
    {
    }
}
