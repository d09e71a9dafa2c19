using System;

namespace Renladex.VPM.Client.UIHelperClasses.Exceptions
{
    /// <summary>Thrown by an open tab that refuses to close, so that exiting or logging out stops.</summary>
    public class AbortExit : Exception
    {
        public AbortExit() : base("The user cancelled closing the application.") { }
        public AbortExit(string message) : base(message) { }
    }

    /// <summary>Thrown by a form's constructor when it has nothing to show, so that the host does not open it.</summary>
    public class EmptyFormException : Exception
    {
        public EmptyFormException() : base("The form has nothing to display.") { }
        public EmptyFormException(string message) : base(message) { }
    }
}
