// Stand-in for the MYOB CSSInterface plug-in contracts: form descriptors, property bags, plug-in interfaces and enums.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace MYOB.CSSInterface
{
    /// <summary>
    /// Describes a form the host should open, by the form class's full name (the key of the plug-in that supplies it).
    /// Two descriptors are equal when they are of the same type and name the same form.
    /// </summary>
    [Serializable]
    public class FrameworkForm
    {
        public string FullyQualifiedName { get; set; }
        public bool DisableAutoScroll { get; set; }

        public override bool Equals(object obj)
        {
            var other = obj as FrameworkForm;
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            return GetType() == other.GetType()
                && string.Equals(FullyQualifiedName, other.FullyQualifiedName, StringComparison.Ordinal);
        }

        public override int GetHashCode()
        {
            return (FullyQualifiedName ?? string.Empty).GetHashCode();
        }
    }

    /// <summary>Named values passed between forms and plug-ins. A missing name reads as null.</summary>
    [Serializable]
    public class PropertyBag
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public object this[string name]
        {
            get { object value; return name != null && _values.TryGetValue(name, out value) ? value : null; }
            set { _values[name] = value; }
        }

        public void Add(string name, object value) { _values[name] = value; }
        public void Write(string name, object value) { _values[name] = value; }
        public bool Contains(string name) { return name != null && _values.ContainsKey(name); }
        public void Remove(string name) { _values.Remove(name); }

        public int Id { get { return ToInt("Id"); } set { this["Id"] = value; } }
        public int ClientId { get { return ToInt("ClientId"); } set { this["ClientId"] = value; } }
        public int ContactId { get { return ToInt("ContactId"); } set { this["ContactId"] = value; } }
        public int EmployeeID { get { return ToInt("EmployeeID"); } set { this["EmployeeID"] = value; } }
        public int AssignmentId { get { return ToInt("AssignmentId"); } set { this["AssignmentId"] = value; } }
        public string ClientCode { get { return Convert.ToString(this["ClientCode"]); } set { this["ClientCode"] = value; } }
        public string Code { get { return Convert.ToString(this["Code"]); } set { this["Code"] = value; } }

        /// <summary>The area the bag's selection comes from (kept under "AvailableArea").</summary>
        public AvailableArea AvailableArea
        {
            get { object value = this["AvailableArea"]; return value is AvailableArea area ? area : default(AvailableArea); }
            set { this["AvailableArea"] = value; }
        }

        private int ToInt(string name)
        {
            object value = this[name];
            if (value == null || value is DBNull) return 0;
            int result;
            return value is int i ? i : int.TryParse(Convert.ToString(value), out result) ? result : 0;
        }
    }

    public class FrameworkEventArgs : EventArgs
    {
        public FrameworkEventArgs() { PropertyBag = new PropertyBag(); }
        public FrameworkEventArgs(PropertyBag propertyBag) { PropertyBag = propertyBag ?? new PropertyBag(); }
        public PropertyBag PropertyBag { get; private set; }

        /// <summary>The descriptor of the form the event is about (e.g. a closed tab's form).</summary>
        public FrameworkForm FrameworkForm { get; set; }
    }

    /// <summary>Asks a form whether it may close; Cancel refuses.</summary>
    public class CSSCancelEventArgs : System.ComponentModel.CancelEventArgs
    {
        public enum FormCloseType { CloseAll, MSIClose, CloseTab }

        public CSSCancelEventArgs() : this(FormCloseType.CloseTab) { }
        public CSSCancelEventArgs(FormCloseType closeType) { CloseType = closeType; }
        public FormCloseType CloseType { get; private set; }
    }

    // ---- interfaces implemented by forms and plug-ins ----

    public interface ICSSDisplayMainArea
    {
        int CollectionID { get; set; }
        SideBarGroups Register();
        void CloseForm(object sender, CSSCancelEventArgs e);
    }

    public interface ICSSDisplayModalForm
    {
        int CollectionID { get; set; }
        SideBarGroups Register();
        PropertyBag Display();
        void CloseForm(object sender, CSSCancelEventArgs e);
    }

    public interface ICSSAlternativeHelpName
    {
        string HelpName();
    }

    public interface ICSSMainTabChange
    {
        void TabLostFocus();
        void TabGainFocus();
    }

    public interface ICSSChildSideBarItems
    {
        SideBarGroup[] GetSideBarItems();
    }

    public interface ICSSClientFormPlugIn
    {
        public enum CoreTabs { TabEventManager }
    }

    public interface ICSSPersonalisation
    {
        void RestoreGridLayout(object JanusGrid, string LayoutXML);
        void RestoreGridLayout(string CacheType, object JanusGrid);
        void RestoreGridLayout(string CacheType, object JanusGrid, bool ApplyStandardFormatting);
        void SaveGridLayout(string CacheType, object JanusGrid);
        string SaveGridLayout(object JanusGrid);
        void ExportToExcel(object JanusGrid);
        void SaveValnevikGridLayoutXml(string cacheType, string gridLayoutXml);
        string GetValnevikGridLayoutXml(string cacheType);
    }

    /// <summary>A step of a creation wizard supplied by a plug-in (a Form that implements this).</summary>
    public interface ICSSCreationWizardStep
    {
        WizardArea Area { get; }
        void WizardProperties(PropertyBag properties);
        bool HasSecurityAccess();
        string TabTitle { get; }
        string Title { get; }
        string SubTitle { get; }
        int Position { get; }
        bool CanProceed();
        void RefreshAppletData();
        bool ValidateStep();
        void Save();
        void Cancelled();
        WizardButtons EnabledButtons();
    }

    [Flags]
    public enum WizardArea { ClientTab = 1, ContactTab = 2, SupplierTab = 4, EmployeeTab = 8, AssignTemplateWizard = 16 }

    /// <summary>The wizard areas under their other name (callers test a step's WizardArea against these).</summary>
    public static class CSSArea
    {
        public const WizardArea AssignTemplateWizard = WizardArea.AssignTemplateWizard;
    }

    [Flags]
    public enum WizardButtons { None = 0, Back = 1, Next = 2, Finish = 4, Cancel = 8 }

    // ---- enums of the host contract ----

    /// <summary>The areas plug-ins can add side-bar items to (and that a find screen's selection belongs to).</summary>
    public enum AvailableArea { Client, Contacts, Supplier, Assignment, InternalConsultant, Jobs, User }

    /// <summary>Where a plug-in was opened from (written to the bag as "OpenedFrom").</summary>
    public enum OpenFrom { Url, FindClients, AssignmentSearch, FindEmployee }

    public enum EntityType { Admin, Client, Employee, Reports, Job, cliEntityContact }
    public enum MergeType { Admin, Clients, Employees, Reports }
    public enum MRUItemType { CSSForm, Client, Contact, Employee, Job, Plugin = CSSForm, cliItemTypeContact = Contact }
    public enum ExtrasType { CustomFields, CustomCategories }
    public enum SegmentationMode { Time, Timeless }
    public enum FilePublishedStatus { NotPublished, Published }
    public enum DeleteType { cliDeleteWorkspace }

    /// <summary>How a file is published to a client portal (passed through to the portal service).</summary>
    [Serializable]
    public class ClientPortalPublishFileSetting
    {
    }

    [Serializable]
    public class CSSFindResult
    {
        public int Id { get; set; }
    }

    // ---- most-recently-used items ----

    [Serializable]
    public class CSSMRUItem
    {
        public CSSMRUItem(int id, string description, MRUItemType type, string pluginName)
        {
            ID = id; Description = description; Type = type; PluginName = pluginName;
        }

        public int ID { get; private set; }
        public string Description { get; private set; }
        public MRUItemType Type { get; private set; }
        public string PluginName { get; private set; }
    }

    public class MRUEventArgs : EventArgs
    {
        public MRUEventArgs(CSSMRUItem item) { Item = item; }
        public CSSMRUItem Item { get; private set; }
    }

    /// <summary>Plug-in base: handles clicks on the plug-in's own MRU entries.</summary>
    public abstract class CSSMRUType
    {
        public abstract void MRUItemClicked(object sender, MRUEventArgs e);
    }

    // ---- plug-in base classes discovered by interface name ----

    /// <summary>Plug-in base: an applet shown on the home page.</summary>
    public abstract class HomePageItem : UserControl
    {
    }

    /// <summary>Plug-in base: extra side-bar items for a tab.</summary>
    public abstract class CSSTabSideBarItems
    {
    }

    /// <summary>Plug-in base: a document provider.</summary>
    public abstract class CSSDocuments
    {
    }

    /// <summary>A process-wide bus: forms subscribe to (form name, event name) pairs and others raise them.</summary>
    public class CSSFormEventHandler
    {
        public enum CSSEventArea { Admin, Clients, Employees, Reports }

        private static readonly CSSFormEventHandler _instance = new CSSFormEventHandler();
        private readonly Dictionary<string, EventHandler> _handlers = new Dictionary<string, EventHandler>();

        public static CSSFormEventHandler Instance { get { return _instance; } }

        private static string KeyOf(string formName, string eventName) { return (formName ?? "") + "|" + (eventName ?? ""); }

        public void AddHandle(string formName, string eventName, EventHandler handler)
        {
            lock (_handlers)
            {
                EventHandler current;
                _handlers.TryGetValue(KeyOf(formName, eventName), out current);
                _handlers[KeyOf(formName, eventName)] = current + handler;
            }
        }

        public void RemoveHandle(string formName, string eventName, EventHandler handler)
        {
            lock (_handlers)
            {
                EventHandler current;
                if (_handlers.TryGetValue(KeyOf(formName, eventName), out current))
                    _handlers[KeyOf(formName, eventName)] = current - handler;
            }
        }

        /// <summary>Calls every handler subscribed to this form and event; e may be null.</summary>
        public void FrameWorkEvent(string formName, string eventName, EventArgs e)
        {
            EventHandler handler;
            lock (_handlers) _handlers.TryGetValue(KeyOf(formName, eventName), out handler);
            handler?.Invoke(this, e ?? EventArgs.Empty);
        }
    }
}

// MYOB.CSSInterface.Host.Token lives in a namespace (not a class named Host), so "using MYOB.CSSInterface;" brings no
// type named Host into files that also see the product's Host class.
namespace MYOB.CSSInterface.Host
{
    /// <summary>A sign-on token. A new token has no code and counts as expired.</summary>
    [Serializable]
    public class Token
    {
        public string Code { get; set; }
        public string Login { get; set; }
        public bool HasRefreshToken { get; set; }
        public DateTime ExpiresAt { get; set; }
        public bool HasTokenExpired { get { return string.IsNullOrEmpty(Code) || DateTime.Now >= ExpiresAt; } }
    }
}
