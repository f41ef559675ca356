using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.Models.Resources
{
    /// <summary>
    /// RalvoBexStudentEducationOrganizationAssociationDisabilityDisabilityDiagnosi
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentEducationOrganizationAssociationDisabilityDisabilityDiagnosi
    {
    }
}
