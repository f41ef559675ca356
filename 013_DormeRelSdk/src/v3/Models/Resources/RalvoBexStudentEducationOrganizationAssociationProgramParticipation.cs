using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DormeRel.Sdk.Client;

namespace DormeRel.Sdk.v3.Models.Resources
{
    /// <summary>
    /// RalvoBexStudentEducationOrganizationAssociationProgramParticipation
    /// </summary>
    [DataContract]
    public partial class RalvoBexStudentEducationOrganizationAssociationProgramParticipation
    {
    }
}
