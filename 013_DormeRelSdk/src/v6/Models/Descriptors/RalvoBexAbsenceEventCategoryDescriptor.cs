using System.Runtime.Serialization;

namespace DormeRel.Sdk.v6.Models.Descriptors
{
    /// <summary>
    /// RalvoBexAbsenceEventCategoryDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexAbsenceEventCategoryDescriptor
    {
    }
}
