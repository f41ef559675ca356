using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexDisplacedStudentStatusDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexDisplacedStudentStatusDescriptor
    {
    }
}
