using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Enrollments
{
    /// <summary>
    /// Section
    /// </summary>
    [DataContract]
    public partial class Section
    {
    }
}
