using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexStaffProgramAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexStaffProgramAssociation
    {
    }
}
