/*
 * Reports an applicant's network-check result to the new-hire service and turns any reply code
 * other than WSSucceedCode, null included, into an exception.
 */
using System;
using AudioURT.SharedServiceWebApi.Models;
using AudioURT.Services;

namespace AudioURT.SharedServiceWebApi
{
    public class NewHireWebService
    {
        Hash _hash = new Hash();
        public static string WSSucceedCode = "WS-NH-0000";

        public NewHireWebService(string apiHash)
        {
            _hash.ApiHash = apiHash;
        }

        public void InformStableNetwork(string hirepointID, bool success)
        {
            Applicant applicant = new Applicant();
            applicant.hirepointId = hirepointID;
            // The stored hash is copied into a new Hash per request, so the request never shares
            // the _hash object.
            Hash hash = new Hash();
            hash.ApiHash = _hash.ApiHash;
            InformStableNetworkResponse response = NewHireServiceCall.InformStable(new InformStableNetworkRequest { Applicant = applicant, Hash = hash, Success = success });
            if (response.ErrorCode != WSSucceedCode)
            {
                throw new Exception(response.ErrorDescription + "\n Technical Issue Inform Stable Network = " + response.ErrorCode);
            }
        }

    }
}
