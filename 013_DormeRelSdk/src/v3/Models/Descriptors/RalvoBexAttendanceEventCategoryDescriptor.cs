using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexAttendanceEventCategoryDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexAttendanceEventCategoryDescriptor
    {
    }
}
