using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexStudentIdentificationSystemDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentIdentificationSystemDescriptor
    {
    }
}
