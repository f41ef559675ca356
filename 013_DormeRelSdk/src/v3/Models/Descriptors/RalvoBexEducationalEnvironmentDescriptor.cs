using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexEducationalEnvironmentDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexEducationalEnvironmentDescriptor
    {
    }
}
