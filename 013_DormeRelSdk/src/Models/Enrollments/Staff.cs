using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Enrollments
{
    /// <summary>
    /// Staff
    /// </summary>
    [DataContract]
    public partial class Staff
    {
    }
}
