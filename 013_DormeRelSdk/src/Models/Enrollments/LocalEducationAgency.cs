using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Enrollments
{
    /// <summary>
    /// LocalEducationAgency
    /// </summary>
    [DataContract]
    public partial class LocalEducationAgency
    {
    }
}
