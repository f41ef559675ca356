/*
 * Declares discipline-action calls: a delete by id with an optional ifMatch, a list query, and a
 * create from a RalvoBexDisciplineAction.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public interface IDisciplineActionsApi : IApiAccessor
    {
        ApiResponse<Object> DeleteDisciplineActionByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Because all arguments default to null, stateId and responsibilitySchoolId can be set by
        /// name, for example stateId: value, without passing the arguments that come before them.
        /// </summary>
        ApiResponse<List<RalvoBexDisciplineAction>> GetDisciplineActionsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, object unused7 = null, object unused8 = null, string stateId = null, long? responsibilitySchoolId = null, object unused11 = null, object unused12 = null, object unused13 = null, object unused14 = null, object unused15 = null, object unused16 = null, object unused17 = null, object unused18 = null);
        ApiResponse<Object> PostDisciplineActionWithHttpInfo (RalvoBexDisciplineAction disciplineAction);
    }
}
