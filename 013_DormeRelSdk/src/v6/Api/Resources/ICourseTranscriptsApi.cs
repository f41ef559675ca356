/*
 * Declares a single operation that posts a course transcript and returns the status and headers.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v6.Models.Resources;

namespace DormeRel.Sdk.v6.Api.Resources
{
    public interface ICourseTranscriptsApi : IApiAccessor
    {
        ApiResponse<Object> PostCourseTranscriptWithHttpInfo (RalvoBexCourseTranscript courseTranscript);
    }
}
