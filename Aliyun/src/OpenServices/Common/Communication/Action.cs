/*
 * Declares internal void callback signatures taking zero, two, three or four typed arguments.
 */
#region Delegate Definition
using System;
namespace Aliyun.OpenServices.Common.Communication
{
    internal delegate void Action();
    internal delegate void Action<T, T1>(T t, T1 t1);
    internal delegate void Action<T, T1, T2>(T t, T1 t1, T2 t2);
    internal delegate void Action<T, T1, T2, T3>(T t, T1 t1, T2 t2, T3 t3);
} 

#endregion
