using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Enrollments
{
    /// <summary>
    /// Staff
    /// </summary>
    [DataContract]
    public partial class Staff
    {
    }
}
