using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Enrollments
{
    /// <summary>
    /// Section
    /// </summary>
    [DataContract]
    public partial class Section
    {
    }
}
