/*
 * Builds a machine fingerprint from WMI hardware properties and exchanges it for a UUID from the
 * shared service. UUIDManager.GetUUID joins CPU, BIOS, motherboard and memory values;
 * UtilApi.GenerateUUID wraps them under the key FullHardware and posts them through
 * SharedServiceCall. The returned Identifier goes into a static field, so StoredUuid gives every
 * caller in the process the latest result. Both classes hold the API hash in static fields, so
 * each new instance overwrites it for all.
 */
using System;
using System.Collections.Generic;
using System.Text;
using AudioURT.SharedServiceWebApi;
using AudioURT.SharedServiceWebApi.Models;
using System.Security.Cryptography;
using Newtonsoft.Json;
using System.Management;

namespace AudioURT.SharedServiceWebApi
{
    public class UtilApi
    {
        static string _apiHash = string.Empty;

        public UtilApi(string apiHash)
        {
            _apiHash = apiHash;
        }

        public GenerateUUIDResponse GenerateUUID(string hardwareString)
        {
            // The request uses the program's hash, not the hash given to the constructor.
            var hash = new Hash { ApiHash = Constants.URT_APIHASH };
            var kv = new KeyValue();
            kv.Key = "FullHardware";
            kv.Value = hardwareString;

            var kvs = new List<KeyValue>();
            kvs.Add(kv);

            var spb = new StringPairBag { KeyValues = kvs };

            var generateUUIDRequest = new GenerateUUIDRequest();
            generateUUIDRequest.Hash = hash;
            generateUUIDRequest.StringPairBag = spb;

            return AudioURT.SharedServiceWebApi.ApiCall.SharedServiceCall.GenerateUUID(generateUUIDRequest);
        }
    }

    /// <summary>
    /// Single UUIDManager for Agent
    /// </summary>
    public class UUIDManager
    {
        /// <summary>
        /// Shared by all instances; null until a GetUUID call completes without throwing.
        /// </summary>
        static string _apiHash = string.Empty;
        static string storedUuid;
        UtilApi _utilWS;

        public UUIDManager(string apiHash)
        {
            _apiHash = apiHash;
            _utilWS = new UtilApi(_apiHash);
        }

        public static string StoredUuid
        {
            get { return storedUuid; }
        }

        /// <summary>
        /// The order CPU, BIOS, motherboard, memory, joined without separators, fixes the string
        /// sent; changing it or any property value changes the input to the service.
        /// </summary>
        public static string GetHardwareString()
        {
            string hardwareString = string.Empty;
            try
            {
                // If any lookup throws, the exception goes on to the caller: an empty string would
                // be sent as this machine's fingerprint.
                hardwareString = cpuId() + biosId() + baseId() + memoryId();
            }
            catch (Exception)
            {
                throw;
            }
            return hardwareString;
        }


        /// <summary>
        /// Failures are swallowed: storedUuid keeps its earlier value and the caller gets null, the
        /// Identifier of the default response.
        /// </summary>
        public string GetUUID()
        {
            GenerateUUIDResponse response = new GenerateUUIDResponse();
            try
            {
                response = _utilWS.GenerateUUID(GetHardwareString());
                storedUuid = response.Identifier;
            }
            catch (Exception)
            {
            }

            return response.Identifier;
        }

        // This code for get MachindeId UUID
        static string GetHash(string s)
        {
            // Hashes the ASCII bytes of s with MD5, non-ASCII characters becoming '?', and formats
            // the 16-byte digest as eight dash-joined groups of four hex digits.
            MD5 sec = new MD5CryptoServiceProvider();
            ASCIIEncoding enc = new ASCIIEncoding();
            byte[] bt = enc.GetBytes(s);
            return GetHexString(sec.ComputeHash(bt));
        }

        /// <summary>
        /// Writes each byte as two uppercase hex digits, high nibble first, with a dash after every
        /// second byte except the last; bytes 0x0F, 0xA3, 0x10 give 0FA3-10.
        /// </summary>
        static string GetHexString(byte[] bt)
        {
            string s = string.Empty;
            for (int i = 0; i < bt.Length; i++)
            {
                byte b = bt[i];
                int n, n1, n2;
                n = b;
                n1 = n & 15;
                n2 = (n >> 4) & 15;
                // Nibble values 10 to 15 map to 'A' to 'F' by offset from 'A'; 0xA3 gives n2 = 10,
                // so 'A'.
                if (n2 > 9)
                    s += ((char)(n2 - 10 + 'A')).ToString();
                else
                    s += n2.ToString();
                if (n1 > 9)
                    s += ((char)(n1 - 10 + 'A')).ToString();
                else
                    s += n1.ToString();
                if ((i + 1) != bt.Length && (i + 1) % 2 == 0) s += "-";
            }
            return s;
        }

        #region Original Device ID Getting Code

        //Return a hardware identifier
        static string identifier(string wmiClass, string wmiProperty)
        {
            // Appends the property of every instance of the WMI class in enumeration order, so two
            // memory modules give both serials back to back; no instances give an empty string.
            string result = "";
            System.Management.ManagementClass mc = new System.Management.ManagementClass(wmiClass);
            System.Management.ManagementObjectCollection moc = mc.GetInstances();
            foreach (System.Management.ManagementObject mo in moc)
            {
                try
                {
                    // A missing or null property throws and that instance adds nothing; errors
                    // creating the class or listing instances are not caught here.
                    result += mo[wmiProperty].ToString();                        
                }
                catch
                {
                }
                mo.Dispose();
            }
            moc.Dispose();
            mc.Dispose();
            return result;
        }

        /// <summary>
        /// MaxClockSpeed is appended only when UniqueId and ProcessorId are both empty; with those
        /// empty, Name X and speed 3000, the result is X3000.
        /// </summary>
        static string cpuId()
        {
            //Uses first CPU identifier available in order of preference
            //Don't get all identifiers, as it is very time consuming
            string retVal = identifier("Win32_Processor", "UniqueId");
            if (retVal == "") //If no UniqueID, use ProcessorID
            {
                retVal = identifier("Win32_Processor", "ProcessorId");
                if (retVal == "") //If no ProcessorId, use Name
                {
                    retVal = identifier("Win32_Processor", "Name");
                    if (retVal == "") //If no Name, use Manufacturer
                    {
                        retVal = identifier("Win32_Processor", "Manufacturer");
                    }
                    //Add clock speed for extra security
                    retVal += identifier("Win32_Processor", "MaxClockSpeed");
                }
            }
            return retVal;
        }

        //BIOS Identifier
        static string biosId()
        {
            return identifier("Win32_BIOS", "Manufacturer")
            + identifier("Win32_BIOS", "SMBIOSBIOSVersion")
            + identifier("Win32_BIOS", "IdentificationCode")
            + identifier("Win32_BIOS", "SerialNumber")
            + identifier("Win32_BIOS", "ReleaseDate")
            + identifier("Win32_BIOS", "Version");
        }

        //Motherboard ID
        static string baseId()
        {
            return identifier("Win32_BaseBoard", "Model")
            + identifier("Win32_BaseBoard", "Manufacturer")
            + identifier("Win32_BaseBoard", "Name")
            + identifier("Win32_BaseBoard", "SerialNumber");
        }

        // Get physical memory serialnumber and capacity
        static string memoryId()
        {
            // All serial numbers come first, then all capacities, not each module's pair in turn.
            return identifier("Win32_PhysicalMemory", "SerialNumber")
            + identifier("Win32_PhysicalMemory", "Capacity");
        }

        #endregion

    }
}
