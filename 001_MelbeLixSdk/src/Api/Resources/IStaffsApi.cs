/*
 * Declares a single list method for RalvoBexStaff records; this contract has no delete or post
 * method.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IStaffsApi : IApiAccessor
    {
        /// <summary>
        /// Takes twenty-seven optional parameters. They begin with paging, change versions and
        /// totalCount. Person filters follow, such as names, birthDate, descriptors, loginId and
        /// two double-valued experience counts. The list ends with id and useSnapshot.
        /// </summary>
        ApiResponse<List<RalvoBexStaff>> GetStaffsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string staffUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string citizenshipStatusDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, DateTime? birthDate = null, string firstName = null, string generationCodeSuffix = null, bool? highlyQualifiedTeacher = null, bool? hispanicLatinoEthnicity = null, string lastSurname = null, long? loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, double? yearsOfPriorProfessionalExperience = null, double? yearsOfPriorTeachingExperience = null, string id = null, bool? useSnapshot = null);
    }
}
