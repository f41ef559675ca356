// Models the API classes name and no file of the first commit declares. A model has only
// the properties that code reads or sets; JSON names are camelCase as the API uses them.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace MelbeLix.Sdk.v7.Models.Descriptors
{
    [DataContract]
    public class EdfixcrdcProgramCostDescriptor
    {
    }

    [DataContract]
    public class EdfixcrdcRestraintCategoryDescriptor
    {
    }

    [DataContract]
    public class EdfixcrdcUngradedDetailDescriptor
    {
    }

    [DataContract]
    public class TrackedChangesEdfixcrdcProgramCostDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesEdfixcrdcProgramCostDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesEdfixcrdcRestraintCategoryDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesEdfixcrdcRestraintCategoryDescriptorKeyChange
    {
    }

    [DataContract]
    public class TrackedChangesEdfixcrdcUngradedDetailDescriptorDelete
    {
    }

    [DataContract]
    public class TrackedChangesEdfixcrdcUngradedDetailDescriptorKeyChange
    {
    }
}
