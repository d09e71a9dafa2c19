// Stand-in for MYOB CSSTaskManagement: task records, task actions offered by plug-ins, and the task form descriptor.
using System;
using MYOB.CSSInterface;

namespace MYOB.CSSTaskManagement
{
    /// <summary>What the host offers the task module: notes and the task actions plug-ins supply.</summary>
    public interface ICSSTaskProvider
    {
        PropertyBag GetNote();
        CSSTaskAction GetTaskAction(string fullName);
        CSSTaskAction[] GetTaskActions();
    }

    /// <summary>Plug-in interface: marks a product that takes part in deleting tasks (the host collects them).</summary>
    public interface ICSSDeleteTask
    {
    }

    /// <summary>Plug-in base: an action a task can carry out. ToString() gives the action's full type name (its key).</summary>
    public abstract class CSSTaskAction
    {
        public override string ToString() { return GetType().FullName; }
    }

    /// <summary>A task, identified by its id.</summary>
    [Serializable]
    public class CSSTask
    {
        public int TaskId { get; set; }

        public static CSSTask Open(int taskId)
        {
            return new CSSTask { TaskId = taskId };
        }
    }
}

namespace MYOB.CSSTaskManagement.Classes.FormFactory
{
    /// <summary>
    /// Descriptor of the task editor, a form supplied by a task-management plug-in under this name; the modal form returns
    /// a PropertyBag holding "Task" (a CSSTask).
    /// </summary>
    [Serializable]
    public class TaskForm : FrameworkForm
    {
        public TaskForm()
        {
            FullyQualifiedName = "MYOB.CSSTaskManagement.frmTask";
        }

        public TaskForm(CSSTask task) : this()
        {
            Task = task;
        }

        public CSSTask Task { get; private set; }
        public bool NewTask { get; set; }
    }
}
