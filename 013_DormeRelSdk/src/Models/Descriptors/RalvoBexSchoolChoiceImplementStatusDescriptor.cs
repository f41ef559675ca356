using System.Runtime.Serialization;

namespace DormeRel.Sdk.Models.Descriptors
{
    /// <summary>
    /// RalvoBexSchoolChoiceImplementStatusDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexSchoolChoiceImplementStatusDescriptor
    {
    }
}
