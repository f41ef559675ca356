using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Enrollments
{
    /// <summary>
    /// Student
    /// </summary>
    [DataContract]
    public partial class Student
    {
    }
}
