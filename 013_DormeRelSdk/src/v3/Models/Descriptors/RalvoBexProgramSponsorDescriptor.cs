using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Descriptors
{
    /// <summary>
    /// RalvoBexProgramSponsorDescriptor
    /// </summary>
    [DataContract]
    public partial class RalvoBexProgramSponsorDescriptor
    {
    }
}
