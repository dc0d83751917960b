/*
 * Checks that array copying keeps order and that uploads reach a local listener, which saves
 * signed bodies under a temp folder.
 */
using System;
using System.IO;
using System.Threading;
using Aliyun.OSS;
using Aliyun.OSS.Common;
using Aliyun.OSS.Samples;
using Xunit;

public class UploadTests
{
    [Fact]
    public void ToListKeepsStringsInOrder()
    {
        Assert.Equal(new[] { "b", "a" }, myCommon.ToList(new[] { "b", "a" }));
    }

    [Fact]
    public void SampleUploadsFileToStandIn()
    {
        string endpoint = "http://localhost:18931";
        string root = Directory.CreateTempSubdirectory().FullName;
        // The constructor starts listening before the thread runs, so uploads cannot race it; a
        // background thread keeps Run's endless loop from holding the process open.
        new Thread(new OssServer(endpoint + "/", root, "<your-access-key-secret>").Run) { IsBackground = true }.Start();
        string file = Path.Combine(root, "a.txt");
        File.WriteAllText(file, "hello");

        Assert.Equal(0, Program.Main(new[] { file, "a.txt", endpoint, "bucket" }));
        // The listener saves at root plus the request path, so the uploaded key was temp/a.txt.
        Assert.Equal("hello", File.ReadAllText(Path.Combine(root, "bucket", "temp", "a.txt")));
        Assert.Equal(-1, Program.Main(new[] { file + ".missing", "b.txt", endpoint, "bucket" }));
        // A different secret gives a mismatched signature, so the listener answers 403 and
        // EnsureSuccessStatusCode throws.
        Assert.ThrowsAny<Exception>(() => new OssClient(endpoint, "id", "another").PutObject("bucket", "temp/c.txt", file));
    }
}
