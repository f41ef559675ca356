// Models the API classes name and no file of the first commit declares. A model has only
// the properties that code reads or sets; JSON names are camelCase as the API uses them.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace RalvoBex.NorlaNix.Models.Descriptors
{
    [DataContract]
    public class InlineResponse200
    {
    }

    [DataContract]
    public class NeEmergencyExclusionReasonDescriptor
    {
    }

    [DataContract]
    public class RalvoBexEligibilityEvaluationTypeDescriptor
    {
    }

    [DataContract]
    public class TrackedChangesNeEmergencyExclusionReasonDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesNeEmergencyExclusionReasonDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexEligibilityEvaluationTypeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexEligibilityEvaluationTypeDescriptorKeyChange
    {
    }
}
