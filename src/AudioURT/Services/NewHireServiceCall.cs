/*
 * Posts a stable-network notification to the internal NewHire API and returns the parsed reply. It
 * follows the same build-URL, post-JSON, deserialize pattern as the assessment calls. Its host and
 * branch come from the InternalApiUrlHostName and InternalApiUrlBranch settings.
 */
using AudioURT.SharedServiceWebApi.Models;
using Newtonsoft.Json;
using System;
using System.Configuration;
using System.Net;

namespace AudioURT.Services
{
    public class NewHireServiceCall
    {
        /// <summary>
        /// InformStableNetworkAsync
        /// </summary>
        /// <param name="informStableNetworkRequest">InformStableNetwork parameters</param>
        public static InformStableNetworkResponse InformStable(
            InformStableNetworkRequest informStableNetworkRequest)
        {
            InformStableNetworkResponse response = new InformStableNetworkResponse();
            string internalApiUrlHost = ConfigurationSettings.AppSettings["InternalApiUrlHostName"];
            string internalApiUrlBranch = ConfigurationSettings.AppSettings["InternalApiUrlBranch"];

            try
            {                
                string API_URL = "https://" + internalApiUrlHost + "/" + internalApiUrlBranch + "/api/NewHire/InformStableNetworkAsync";
                string _ser = JsonConvert.SerializeObject(informStableNetworkRequest);

                using (WebClient wb = new WebClient())
                {
                    wb.Headers[HttpRequestHeader.ContentType] = "application/json";

                    // This is a blocking POST: although the endpoint name ends in Async, the call
                    // waits for the full reply before returning.
                    var webResponse = wb.UploadString(API_URL, _ser);

                    response = JsonConvert.DeserializeObject<InformStableNetworkResponse>(webResponse);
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
