/*
 * Uploads a local file to OSS under a "temp/" key, taking the file path and key suffix from the
 * command line, and reports the result on the console and through the exit code.
 */
using Aliyun.OSS;
using System;

namespace Aliyun.OSS.Samples{

    public class Program
    {
        public static int Main(string[] args)
        {
            string endpoint = "http://oss-cn-beijing.aliyuncs.com";
            string accessKeyId = "<your-access-key-id>";
            string accessKeySecret = "<your-access-key-secret>";
            string bucketName = "<your-bucket-name>";
            
            //it will override the endpoint and bucketName if the params are given
            if (args.Length > 3)
            {
                // Only applies when four or more arguments are given, so a third argument on its
                // own is ignored.
                endpoint = args[2];
                bucketName = args[3];
            }
            // With fewer than two arguments these reads throw before any upload starts.
            string fileName = args[0];
            // For example, an args[1] of "a.txt" gives the key "temp/a.txt".
            string keyName = "temp/" + args[1];

            var client = new OssClient(endpoint,accessKeyId, accessKeySecret);
            try
            {
                client.PutObject(bucketName, keyName, fileName);
                Console.WriteLine("Put object succeeded");
            }
            catch (Exception ex)
            {
                Console.WriteLine("Put object failed, {0}", ex.Message);
                // The exit code is -1 when the upload throws and 0 when it succeeds.
                return -1;
            }

            return 0;
        }
    }
}
