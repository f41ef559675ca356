using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexReporterDescriptionDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexReporterDescriptionDescriptor
    {
    }
}
