/*
 * Declares grade calls: a delete by id with an optional ifMatch, a list query returning
 * RalvoBexGrade items, and a create from a RalvoBexGrade.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public interface IGradesApi : IApiAccessor
    {
        ApiResponse<Object> DeleteGradeByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// schoolId, localCourseCode, sectionIdentifier, stateId and id are spread through a long
        /// list of optional slots that all default to null. Named arguments such as
        /// sectionIdentifier: value avoid positional miscounts.
        /// </summary>
        ApiResponse<List<RalvoBexGrade>> GetGradesWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, object unused7 = null, object unused8 = null, object unused9 = null, long? schoolId = null, object unused11 = null, object unused12 = null, string localCourseCode = null, object unused14 = null, string sectionIdentifier = null, object unused16 = null, string stateId = null, object unused18 = null, object unused19 = null, object unused20 = null, object unused21 = null, object unused22 = null, string id = null, object unused24 = null, object unused25 = null, object unused26 = null);
        ApiResponse<Object> PostGradeWithHttpInfo (RalvoBexGrade grade);
    }
}
