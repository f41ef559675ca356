using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexDiagnosisDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexDiagnosisDescriptor
    {
    }
}
