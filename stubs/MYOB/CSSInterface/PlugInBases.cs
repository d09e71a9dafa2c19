// Stand-in for the MYOB CSSInterface plug-in base classes for database upgrades and entity deletion.
using System;
using System.Collections.Generic;

namespace MYOB.CSSInterface
{
    public delegate string RunScriptHandler(object sender, RunScriptEventArgs e);
    public delegate void ScriptHistoryHandler(object sender, ScriptHistoryEventArgs e);

    public class RunScriptEventArgs : EventArgs
    {
        public RunScriptEventArgs(string script, string adminPassword) { Script = script; AdminPassword = adminPassword; }
        public string Script { get; private set; }
        public string AdminPassword { get; private set; }
    }

    public class ScriptHistoryEventArgs : EventArgs
    {
        public ScriptHistoryEventArgs(DateTime startDate, DateTime endDate, string fileName, string message)
        {
            StartDate = startDate; EndDate = endDate; FileName = fileName; Message = message;
        }

        public DateTime StartDate { get; private set; }
        public DateTime EndDate { get; private set; }
        public string FileName { get; private set; }
        public string Message { get; private set; }
    }

    /// <summary>
    /// Plug-in base for a product's database upgrade: the product says which version its scripts bring the database to,
    /// and runs them through the host's script runner (RunScript), which also records the history.
    /// </summary>
    public abstract class CSSUpgrade
    {
        private readonly List<int> _dependedProductIdList = new List<int>();

        public abstract Version CurrentVersion { get; }
        public virtual int ProductId { get; set; }
        public virtual List<int> DependedProductIdList { get { return _dependedProductIdList; } }
        public string AdminPassword { protected get; set; }
        public bool UseTrustedConnection { protected get; set; }
        public bool Cancelled { get; protected set; }
        public string Comments { get; protected set; }

        public abstract void RunScript(RunScriptHandler runScript, ScriptHistoryHandler scriptHistory);
    }

    public class CSSDeletingEventArgs : EventArgs
    {
        public CSSDeletingEventArgs(int id, EntityType entityType, DeleteType deleteType) { Id = id; EntityType = entityType; DeleteType = deleteType; }
        public int Id { get; private set; }
        public EntityType EntityType { get; private set; }
        public DeleteType DeleteType { get; private set; }
        public bool Cancel { get; set; }
        public string CancelMessage { get; set; }
    }

    public class CSSDeletedEventArgs : EventArgs
    {
        public CSSDeletedEventArgs(int id, EntityType entityType, DeleteType deleteType) { Id = id; EntityType = entityType; DeleteType = deleteType; }
        public int Id { get; private set; }
        public EntityType EntityType { get; private set; }
        public DeleteType DeleteType { get; private set; }
    }

    /// <summary>Plug-in base: a product that keeps data about an entity and must agree to / follow its deletion.</summary>
    public abstract class DeleteEntity
    {
        public event EventHandler<CSSDeletingEventArgs> Deleting;
        public event EventHandler<CSSDeletedEventArgs> Deleted;

        /// <summary>The kind of entity this plug-in listens for.</summary>
        public abstract EntityType EntityType { get; }

        /// <summary>Asks the plug-in whether the entity may go; it sets e.Cancel (and CancelMessage) to refuse.</summary>
        public virtual void FireDeleting(object sender, CSSDeletingEventArgs e) { Deleting?.Invoke(sender, e); }

        /// <summary>Deletes the plug-in's own data about the entity.</summary>
        public abstract void Delete(int id, EntityType entityType, DeleteType deleteType);

        public virtual void FireDeleted(object sender, CSSDeletedEventArgs e) { Deleted?.Invoke(sender, e); }
    }
}
