/*
 * Declares a callback that receives a progress value and reports whether to abort.
 */
using System;

namespace Aliyun.OSS.Interface
{
    public interface IProgress
    {
       
        void UploadProgress(double progress);
        bool IsAbort();
    }
}
