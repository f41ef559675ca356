using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// TrackedChangesRalvoBexSectionDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexSectionDelete
    {
    }
}
