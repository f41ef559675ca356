using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// TrackedChangesRalvoBexSchoolChoiceImplementStatusDescriptorKeyChange
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexSchoolChoiceImplementStatusDescriptorKeyChange
    {
    }
}
