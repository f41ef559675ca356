using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// TrackedChangesRalvoBexSessionDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexSessionDelete
    {
    }
}
