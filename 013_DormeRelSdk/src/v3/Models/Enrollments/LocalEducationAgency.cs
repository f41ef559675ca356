using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Enrollments
{
    /// <summary>
    /// LocalEducationAgency
    /// </summary>
    [DataContract]
    public partial class LocalEducationAgency
    {
    }
}
