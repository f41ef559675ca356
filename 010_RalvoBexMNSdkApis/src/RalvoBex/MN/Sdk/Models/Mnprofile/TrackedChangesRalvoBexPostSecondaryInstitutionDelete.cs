/*
 * A data contract with no members at all, so any instance serializes to an empty JSON object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Mnprofile
{
    [DataContract]
    public class TrackedChangesRalvoBexPostSecondaryInstitutionDelete
    {
    }
}
