using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexInterventionPrescription
    /// </summary>
    [DataContract]
    public partial class RalvoBexInterventionPrescription
    {
    }
}
