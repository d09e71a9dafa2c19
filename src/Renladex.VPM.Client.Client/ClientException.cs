using System;

namespace Renladex.VPM.Client.Client
{
    /// <summary>A client action the business rules refuse (for example closing a client with work in progress), with the caption to show.</summary>
    public class ClientException : Exception
    {
        public ClientException(string message, string caption) : base(message)
        {
            Caption = caption;
        }

        public string Caption { get; }
    }
}
