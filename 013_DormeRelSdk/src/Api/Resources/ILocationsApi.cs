/*
 * Declares location calls: a delete by id with an optional ifMatch, and a create from a
 * RalvoBexLocation, both returning an untyped ApiResponse.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public interface ILocationsApi : IApiAccessor
    {
        ApiResponse<Object> DeleteLocationByIdWithHttpInfo (string id, string ifMatch = null);
        ApiResponse<Object> PostLocationWithHttpInfo (RalvoBexLocation location);
    }
}
