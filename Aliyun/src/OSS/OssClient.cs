namespace Aliyun.OSS
{
    using System;
    using System.IO;
    using System.Net.Http;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>
    /// Client of the object storage service at an endpoint, signing with an access key.
    /// </summary>
    public class OssClient
    {
        private static readonly HttpClient Http = new HttpClient();
        private readonly string _endpoint, _accessKeyId, _accessKeySecret;

        public OssClient(string endpoint, string accessKeyId, string accessKeySecret)
        {
            _endpoint = endpoint;
            _accessKeyId = accessKeyId;
            _accessKeySecret = accessKeySecret;
        }

        /// <summary>
        /// Uploads a local file as the object key; throws unless the service answers success.
        /// </summary>
        public void PutObject(string bucketName, string key, string fileToUpload)
        {
            string resource = "/" + bucketName + "/" + key;
            string date = DateTime.UtcNow.ToString("r");
            byte[] signature = HMACSHA1.HashData(Encoding.UTF8.GetBytes(_accessKeySecret), Encoding.UTF8.GetBytes("PUT\n\n\n" + date + "\n" + resource));
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Put, _endpoint + resource);
            request.Content = new ByteArrayContent(File.ReadAllBytes(fileToUpload));
            request.Headers.Add("Date", date);
            request.Headers.Add("Authorization", "OSS " + _accessKeyId + ":" + Convert.ToBase64String(signature));
            Http.Send(request).EnsureSuccessStatusCode();
        }
    }
}
