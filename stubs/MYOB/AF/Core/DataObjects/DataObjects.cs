// Stand-in for MYOB AF Core data objects: plain classes carrying what src/ reads and writes.
using System;

namespace MYOB.AF.Core.DataObjects
{
    /// <summary>Outcome of a service call.</summary>
    public class Response
    {
        public bool WasSuccessful { get; set; }
        public object ResponseObject { get; set; }
        public string Message { get; set; } = string.Empty;
    }

    /// <summary>Which address of a contact an e-mail goes to.</summary>
    public enum EmailTypes
    {
        UserDefined,
        ToClient
    }

    /// <summary>A file to publish to a client's portal.</summary>
    public class PortalPublishFileInfo
    {
        public string LocalFilePath { get; set; }
    }

    /// <summary>Progress report while files are published to the portal.</summary>
    public class PortalPublishFileProgressStatus
    {
        public PortalPublishFileInfo File { get; set; }
    }

    public static class ContactClientSupplierSearch
    {
        /// <summary>Which names an autocomplete name box lists.</summary>
        public enum AutoCompleteListTypes
        {
            FindClient,
            ClientsOnly
        }
    }
}

namespace MYOB.AF.Core.DataObjects.Contact
{
    /// <summary>Raised when a client's team changes; Cancel stops the change.</summary>
    public class TeamChangeEvent : EventArgs
    {
        public bool Cancel { get; set; }
    }
}

namespace MYOB.AF.Core.DataObjects.Documents
{
    /// <summary>Where the documents of a contact (client, employee ...) are kept.</summary>
    public class DocumentPathInfo
    {
        public enum DocumentDataType
        {
            Contact,
            Client,
            Employee,
            Supplier,
            Assignment
        }

        public int ContactId { get; set; }
        public DocumentDataType DataType { get; set; }
        public string DocumentPath { get; set; }
    }

}

namespace MYOB.AF.Core.DataObjects.Util
{
    public class LaunchHelpEventArgs : EventArgs
    {
        public LaunchHelpEventArgs(string helpId) { HelpId = helpId; }
        public string HelpId { get; private set; }
    }

    /// <summary>The framework's look-up cache: Flush tells every cache registered on Flushed to drop what it holds.</summary>
    public class CacheManager
    {
        public static CacheManager Default { get; } = new CacheManager();

        public event EventHandler Flushed;

        public void Flush()
        {
            Flushed?.Invoke(this, EventArgs.Empty);
        }
    }

    public static class StringHelper
    {
        /// <summary>The tag that pairs the screens open on one entity: entity type and id.</summary>
        public static string GenerateKeyTag(int entityType, int id)
        {
            return entityType.ToString(System.Globalization.CultureInfo.InvariantCulture) + ":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
