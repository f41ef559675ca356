using System.Runtime.Serialization;

namespace DormeRel.Sdk.v6.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexAbsenceEventCategoryDescriptorDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexAbsenceEventCategoryDescriptorDelete
    {
    }
}
