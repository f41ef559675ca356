/*
 * Declares discipline-incident calls: a delete by id with an optional ifMatch, a list query
 * returning RalvoBexDisciplineIncident items, and a create from one model.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public interface IDisciplineIncidentsApi : IApiAccessor
    {
        ApiResponse<Object> DeleteDisciplineIncidentByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// incidentIdentifier and schoolId come right after totalCount and can be passed by
        /// position or by name. Every argument defaults to null, so a call with no arguments is
        /// valid.
        /// </summary>
        ApiResponse<List<RalvoBexDisciplineIncident>> GetDisciplineIncidentsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string incidentIdentifier = null, long? schoolId = null, object unused9 = null, object unused10 = null, object unused11 = null, object unused12 = null, object unused13 = null, object unused14 = null, object unused15 = null, object unused16 = null, object unused17 = null, object unused18 = null, object unused19 = null);
        ApiResponse<Object> PostDisciplineIncidentWithHttpInfo (RalvoBexDisciplineIncident disciplineIncident);
    }
}
