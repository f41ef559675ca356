using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// TrackedChangesRalvoBexSourceDimensionDelete
    /// </summary>
    [DataContract]
    public partial class TrackedChangesRalvoBexSourceDimensionDelete
    {
    }
}
