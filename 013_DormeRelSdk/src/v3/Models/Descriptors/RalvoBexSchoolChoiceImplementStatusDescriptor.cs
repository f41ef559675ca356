using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexSchoolChoiceImplementStatusDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexSchoolChoiceImplementStatusDescriptor
    {
    }
}
