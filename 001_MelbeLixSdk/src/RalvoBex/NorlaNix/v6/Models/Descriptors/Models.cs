// Models the API classes name and no file of the first commit declares. A model has only
// the properties that code reads or sets; JSON names are camelCase as the API uses them.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace RalvoBex.NorlaNix.v6.Models.Descriptors
{
    /// <summary>
    /// With no members under the DataContract attribute, Newtonsoft.Json and DataContractSerializer
    /// serialize nothing from it, so it writes as an empty object and reading it drops every field
    /// of the incoming JSON.
    /// </summary>
    [DataContract]
    public class RalvoBexElectronicMailTypeDescriptor
    {
    }

    [DataContract]
    public class RalvoBexEmploymentStatusDescriptor
    {
    }

    [DataContract]
    public class RalvoBexEntryGradeLevelReasonDescriptor
    {
    }

    /// <summary>
    /// The same holds for each class below: a property added to one of them needs a DataMember
    /// attribute as well, or both serializers skip it.
    /// </summary>
    [DataContract]
    public class RalvoBexXLearningModalityModalityTimeTypeDescriptor
    {
    }

    [DataContract]
    public class RalvoBexXLearningModalityModalityTypeDescriptor
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexElectronicMailTypeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexElectronicMailTypeDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexEmploymentStatusDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexEmploymentStatusDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexEntryGradeLevelReasonDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexEntryGradeLevelReasonDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexXLearningModalityModalityTimeTypeDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexXLearningModalityModalityTimeTypeDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesRalvoBexXLearningModalityModalityTypeDescriptorDelete
    {
    }

    /// <summary>
    /// Like the others, an instance read from a response holds no data, so code can only tell
    /// whether a value came back as null or not.
    /// </summary>
    [DataContract]
    public class TrackedChangesRalvoBexXLearningModalityModalityTypeDescriptorKeyChange
    {
    }
}
