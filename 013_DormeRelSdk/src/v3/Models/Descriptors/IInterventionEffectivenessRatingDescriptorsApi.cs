using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// IInterventionEffectivenessRatingDescriptorsApi
    /// </summary>
    [DataContract]
    public partial class IInterventionEffectivenessRatingDescriptorsApi
    {
    }
}
