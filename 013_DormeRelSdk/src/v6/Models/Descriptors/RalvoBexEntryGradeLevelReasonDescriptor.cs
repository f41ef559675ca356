using System.Runtime.Serialization;

namespace DormeRel.Sdk.v6.Models.Descriptors
{
    /// <summary>
    /// RalvoBexEntryGradeLevelReasonDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexEntryGradeLevelReasonDescriptor
    {
    }
}
