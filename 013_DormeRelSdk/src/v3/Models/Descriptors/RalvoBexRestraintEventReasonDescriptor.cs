using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexRestraintEventReasonDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexRestraintEventReasonDescriptor
    {
    }
}
