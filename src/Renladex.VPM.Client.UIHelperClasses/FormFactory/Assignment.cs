using MYOB.CSSInterface;
using Renladex.VPM.Client.UIHelperClasses;

namespace Renladex.VPM.Client.UIHelperClasses.FormFactory.Assignment
{
    /// <summary>An assignment's (job's) window (main-area plug-in of Renladex.VPM.Client.Assignment).</summary>
    public class Assignment : FrameworkForm
    {
        private Assignment(int assignmentId, object tab, PropertyBag extraInfo)
            : base("Renladex.VPM.Client.Assignment.frmAssignment", "Renladex.VPM.Client.Assignment", true, assignmentId, tab)
        {
            AssignmentId = assignmentId;
            TabToLoad = tab;
            ExtraInfo = extraInfo;
        }

        public Assignment(int assignmentId) : this(assignmentId, null, null) { }
        public Assignment(int assignmentId, int coreTab) : this(assignmentId, (object)coreTab, null) { }
        public Assignment(int assignmentId, string tabKey) : this(assignmentId, (object)tabKey, null) { }
        public Assignment(int assignmentId, string tabKey, PropertyBag extraInfo) : this(assignmentId, (object)tabKey, extraInfo) { }

        public int AssignmentId { get; }
        /// <summary>The core tab number (int) or tab key (string) to show first; null for the default tab.</summary>
        public object TabToLoad { get; }
        /// <summary>What the tab being opened should show (handed on by the caller).</summary>
        public PropertyBag ExtraInfo { get; }
    }
}
