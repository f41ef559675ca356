using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    public interface IStudentsApi : IApiAccessor
    {

        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="ifMatch"></param>
        /// <returns></returns>
        void DeleteStudentById(string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="ifMatch"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteStudentByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="ifMatch"></param>

        /// <returns>ApiResponse of Object(void)</returns>

        ApiResponse<Object> DeleteStudentByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="ifMatch"></param>

        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentByIdAsyncWithHttpInfo(string id, string ifMatch = null);

            /// <summary>
            /// 
            /// </summary>
            /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
            /// <param name="limit">Sets the maximum number of items to be returned in the response body. (optional)</param>
            /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion values of resources returned. (optional)</param>
            /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion values of resources returned. (optional)</param>
            /// <returns>List&lt;RalvoBexStudent&gt;</returns>

            List<RalvoBexStudent> DeletesStudents (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

            /// <summary>
            /// 
            /// </summary>
            /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
            /// <param name="limit">Sets the maximum number of items to be returned in the response body. (optional)</param>
            /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion values of resources returned. (optional)</param>
            /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion values of resources returned. (optional)</param>
            /// <returns>Task of List&lt;RalvoBexStudent&gt;</returns>

            System.Threading.Tasks.Task<List<RalvoBexStudent>> DeletesStudentsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

            /// <summary>
            /// 
            /// </summary>
            /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
            /// <param name="limit">Sets the maximum number of items to be returned in the response body. (optional)</param>
            /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion values of resources returned. (optional)</param>
            /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion values of resources returned. (optional)</param>

            /// <returns>ApiResponse of List&lt;RalvoBexStudent&gt;</returns>

            ApiResponse<List<RalvoBexStudent>> DeletesStudentsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
            /// <summary>
            /// 
            /// </summary>
            /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
            /// <param name="limit">Sets the maximum number of items to be returned in the response body. (optional)</param>
            /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion values of resources returned. (optional)</param>
            /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion values of resources returned. (optional)</param>

            /// <returns>Task of ApiResponse (List&lt;RalvoBexStudent&gt;)</returns>
            System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudent>>> DeletesStudentsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

            /// <summary>
            /// 
            /// </summary>
            /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
            /// <param name="limit">Sets the maximum number of items to be returned in the response body. (optional)</param>
            /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion values of resources returned. (optional)</param>
            /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion values of resources returned. (optional)</param>
            /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
            /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
            /// <param name="personId">A unique alphanumeric code assigned to a person. (optional)</param>
            /// <param name="sourceSystemDescriptor">The system code or name providing the student data. (optional)</param>
            /// <param name="citizenshipStatusDescriptor">An indication of whether the student is a citizen of the country, and if not what type of visa or residency permit was given. (optional)</param>
            /// <param name="birthCountryDescriptor">The country of the person&#39;s birth. (optional)</param>
            /// <param name="birthSexDescriptor">A person&#39;s gender at birth. (optional)</param>
            /// <param name="birthStateAbbreviationDescriptor">The abbreviation for the state (within the United States) or outlying area of the United States in which an individual was born. (optional)</param>
            /// <param name="birthCity">The name of the city in which an individual was born. (optional)</param>
            /// <param name="birthDate">The month, day, and year on which an individual was born. (optional)</param>
            /// <param name="birthInternationalProvince">The name of the international province or state in which an individual was born. (optional)</param>
            /// <param name="dateEnteredUS">The date an individual (born outside of the United States) entered the United States. (optional)</param>
            /// <param name="firstName">A name given to an individual at birth, baptism, or during another naming ceremony. (optional)</param>
            /// <param name="generationCodeSuffix">An appendage, if any, used to denote an individual&#39;s generation in his family (e.g., Jr., Sr., III). (optional)</param>
            /// <param name="id"> (optional)</param>
            /// <param name="lastSurname">The name by which an individual is known and which he shares commonly with members of his family. (optional)</param>
            /// <param name="maidenName">The woman&#39;s current legal last name prior to martial name change. (optional)</param>
            /// <param name="middleName">A secondary name given to an individual at birth, baptism, or during another naming ceremony. (optional)</param>
            /// <param name="multipleBirthStatus">An indication that this person was one of multiple individuals (e.g., twins, triplets, etc.) born in the same birthing. (optional)</param>
            /// <param name="personalTitlePrefix">A prefix used to denote an individual&#39;s title (e.g., Ms., Miss, Mr.). (optional)</param>

            /// <returns>List&lt;RalvoBexStudent&gt;</returns>

            List<RalvoBexStudent> GetStudents (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string studentUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string citizenshipStatusDescriptor = null, string birthCountryDescriptor = null, string birthSexDescriptor = null, string birthStateAbbreviationDescriptor = null, string birthCity = null, DateTime? birthDate = null, string birthInternationalProvince = null, DateTime? dateEnteredUS = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string maidenName = null, string middleName = null, bool? multipleBirthStatus = null, string personalTitlePrefix = null);

            /// <summary>
            /// 
            /// </summary>
            /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
            /// <param name="limit">Sets the maximum number of items to be returned in the response body. (optional)</param>
            /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion values of resources returned. (optional)</param>
            /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion values of resources returned. (optional)</param>
            /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
            /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
            /// <param name="personId">A unique alphanumeric code assigned to a person. (optional)</param>
            /// <param name="sourceSystemDescriptor">The system code or name providing the student data. (optional)</param>
            /// <param name="citizenshipStatusDescriptor">An indication of whether the student is a citizen of the country, and if not what type of visa or residency permit was given. (optional)</param>
            /// <param name="birthCountryDescriptor">The country of the person&#39;s birth. (optional)</param>
            /// <param name="birthSexDescriptor">A person&#39;s gender at birth. (optional)</param>
            /// <param name="birthStateAbbreviationDescriptor">The abbreviation for the state (within the United States) or outlying area of the United States in which an individual was born. (optional)</param>
            /// <param name="birthCity">The name of the city in which an individual was born. (optional)</param>
            /// <param name="birthDate">The month, day, and year on which an individual was born. (optional)</param>
            /// <param name="birthInternationalProvince">The name of the international province or state in which an individual was born. (optional)</param>
            /// <param name="dateEnteredUS">The date an individual (born outside of the United States) entered the United States. (optional)</param>
            /// <param name="firstName">A name given to an individual at birth, baptism, or during another naming ceremony. (optional)</param>
            /// <param name="generationCodeSuffix">An appendage, if any, used to denote an individual&#39;s generation in his family (e.g., Jr., Sr., III). (optional)</param>
            /// <param name="id"> (optional)</param>
            /// <param name="lastSurname">The name by which an individual is known and which he shares commonly with members of his family. (optional)</param>
            /// <param name="maidenName">The woman&#39;s current legal last name prior to martial name change. (optional)</param>
            /// <param name="middleName">A secondary name given to an individual at birth, baptism, or during another naming ceremony. (optional)</param>
            /// <param name="multipleBirthStatus">An indication that this person was one of multiple individuals (e.g., twins, triplets, etc.) born in the same birthing. (optional)</param>
            /// <param name="personalTitlePrefix">A prefix used to denote an individual&#39;s title (e.g., Ms., Miss, Mr.). (optional)</param>
            /// <returns>Task of List&lt;RalvoBexStudent&gt;</returns>

            System.Threading.Tasks.Task<List<RalvoBexStudent>> GetStudentsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string studentUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string citizenshipStatusDescriptor = null, string birthCountryDescriptor = null, string birthSexDescriptor = null, string birthStateAbbreviationDescriptor = null, string birthCity = null, DateTime? birthDate = null, string birthInternationalProvince = null, DateTime? dateEnteredUS = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string maidenName = null, string middleName = null, bool? multipleBirthStatus = null, string personalTitlePrefix = null);

            /// <summary>
            /// 
            /// </summary>
            /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
            /// <param name="limit">Sets the maximum number of items to be returned in the response body. (optional)</param>
            /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion values of resources returned. (optional)</param>
            /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion values of resources returned. (optional)</param>
            /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
            /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
            /// <param name="personId">A unique alphanumeric code assigned to a person. (optional)</param>
            /// <param name="sourceSystemDescriptor">The system code or name providing the student data. (optional)</param>
            /// <param name="citizenshipStatusDescriptor">An indication of whether the student is a citizen of the country, and if not what type of visa or residency permit was given. (optional)</param>
            /// <param name="birthCountryDescriptor">The country of the person&#39;s birth. (optional)</param>
            /// <param name="birthSexDescriptor">A person&#39;s gender at birth. (optional)</param>
            /// <param name="birthStateAbbreviationDescriptor">The abbreviation for the state (within the United States) or outlying area of the United States in which an individual was born. (optional)</param>
            /// <param name="birthCity">The name of the city in which an individual was born. (optional)</param>
            /// <param name="birthDate">The month, day, and year on which an individual was born. (optional)</param>
            /// <param name="birthInternationalProvince">The name of the international province or state in which an individual was born. (optional)</param>
            /// <param name="dateEnteredUS">The date an individual (born outside of the United States) entered the United States. (optional)</param>
            /// <param name="firstName">A name given to an individual at birth, baptism, or during another naming ceremony. (optional)</param>
            /// <param name="generationCodeSuffix">An appendage, if any, used to denote an individual&#39;s generation in his family (e.g., Jr., Sr., III). (optional)</param>
            /// <param name="id"> (optional)</param>
            /// <param name="lastSurname">The name by which an individual is known and which he shares commonly with members of his family. (optional)</param>
            /// <param name="maidenName">The woman&#39;s current legal last name prior to martial name change. (optional)</param>
            /// <param name="middleName">A secondary name given to an individual at birth, baptism, or during another naming ceremony. (optional)</param>
            /// <param name="multipleBirthStatus">An indication that this person was one of multiple individuals (e.g., twins, triplets, etc.) born in the same birthing. (optional)</param>
            /// <param name="personalTitlePrefix">A prefix used to denote an individual&#39;s title (e.g., Ms., Miss, Mr.). (optional)</param>

            /// <returns>ApiResponse of List&lt;RalvoBexStudent&gt;</returns>
            ApiResponse<List<RalvoBexStudent>> GetStudentsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string studentUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string citizenshipStatusDescriptor = null, string birthCountryDescriptor = null, string birthSexDescriptor = null, string birthStateAbbreviationDescriptor = null, string birthCity = null, DateTime? birthDate = null, string birthInternationalProvince = null, DateTime? dateEnteredUS = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string maidenName = null, string middleName = null, bool? multipleBirthStatus = null, string personalTitlePrefix = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Sets the maximum number of items to be returned in the response body. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set the lower bound of the ChangeVersion values of resources returned. (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set the upper bound of the ChangeVersion values of resources returned. (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response. If set to false, &#39;Total-Count&#39; header will not be provided. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="personId">A unique alphanumeric code assigned to a person. (optional)</param>
        /// <param name="sourceSystemDescriptor">The system code or name providing the student data. (optional)</param>
        /// <param name="citizenshipStatusDescriptor">An indication of whether the student is a citizen of the country, and if not what type of visa or residency permit was given. (optional)</param>
        /// <param name="birthCountryDescriptor">The country of the person&#39;s birth. (optional)</param>
        /// <param name="birthSexDescriptor">A person&#39;s gender at birth. (optional)</param>
        /// <param name="birthStateAbbreviationDescriptor">The abbreviation for the state (within the United States) or outlying area of the United States in which an individual was born. (optional)</param>
        /// <param name="birthCity">The name of the city in which an individual was born. (optional)</param>
        /// <param name="birthDate">The month, day, and year on which an individual was born. (optional)</param>
        /// <param name="birthInternationalProvince">The name of the international province or state in which an individual was born. (optional)</param>
        /// <param name="dateEnteredUS">The date an individual (born outside of the United States) entered the United States. (optional)</param>
        /// <param name="firstName">A name given to an individual at birth, baptism, or during another naming ceremony. (optional)</param>
        /// <param name="generationCodeSuffix">An appendage, if any, used to denote an individual&#39;s generation in his family (e.g., Jr., Sr., III). (optional)</param>
        /// <param name="id"> (optional)</param>
        /// <param name="lastSurname">The name by which an individual is known and which he shares commonly with members of his family. (optional)</param>
        /// <param name="maidenName">The woman&#39;s current legal last name prior to martial name change. (optional)</param>
        /// <param name="middleName">A secondary name given to an individual at birth, baptism, or during another naming ceremony. (optional)</param>
        /// <param name="multipleBirthStatus">An indication that this person was one of multiple individuals (e.g., twins, triplets, etc.) born in the same birthing. (optional)</param>
        /// <param name="personalTitlePrefix">A prefix used to denote an individual&#39;s title (e.g., Ms., Miss, Mr.). (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudent&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudent>>> GetStudentsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string studentUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string citizenshipStatusDescriptor = null, string birthCountryDescriptor = null, string birthSexDescriptor = null, string birthStateAbbreviationDescriptor = null, string birthCity = null, DateTime? birthDate = null, string birthInternationalProvince = null, DateTime? dateEnteredUS = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string maidenName = null, string middleName = null, bool? multipleBirthStatus = null, string personalTitlePrefix = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="ifNoneMatch"></param>
        /// <returns>RalvoBexStudent</returns>
        RalvoBexStudent GetStudentsById(string id, string ifNoneMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="ifNoneMatch"></param>
        /// <returns>Task of RalvoBexStudent</returns>
        System.Threading.Tasks.Task<RalvoBexStudent> GetStudentsByIdAsync(string id, string ifNoneMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="ifNoneMatch"></param>
        /// <returns>ApiResponse of RalvoBexStudent</returns>
        ApiResponse<RalvoBexStudent> GetStudentsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="ifNoneMatch"></param>
        /// <returns>Task of ApiResponse (RalvoBexStudent)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudent>> GetStudentsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="student"> (required)</param>

        /// <returns></returns>
        void PostStudent(RalvoBexStudent student);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="student"> (required)</param>

        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostStudentAsync(RalvoBexStudent student);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="student"> (required)</param>

        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostStudentWithHttpInfo(RalvoBexStudent student);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="student"> (required)</param>

        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentAsyncWithHttpInfo(RalvoBexStudent student);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="student"> (required)</param>
        /// <param name="ifMatch"></param>

        /// <returns></returns>

        void PutStudent(string id, RalvoBexStudent student, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="student"> (required)</param>
        /// <param name="ifMatch"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutStudentAsync(string id, RalvoBexStudent student, string ifMatch = null);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="student"> (required)</param>
        /// <param name="ifMatch"></param>

        /// <returns>ApiResponse of Object(void)</returns>

        ApiResponse<Object> PutStudentWithHttpInfo(string id, RalvoBexStudent student, string ifMatch = null);
        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"> (required)</param>
        /// <param name="student"> (required)</param>
        /// <param name="ifMatch"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentAsyncWithHttpInfo(string id, RalvoBexStudent student, string ifMatch = null);
    }
}
