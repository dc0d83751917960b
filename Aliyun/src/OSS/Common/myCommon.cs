/*
 * Copies an array's strings, in order, into a new list.
 */
using System.Collections.Generic;

namespace Aliyun.OSS.Common
{
    public class myCommon
    {
        public static List<string> ToList(string[] arr)
        {
            List<string> list = new List<string>();
            // A null array throws here.
            foreach (string item in arr)
                list.Add(item);
            return list;
        }
    }
}
