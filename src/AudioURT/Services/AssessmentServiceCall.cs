/*
 * Wraps a set of assessment web API endpoints as static, blocking calls. Every method reads the
 * host name and branch from the application settings and builds an HTTPS URL under
 * /api/Assessment/. It then serializes its request object to JSON, posts it with a fresh WebClient
 * and deserializes the JSON reply into its return type. GetUSBConfigurationList is the one
 * exception: it sends a GET with no body. The methods share no state, so they can be called in any
 * order, and each lets transport and JSON errors reach the caller.
 */
using System;
using Newtonsoft.Json;
using System.Net;

using System.Collections.Generic;
using AudioURT.Models;
using System.Configuration;

namespace AudioURT.Services
{
    /// <summary>
    /// Holds only static methods, so callers never construct or dispose an instance.
    /// </summary>
    public class AssessmentServiceCall
    {
        /// <summary>
        /// StartSession
        /// </summary>
        /// <param name="request">StartSessionRequest Parameters</param>
        public static SessionInfo startSession(StartSessionRequest request)
        {
            // Stays null only if the reply body is the JSON literal null. Otherwise it is
            // overwritten, or an exception leaves the method first.
            SessionInfo session = null;
            // A missing key makes AppSettings return null, which concatenates as an empty string,
            // leaving that URL segment empty.
            string webApiUrlHost = ConfigurationSettings.AppSettings["WebApiUrlHostName"];
            string webApiUrlBranch = ConfigurationSettings.AppSettings["WebApiUrlBranch"];

            try
            {
                string API_URL = "https://" + webApiUrlHost + "/" + webApiUrlBranch + "/api/Assessment/startSession";
                string _ser = JsonConvert.SerializeObject(request);

                // A new WebClient is created per call and disposed by the using block, so headers
                // never carry over between calls.
                using (WebClient wb = new WebClient())
                {
                    wb.Headers[HttpRequestHeader.ContentType] = "application/json";

                    // UploadString without a method argument sends POST and blocks until the whole
                    // reply body is read. A non-success HTTP status surfaces as a WebException.
                    var response = wb.UploadString(API_URL, _ser);

                    // Under Json.NET defaults, unknown JSON properties are ignored and missing
                    // ones keep their default values.
                    session = JsonConvert.DeserializeObject<SessionInfo>(response);
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace, so all failures are left to
                // the caller.
                throw;
            }

            return session;
        }

        /// <summary>
        /// GetUUIDAgent
        /// </summary>
        /// <param name="request">GetUUIDAgentRequest Parameters</param>
        public static List<string> GetUUIDAgent(GetUUIDAgentRequest request)
        {
            List<string> _uuid = new List<string>();
            string webApiUrlHost = ConfigurationSettings.AppSettings["WebApiUrlHostName"];
            string webApiUrlBranch = ConfigurationSettings.AppSettings["WebApiUrlBranch"];

            try
            {
                string API_URL = "https://" + webApiUrlHost + "/" + webApiUrlBranch + "/api/Assessment/getUUIDAgent";
                string _ser = JsonConvert.SerializeObject(request);

                using (WebClient wb = new WebClient())
                {
                    wb.Headers[HttpRequestHeader.ContentType] = "application/json";

                    var response = wb.UploadString(API_URL, _ser);

                    // The reply must be a JSON array of strings such as ["a","b"]; a body of null
                    // yields null rather than the empty list created above.
                    _uuid = JsonConvert.DeserializeObject<List<string>>(response);
                }
            }
            catch (Exception)
            {
                throw;
            }

            return _uuid;
        }

        /// <summary>
        /// GetUUIDApplicant
        /// </summary>
        /// <param name="request">GetUUIDApplicantRequest Parameters</param>
        public static List<string> GetUUIDApplicant(GetUUIDApplicantRequest request)
        {
            List<string> _uuid = new List<string>();
            string webApiUrlHost = ConfigurationSettings.AppSettings["WebApiUrlHostName"];
            string webApiUrlBranch = ConfigurationSettings.AppSettings["WebApiUrlBranch"];

            try
            {
                // Same contract as GetUUIDAgent, posted to getUUIDApplicant with the applicant
                // request.
                string API_URL = "https://" + webApiUrlHost + "/" + webApiUrlBranch + "/api/Assessment/getUUIDApplicant";
                string _ser = JsonConvert.SerializeObject(request);

                using (WebClient wb = new WebClient())
                {
                    wb.Headers[HttpRequestHeader.ContentType] = "application/json";

                    var response = wb.UploadString(API_URL, _ser);

                    _uuid = JsonConvert.DeserializeObject<List<string>>(response);
                }
            }
            catch (Exception)
            {
                throw;
            }

            return _uuid;
        }

        /// <summary>
        /// GetVersion
        /// </summary>
        /// <param name="request">GetVersionRequest Paraments</param>
        public static GetVersionRequest GetVersion(GetVersionRequest request)
        {
            GetVersionRequest version = null;
            string webApiUrlHost = ConfigurationSettings.AppSettings["WebApiUrlHostName"];
            string webApiUrlBranch = ConfigurationSettings.AppSettings["WebApiUrlBranch"];

            try
            {
                string API_URL = "https://" + webApiUrlHost + "/" + webApiUrlBranch + "/api/Assessment/getVersion";
                string _ser = JsonConvert.SerializeObject(request);

                using (WebClient wb = new WebClient())
                {
                    wb.Headers[HttpRequestHeader.ContentType] = "application/json";

                    var response = wb.UploadString(API_URL, _ser);

                    // The same type serves as request and reply. The server's JSON is read into a
                    // new object rather than updating the one passed in.
                    version = JsonConvert.DeserializeObject<GetVersionRequest>(response);
                }
            }
            catch (Exception)
            {
                throw;
            }

            return version;
        }

        /// <summary>
        /// GetUSBConfigurationList
        /// </summary>
        public static List<GetUSBConfigRequest> GetUSBConfigurationList()
        {
            var response = new List<GetUSBConfigRequest>();
            string webApiUrlHost = ConfigurationSettings.AppSettings["WebApiUrlHostName"];
            string webApiUrlBranch = ConfigurationSettings.AppSettings["WebApiUrlBranch"];

            try
            {
                string API_URL = "https://" + webApiUrlHost + "/" + webApiUrlBranch + "/api/Assessment/getUSBConfigurationList";
              
                using (WebClient wb = new WebClient())
                {
                    wb.Headers[HttpRequestHeader.ContentType] = "application/json";

                    // DownloadString issues a GET with no request body; this is the only call here
                    // that takes no request object.
                    var webResponse = wb.DownloadString(API_URL);

                    // The reply must be a JSON array of GetUSBConfigRequest objects.
                    response = JsonConvert.DeserializeObject<List<GetUSBConfigRequest>>(webResponse);
                }
            }
            catch (Exception)
            {
                throw;
            }

            return response;
        }

        /// <summary>
        /// getUSBRequirementLink
        /// </summary>
        /// <param name="request">GetUSBRequirementRequest Paraments</param>
        public static GetUSBRequirementRequest getUSBRequirementLink(GetUSBRequirementRequest request)
        {
            GetUSBRequirementRequest response = new GetUSBRequirementRequest();
            string webApiUrlHost = ConfigurationSettings.AppSettings["WebApiUrlHostName"];
            string webApiUrlBranch = ConfigurationSettings.AppSettings["WebApiUrlBranch"];

            try
            {
                string API_URL = "https://" + webApiUrlHost + "/" + webApiUrlBranch + "/api/Assessment/getUSBRequirementLink";
                string _ser = JsonConvert.SerializeObject(request);

                using (WebClient wb = new WebClient())
                {
                    wb.Headers[HttpRequestHeader.ContentType] = "application/json";

                    var webResponse = wb.UploadString(API_URL, _ser);

                    // Request and reply share the GetUSBRequirementRequest type. The object
                    // created at the top is replaced by the deserialized one.
                    response = JsonConvert.DeserializeObject<GetUSBRequirementRequest>(webResponse);
                }
            }
            catch (Exception)
            {
                throw;
            }

            return response;
        }

        /// <summary>
        /// startSessionAgent
        /// </summary>
        /// <param name="request">StartSessionAgentRequest Parameters</param>
        public static SessionInfo StartSessionAgent(StartSessionAgentRequest request)
        {
            SessionInfo response = new SessionInfo();
            string webApiUrlHost = ConfigurationSettings.AppSettings["WebApiUrlHostName"];
            string webApiUrlBranch = ConfigurationSettings.AppSettings["WebApiUrlBranch"];

            try
            {
                string API_URL = "https://" + webApiUrlHost + "/" + webApiUrlBranch + "/api/Assessment/startSessionAgent";
                string _ser = JsonConvert.SerializeObject(request);

                using (WebClient wb = new WebClient())
                {
                    wb.Headers[HttpRequestHeader.ContentType] = "application/json";

                    var webResponse = wb.UploadString(API_URL, _ser);

                    // Yields the same SessionInfo shape as startSession, but from the
                    // startSessionAgent endpoint with an agent request.
                    response = JsonConvert.DeserializeObject<SessionInfo>(webResponse);
                }
            }
            catch (Exception)
            {

                throw;
            }

            return response;
        }

        /// <summary>
        /// processERTAssessment
        /// </summary>
        /// <param name="request">ProcessERTAssessmentRequest Parameters</param>
        public static ProcessISAAssessmentResponse ProcessERTAssessment(ProcessERTAssessmentRequest request)
        {            
            ProcessISAAssessmentResponse response = new ProcessISAAssessmentResponse();
            string webApiUrlHost = ConfigurationSettings.AppSettings["WebApiUrlHostName"];
            string webApiUrlBranch = ConfigurationSettings.AppSettings["WebApiUrlBranch"];

            try
            {
                string API_URL = "https://" + webApiUrlHost + "/" + webApiUrlBranch + "/api/Assessment/processERTAssessment";
                string _ser = JsonConvert.SerializeObject(request);

                using (WebClient wb = new WebClient())
                {
                    wb.Headers[HttpRequestHeader.ContentType] = "application/json";

                    var webResponse = wb.UploadString(API_URL, _ser);

                    // The ERT request's reply is read as ProcessISAAssessmentResponse, so the JSON
                    // must match that type's members.
                    response = JsonConvert.DeserializeObject<ProcessISAAssessmentResponse>(webResponse);
                }
            }
            catch (Exception)
            {
                throw;
            }

            return response;
        }

    }
}
