using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Enrollments
{
    /// <summary>
    /// School
    /// </summary>
    [DataContract]
    public partial class School
    {
    }
}
