using System.Runtime.Serialization;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexSurveySectionResponseStaffTargetAssociation
    /// </summary>
    [DataContract]
    public partial class RalvoBexSurveySectionResponseStaffTargetAssociation
    {
    }
}
