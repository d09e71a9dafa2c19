using MYOB.CSSInterface;
using Renladex.VPM.Client.UIHelperClasses;

// Descriptors of the contact forms of the client product (assembly Renladex.VPM.Client.Client): main-area plug-ins
// that the host takes from the plug-in registry.
namespace Renladex.VPM.Client.UIHelperClasses.FormFactory.Client
{
    internal static class ClientProduct
    {
        internal const string Assembly = "Renladex.VPM.Client.Client";
    }

    /// <summary>A client's window, optionally opened on a core tab (ICSSClientFormPlugIn.CoreTabs) or a tab key.</summary>
    public class Client : FrameworkForm
    {
        private Client(int clientId, int contactId, string clientCode, object tab)
            : base("Renladex.VPM.Client.Client.frmClient", ClientProduct.Assembly, true, clientId, contactId, clientCode, tab)
        {
            ClientId = clientId;
            ContactId = contactId;
            ClientCode = clientCode ?? "";
            TabToLoad = tab;
        }

        public Client(int clientId, int contactId) : this(clientId, contactId, null, null) { }
        public Client(int clientId, int contactId, ICSSClientFormPlugIn.CoreTabs coreTab) : this(clientId, contactId, null, coreTab) { }
        public Client(int clientId, int contactId, string tabKey) : this(clientId, contactId, null, (object)tabKey) { }
        public Client(string clientCode) : this(0, 0, clientCode, null) { }
        public Client(string clientCode, ICSSClientFormPlugIn.CoreTabs coreTab) : this(0, 0, clientCode, coreTab) { }
        public Client(string clientCode, string tabKey) : this(0, 0, clientCode, (object)tabKey) { }

        public int ClientId { get; }
        public int ContactId { get; }
        /// <summary>Set when the client is opened by code (command line, Host.OpenClient(string)).</summary>
        public string ClientCode { get; }
        /// <summary>The core tab (ICSSClientFormPlugIn.CoreTabs) or tab key (string) to show first; null for the default tab.</summary>
        public object TabToLoad { get; }
    }

    /// <summary>A supplier's window. CanOpen applies the client-team security of the current employee.</summary>
    public class SupplierDetails : FrameworkForm
    {
        public SupplierDetails(int clientId, int contactId) : this(clientId, contactId, 0) { }

        public SupplierDetails(int clientId, int contactId, int coreTab)
            : base("Renladex.VPM.Client.Client.frmSupplierDetails", ClientProduct.Assembly, true, clientId, contactId, coreTab)
        {
            ClientId = clientId;
            ContactId = contactId;
            CoreTab = coreTab;
        }

        public int ClientId { get; }
        public int ContactId { get; }
        public int CoreTab { get; }

        public bool CanOpen =>
            MYOB.Central.WS.WebServices.Client.CanOpenContact(LocalSettings.ConnectionStringKey, ContactId, LocalSettings.EmployeeID);
    }

    /// <summary>A (non-client) contact's window.</summary>
    public class ContactDetails : FrameworkForm
    {
        private ContactDetails(modEnums.ContactEnums.ContactType contactType, int contactId, object tab)
            : base("Renladex.VPM.Client.Client.frmContactDetails", ClientProduct.Assembly, true, contactType, contactId, tab)
        {
            ContactType = contactType;
            ContactId = contactId;
            TabToLoad = tab;
        }

        public ContactDetails(modEnums.ContactEnums.ContactType contactType, int contactId) : this(contactType, contactId, (object)null) { }
        public ContactDetails(modEnums.ContactEnums.ContactType contactType, int contactId, int coreTab) : this(contactType, contactId, (object)coreTab) { }
        public ContactDetails(modEnums.ContactEnums.ContactType contactType, int contactId, string tabKey) : this(contactType, contactId, (object)tabKey) { }

        public modEnums.ContactEnums.ContactType ContactType { get; }
        public int ContactId { get; }
        /// <summary>The core tab number (int) or tab key (string) to show first; null for the default tab.</summary>
        public object TabToLoad { get; }
    }

    /// <summary>Parameters of the address maintenance dialog (search, link, edit or delete addresses).</summary>
    public class AddressMaintenance : FrameworkForm
    {
        public AddressMaintenance(int contactId, string addressId, bool allowLink, string addressIdsXml, bool wizardMode,
                                  string caption, string searchText, modEnums.AddressSearchTypeChoice searchChoice, int addressTypeId)
            : base("Renladex.VPM.Client.Client.frmAddressMaintenance", ClientProduct.Assembly, true,
                   contactId, addressId, allowLink, addressIdsXml, wizardMode, caption, searchText, searchChoice, addressTypeId)
        {
            ContactId = contactId;
            AddressId = addressId ?? "";
            AllowLink = allowLink;
            AddressIdsXml = addressIdsXml ?? "";
            WizardMode = wizardMode;
            Caption = caption ?? "";
            SearchText = searchText ?? "";
            SearchChoice = searchChoice;
            AddressTypeId = addressTypeId;
        }

        public int ContactId { get; }
        public string AddressId { get; }
        public bool AllowLink { get; }
        /// <summary>The addresses already on the wizard's address page.</summary>
        public string AddressIdsXml { get; }
        public bool WizardMode { get; }
        public string Caption { get; }
        public string SearchText { get; }
        public modEnums.AddressSearchTypeChoice SearchChoice { get; }
        public int AddressTypeId { get; }
    }
}
