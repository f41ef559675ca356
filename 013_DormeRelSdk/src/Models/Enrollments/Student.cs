using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Enrollments
{
    /// <summary>
    /// Student
    /// </summary>
    [DataContract]
    public partial class Student
    {
    }
}
