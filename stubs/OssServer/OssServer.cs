// A stand-in for the object storage service: it saves signed PUT /<bucket>/<key> bodies under a root folder.
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Listens on the prefix from construction on; Run() serves.
/// </summary>
public class OssServer
{
    private readonly HttpListener _listener = new HttpListener();
    private readonly string _root, _secret;

    public OssServer(string prefix, string root, string secret)
    {
        _root = root;
        _secret = secret;
        _listener.Prefixes.Add(prefix);
        _listener.Start();
    }

    public static void Main(string[] args)
    {
        new OssServer(args[0], args[1], args[2]).Run();
    }

    /// <summary>
    /// Answers 403 to a wrong signature, else saves the body as root/bucket/key.
    /// </summary>
    public void Run()
    {
        while (true)
        {
            HttpListenerContext context = _listener.GetContext();
            HttpListenerRequest request = context.Request;
            string path = Uri.UnescapeDataString(request.Url.AbsolutePath);
            string toSign = request.HttpMethod + "\n" + request.Headers["Content-MD5"] + "\n" + request.ContentType + "\n" + request.Headers["Date"] + "\n" + path;
            byte[] signature = HMACSHA1.HashData(Encoding.UTF8.GetBytes(_secret), Encoding.UTF8.GetBytes(toSign));
            if (!(request.Headers["Authorization"] ?? "").EndsWith(":" + Convert.ToBase64String(signature)))
                context.Response.StatusCode = 403;
            else
            {
                string file = _root + path;
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                using (FileStream output = File.Create(file))
                    request.InputStream.CopyTo(output);
            }
            context.Response.Close();
        }
    }
}
