using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexStudentParticipationCodeDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentParticipationCodeDescriptor
    {
    }
}
