using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// TrackedChangesRalvoBexSectionKeyChange
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexSectionKeyChange
    {
    }
}
