using System;
using System.Diagnostics;
using System.Net;

namespace Singular.CorePlatform.NativeClientAPI.Helpers
{
    /// <summary>
    /// Writes one debug line per core API exchange. Only the request name and the statuses are
    /// written, never the bodies, since these carry passwords and codes.
    /// </summary>
    public class CoreClientLogger
    {
        public void LogRequest(string requestType)
        {
            Write($"-> {requestType}");
        }

        public void LogResponse(string requestType, HttpStatusCode httpStatusCode, object statusCode)
        {
            Write($"<- {requestType}: HTTP {(int)httpStatusCode}, StatusCode {statusCode ?? "none"}");
        }

        public void LogError(string requestType, Exception exception)
        {
            Write($"<- {requestType}: {exception.GetType().Name}: {exception.Message}");
        }

        private static void Write(string message)
        {
            Debug.WriteLine($"{DateTime.Now:HH:mm:ss.fff} CoreClient {message}");
        }
    }
}
