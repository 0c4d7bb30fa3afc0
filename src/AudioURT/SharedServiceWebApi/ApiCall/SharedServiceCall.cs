/*
 * Calls the internal shared-service web API over HTTPS through WebClient and maps its JSON replies
 * onto response objects. Both methods build the base address from the InternalApiUrlHostName and
 * InternalApiUrlBranch app settings, read on every call. GetApplicationDetails sends a GET with
 * the hash and application name in the query; GenerateUUID POSTs the serialized request. Network,
 * HTTP and JSON errors are rethrown to the caller unchanged.
 */
using System;
using Newtonsoft.Json;
using System.Net;
using AudioURT.SharedServiceWebApi.Models;
using System.Configuration;

namespace AudioURT.SharedServiceWebApi.ApiCall
{
    public class SharedServiceCall
    {
        static public ApplicationDetailsResponse GetApplicationDetails(ApplicationDetailsRequest applicationDetailsRequest)
        {
            ApplicationDetailsResponse applicationDetailsResponse = new ApplicationDetailsResponse();

            // A missing setting reads as null, which concatenates as an empty URL segment.
            String PublicDomainName = ConfigurationSettings.AppSettings["InternalApiUrlHostName"];
            String SubDomain = ConfigurationSettings.AppSettings["InternalApiUrlBranch"];

            try
            {
                String urlString = @"https://" + PublicDomainName + "/" + SubDomain + "/api/Application";
                // Query values are URL-encoded, so characters like '&' or spaces in them reach the
                // service unchanged.
                var requestString = urlString
                    + "/?hash="
                    + WebUtility.UrlEncode(applicationDetailsRequest.Hash)
                    + "&applicationName="
                    + WebUtility.UrlEncode(applicationDetailsRequest.ApplicationName);

                using (var client = new WebClient())
                {
                    client.Headers[HttpRequestHeader.ContentType] = "application/json";

                    // DownloadString issues a GET and throws WebException when the service answers
                    // with an error status.
                    var response = client.DownloadString(requestString);

                    // A body of the JSON literal null makes this, and the method's result, null.
                    applicationDetailsResponse = JsonConvert.DeserializeObject<ApplicationDetailsResponse>(response);

                }
            }
            catch (Exception ex)
            {
                throw;
            }

            return applicationDetailsResponse;
        }

        static public GenerateUUIDResponse GenerateUUID(GenerateUUIDRequest request)
        {
            GenerateUUIDResponse generateUUIDResponse = new GenerateUUIDResponse();

            string PublicDomainName = ConfigurationSettings.AppSettings["InternalApiUrlHostName"];
            string SubDomain = ConfigurationSettings.AppSettings["InternalApiUrlBranch"];

            try
            {
                string urlString = @"https://" + PublicDomainName + "/" + SubDomain + "/api/Util/GenerateMachineUuidAsync";
                var jsonString = JsonConvert.SerializeObject(request);

                using (var client = new WebClient())
                {
                    client.Headers[HttpRequestHeader.ContentType] = "application/json";

                    // UploadString with no method argument sends a POST; the body is the request
                    // as JSON, so Hash and StringPairBag nest as objects.
                    var response = client.UploadString(urlString, jsonString);

                    generateUUIDResponse = JsonConvert.DeserializeObject<GenerateUUIDResponse>(response);
                }
            }
            catch (Exception ex)
            {
                throw;
            }

            return generateUUIDResponse;
        }
    }
}
