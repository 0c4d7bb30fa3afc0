/*
 * Measures download and upload throughput against given URLs, in whole megabytes per second times
 * eight. GetDownloadSpeed times a full download and keeps the bytes. GetUploadSpeed then posts the
 * second half of those bytes as a multipart form and times that. Because the upload clears the
 * stored data, a download must come before each upload.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;

namespace AudioURT.Network
{
    public class SpeedTest
    {
        /// <summary>
        /// Filled by GetDownloadSpeed and cleared by GetUploadSpeed.
        /// </summary>
        byte[] speedTestData;
        /// <summary>
        /// Counts failed downloads over the object's life and is not reset on success, so three
        /// retries in total are allowed across all calls.
        /// </summary>
        int speedDownloadRetries;
        int speedUploadRetries;

        public double GetDownloadSpeed(string downloadUrl)
        {
            try
            {
                double st, finish, timeTaken, speed;
                int length;
                Uri downloadUri = new Uri(downloadUrl);
                st = Math.Round(Convert.ToDouble(Environment.TickCount), 0);

                using (var objWebClient = new WebClient())
                {
                    objWebClient.Proxy = new WebProxy();
                    speedTestData = objWebClient.DownloadData(downloadUri);
                    length = speedTestData.Length;
                }
                finish = Math.Floor(Convert.ToDouble(Environment.TickCount - st));

                // A transfer within one tick counts as 1 ms, so the speed is never NaN or
                // infinite.
                timeTaken = Math.Max(finish, 1) / 1000;
                // Integer division keeps whole mebibytes only, so 3,500,000 bytes give 3. Over 2 s
                // that is 1.5, reported as 12 after the multiply by 8, and anything under
                // 1,048,576 bytes gives 0.
                speed = Math.Round((((length / 1024) / 1024) / timeTaken), 2);
                speed = speed * 8;
                return speed;
            }
            catch (Exception ex)
            {
                // After a failure the method calls itself again, and once the count reaches 3 the
                // exception goes to the caller.
                if (speedDownloadRetries < 3)
                {
                    speedDownloadRetries++;
                    return this.GetDownloadSpeed(downloadUrl);
                }
                else
                    throw ex;
            }
        }

        public double GetUploadSpeed(string uploadUrl)
        {
            // Throws if no download has stored data since the last upload. An odd length leaves
            // the extra byte in the upload half, so 5 bytes give 3.
            byte[] data = speedTestData.Skip(speedTestData.Length / 2).ToArray();
            int length = data.Length;
            double finish, st, timeTaken, speed;
            // Timing starts before the request body is built, so encoding time counts toward the
            // upload.
            st = Math.Floor(Convert.ToDouble(Environment.TickCount));
      
            Uri uploadUri = new Uri(uploadUrl);
            using (var objWebClient = new WebClient())
            {

                string boundary = "------------------------" +
                      DateTime.Now.Ticks.ToString("x");
                objWebClient.Proxy = new WebProxy();
                // Latin-1 maps each byte to one character and back, so the data is sent unchanged.
                objWebClient.Encoding = Encoding.GetEncoding("ISO-8859-1");
                string Dataenc = objWebClient.Encoding.GetString(data);
                objWebClient.Headers.Add("Content-Type",
                      "multipart/form-data; boundary=" +
                      boundary);

                // The payload goes as Latin-1 text in a single multipart field named "file".
                var header = string.Format(
                                 "--{0}\r\nContent-Disposition: form-data; "
               + "name=\"file\"; filename=\"upload.dat\""
               + "\r\n"
               + "Content-Type: application/x-msdownload\r\n\r\n{1}\r\n"
              + "--{0}--\r\n", boundary, Dataenc);

                byte[] reqformdata = objWebClient.Encoding.GetBytes(header);

                objWebClient.UploadData(uploadUri,
                                                "POST", reqformdata);
            }

            finish = Math.Floor(Convert.ToDouble(Environment.TickCount - st));
            timeTaken = Math.Max(finish, 1) / 1000;
            // Uses the raw data length, not the size of the larger form body that was sent.
            speed = Math.Round((((length / 1024) / 1024) / timeTaken), 2);
            speed = speed * 8;
            data = null;
            // With the buffer cleared, the next upload needs a fresh download first.
            speedTestData = null;
            GC.Collect();
            return speed;
        }
    }
}
