using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// TrackedChangesRalvoBexSessionKeyChange
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexSessionKeyChange
    {
    }
}
