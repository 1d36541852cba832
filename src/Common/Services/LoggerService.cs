/*
 * Writes messages to the Unity console through Debug.Log. When IsMultiLine is true, it first adds
 * a line naming the calling type and method.
 */
using System.Diagnostics;
using System.Reflection;
using System.Text;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace Assets.Scripts.Common.Services
{
    public class LoggerService
    {
        /// <summary>
        /// A public static switch, off by default, that any code can change at run time.
        /// </summary>
        public static bool IsMultiLine = false;

        public static void Log(string message)
        {
            var type = GetCallerType();
            var method = GetCallerMethod();
            var result = new StringBuilder();

            if (IsMultiLine)
            { result.AppendLine(string.Format("[{0}.{1}]", type, method)); }

            result.Append(message);
            Debug.Log(result.ToString());
        }

        private static string GetCallerMethod()
        {
            var caller = new StackTrace();
            // Frame 0 is this method and frame 1 is Log, so frame 2 is the code that called Log.
            var result = caller.GetFrame(2).GetMethod().Name;
            return result;
        }

        private static string GetCallerType()
        {
            var caller = new StackTrace();
            var declaringType = caller.GetFrame(2).GetMethod().DeclaringType;
            var result = declaringType != null ? declaringType.Name : string.Empty;
            return result;
        }
    }
}
