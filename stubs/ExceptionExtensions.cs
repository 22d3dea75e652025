// Stand-in for the messaging library's exception extension.
using System;
using System.Collections.Generic;

namespace Tekla.Technology.Messaging
{
    public static class ExceptionExtensions
    {
        public static string ConvertToLogString(this Exception exception)
        {
            var parts = new List<string>();
            for (var current = exception; current != null; current = current.InnerException)
            {
                parts.Add(current.GetType().FullName + ": " + current.Message);
            }

            return string.Join(" ---> ", parts);
        }
    }
}
