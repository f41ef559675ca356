/*
 * Data contract declaring no members, so serialization writes no fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalvoBex.MN.Sdk.Models.Descriptors
{
    [DataContract]
    public class TrackedChangesMnFundingSourceDescriptorKeyChange
    {
    }
}
