/*
 * Declares the staff lookup that a Staffs API client exposes, on top of the members inherited from
 * IApiAccessor. The one query takes only optional, nullable paging and filter values and returns
 * an ApiResponse that wraps a list of RalvoBexStaff records.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;

namespace DormeRel.Sdk.Api.Resources
{
    public interface IStaffsApi : IApiAccessor
    {
        /// <summary>
        /// This method has 23 optional parameters, and many of them share a type, such as the
        /// string descriptors and the bool? flags. Passing arguments by name keeps each value on
        /// its intended filter.
        /// </summary>
        ApiResponse<List<RalvoBexStaff>> GetStaffsWithHttpInfo (int? offset = null, int? limit = null, string orderBy = null, bool? totalCount = null, string staffUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string citizenshipStatusDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, DateTime? birthDate = null, string firstName = null, string generationCodeSuffix = null, bool? highlyQualifiedTeacher = null, bool? hispanicLatinoEthnicity = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, double? yearsOfPriorProfessionalExperience = null, double? yearsOfPriorTeachingExperience = null);
    }
}
