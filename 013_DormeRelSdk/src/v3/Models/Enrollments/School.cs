using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Enrollments
{
    /// <summary>
    /// School
    /// </summary>
    [DataContract]
    public partial class School
    {
    }
}
