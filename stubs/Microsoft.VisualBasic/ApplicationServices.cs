// Stand-in for Microsoft.VisualBasic.ApplicationServices and Devices: the bases of the My project's My.Application, My.User and My.Computer.
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Microsoft.VisualBasic.ApplicationServices
{
    /// <summary>Base of My.Application for a program without the VB application framework.</summary>
    public class ConsoleApplicationBase
    {
        public ConsoleApplicationBase()
        {
        }

        /// <summary>The process arguments after the program's name.</summary>
        public ReadOnlyCollection<string> CommandLineArgs => new ReadOnlyCollection<string>(Environment.GetCommandLineArgs().Skip(1).ToArray());
    }

    /// <summary>My.User: the current Windows user.</summary>
    public class User
    {
        public User()
        {
        }
    }
}

namespace Microsoft.VisualBasic.Devices
{
    /// <summary>Base of My.Computer.</summary>
    public class Computer
    {
        public Computer()
        {
        }
    }
}
