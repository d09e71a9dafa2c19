using System;
using System.Web.Services.Protocols;

namespace Renladex.VPM.Client.UIHelperClasses
{
    /// <summary>Turns a fault from the web services into text a user can read.</summary>
    public class ErrorHandling
    {
        public ErrorHandling(SoapException exception)
        {
            Message = Describe(exception);
        }

        /// <summary>The server's own message, without the SOAP wrapping ("System.Web.Services.Protocols.SoapException: Server was unable ... --->").</summary>
        public string Message { get; }

        private static string Describe(SoapException exception)
        {
            if (exception == null)
                return string.Empty;
            var text = exception.Detail != null && !string.IsNullOrEmpty(exception.Detail.InnerText)
                ? exception.Detail.InnerText
                : exception.Message ?? string.Empty;
            // "... ---> System.Exception: real text\n   at ..." → "real text"
            var arrow = text.LastIndexOf("--->", StringComparison.Ordinal);
            if (arrow >= 0)
            {
                text = text.Substring(arrow + 4);
                var colon = text.IndexOf(": ", StringComparison.Ordinal);
                if (colon >= 0)
                    text = text.Substring(colon + 2);
            }
            var stack = text.IndexOf("\n   at ", StringComparison.Ordinal);
            if (stack >= 0)
                text = text.Substring(0, stack);
            return text.Trim();
        }
    }
}
