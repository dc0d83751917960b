/*
 * Declares a public one-argument delegate that is contravariant in its input and covariant in its
 * result.
 */
namespace Aliyun.OSS
{
    using System;

    public delegate TResult Func<in T, out TResult>(T arg);
}
