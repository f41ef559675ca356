using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// TrackedChangesRalvoBexSourceDimensionKeyChange
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexSourceDimensionKeyChange
    {
    }
}
