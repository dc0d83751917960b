/*
 * Declares a delegate type, visible only inside this assembly, that takes no arguments and returns
 * nothing.
 */
namespace Aliyun.OSS.Common.Communication
{
    using System;

    internal delegate void Action();
}
