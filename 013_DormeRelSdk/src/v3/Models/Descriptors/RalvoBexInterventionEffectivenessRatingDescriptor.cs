using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexInterventionEffectivenessRatingDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexInterventionEffectivenessRatingDescriptor
    {
    }
}
