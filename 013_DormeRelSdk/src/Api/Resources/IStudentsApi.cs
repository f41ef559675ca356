/*
 * Declares a filtered list query, a create and an update-by-id for student records, on top of
 * IApiAccessor; no delete is declared. Only the list query returns a typed body.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public interface IStudentsApi : IApiAccessor
    {
        /// <summary>
        /// The 29 parameters interleave typed filters with object-typed parameters named unusedN,
        /// so name the arguments instead of relying on position.
        /// </summary>
        ApiResponse<List<RalvoBexStudent>> GetStudentsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string stateId = null, string personId = null, string sourceSystemDescriptor = null, string citizenshipStatusDescriptor = null, object unused11 = null, object unused12 = null, object unused13 = null, object unused14 = null, object unused15 = null, object unused16 = null, object unused17 = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string maidenName = null, string middleName = null, string multipleBirthStatus = null, string personalTitlePrefix = null, object unused26 = null, object unused27 = null, object unused28 = null);
        ApiResponse<Object> PostStudentWithHttpInfo (RalvoBexStudent student);
        /// <summary>
        /// Put takes the target id and the full RalvoBexStudent body, both without defaults;
        /// ifMatch is optional.
        /// </summary>
        ApiResponse<Object> PutStudentWithHttpInfo (string id, RalvoBexStudent student, string ifMatch = null);
    }
}
