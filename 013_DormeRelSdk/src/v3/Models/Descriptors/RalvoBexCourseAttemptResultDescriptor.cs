using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexCourseAttemptResultDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexCourseAttemptResultDescriptor
    {
    }
}
