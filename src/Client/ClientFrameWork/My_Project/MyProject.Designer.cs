namespace Renladex.VPM.Client.ClientFrameWork.My {
    using System;
    
    
    [global::Microsoft.VisualBasic.HideModuleNameAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    [global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
    internal sealed partial class MyProject {
        
        private static readonly MyProject.ThreadSafeObjectProvider<MyComputer> m_ComputerObjectProvider = new MyProject.ThreadSafeObjectProvider<MyComputer>();
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Computer")]
        internal static MyComputer Computer {
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            get {
                return m_ComputerObjectProvider.GetInstance;
            }
        }
        
        private static readonly MyProject.ThreadSafeObjectProvider<MyApplication> m_AppObjectProvider = new MyProject.ThreadSafeObjectProvider<MyApplication>();
    
        private static readonly MyProject.ThreadSafeObjectProvider<global::Microsoft.VisualBasic.ApplicationServices.User> m_UserObjectProvider = new MyProject.ThreadSafeObjectProvider<global::Microsoft.VisualBasic.ApplicationServices.User>();
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Application")]
        internal static MyApplication Application {
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            get {
                return m_AppObjectProvider.GetInstance;
            }
        }
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.User")]
        internal static global::Microsoft.VisualBasic.ApplicationServices.User User {
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            get {
                return m_UserObjectProvider.GetInstance;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::Microsoft.VisualBasic.MyGroupCollection("System.Windows.Forms.Form", "Create__Instance__", "Dispose__Instance__", "My.MyProject.Forms")]
        internal sealed partial class MyForms {
            
            public frmAddEmpAddress m_frmAddEmpAddress;
            
            public frmAssignTempWizard m_frmAssignTempWizard;
            
            public frmDuplicatedNameException m_frmDuplicatedNameException;
            
            public frmFind m_frmFind;
            
            public frmHelp_SysInfo m_frmHelp_SysInfo;
            
            public frmJobClientAssign m_frmJobClientAssign;
            
            public frmJobDetails m_frmJobDetails;
            
            public frmJobWizard m_frmJobWizard;
            
            public frmListSave m_frmListSave;
            
            public frmMailMerge m_frmMailMerge;
            
            public frmMain m_frmMain;
            
            public frmPINnag m_frmPINnag;
            
            public frmPins m_frmPins;
            
            public frmProgress m_frmProgress;
            
            public frmRollForwardConfirmation m_frmRollForwardConfirmation;
            
            public frmRollForwardJobsWizard m_frmRollForwardJobsWizard;
            
            public frmRollFwdWizard m_frmRollFwdWizard;
            
            public frmRunScript m_frmRunScript;
            
            public frmSalaryCost m_frmSalaryCost;
            
            public frmSecurityGroups m_frmSecurityGroups;
            
            public frmSelectReportList m_frmSelectReportList;
            
            public frmSplash m_frmSplash;
            
            public frmUpgrade m_frmUpgrade;
            
            public frmWizard m_frmWizard;
            
        }
        
        private static MyProject.ThreadSafeObjectProvider<MyForms> m_MyFormsObjectProvider = new MyProject.ThreadSafeObjectProvider<MyForms>();
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Forms")]
        internal static MyForms Forms {
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            get {
                return m_MyFormsObjectProvider.GetInstance;
            }
        }
        
        private static readonly MyProject.ThreadSafeObjectProvider<MyWebServices> m_MyWebServicesObjectProvider = new MyProject.ThreadSafeObjectProvider<MyWebServices>();
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.WebServices")]
        internal static MyWebServices WebServices {
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            get {
                return m_MyWebServicesObjectProvider.GetInstance;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::Microsoft.VisualBasic.MyGroupCollection("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
        internal sealed partial class MyWebServices {
            
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override bool Equals(object o) {
                return base.Equals(o);
            }
            
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override int GetHashCode() {
                return base.GetHashCode();
            }
            
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            internal new System.Type GetType() {
                return typeof(MyProject.MyWebServices);
            }
            
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override string ToString() {
                return base.ToString();
            }
            
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            private static T Create__Instance__<T>(T instance) where T : new() {
                if ((instance == null)) {
                    return new T();
                }
                else {
                    return instance;
                }
            }
            
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            private void Dispose__Instance__<T>(ref T instance) {
                instance = default(T);
            }
            
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public MyWebServices() {
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        internal sealed class ThreadSafeObjectProvider<T> where T : new() {
            
            [global::System.ThreadStatic()]
            private static T m_ThreadStaticValue;
            
            internal T GetInstance {
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get {
                    if ((m_ThreadStaticValue == null)) {
                        m_ThreadStaticValue = new T();
                    }
                    return m_ThreadStaticValue;
                }
            }
        }
    }
}
namespace Renladex.VPM.Client.ClientFrameWork.My {
    
    
    sealed partial class MyProject {
        
        internal sealed partial class MyForms {
            
            public frmAddEmpAddress frmAddEmpAddress {
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get {
                    this.m_frmAddEmpAddress = Create__Instance__(this.m_frmAddEmpAddress);
                    return this.m_frmAddEmpAddress;
                }
                set {
                    if ((value != this.m_frmAddEmpAddress)) {
                        if ((value != null)) {
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_frmAddEmpAddress);
                    }
                }
            }
            public frmAssignTempWizard frmAssignTempWizard {
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get {
                    this.m_frmAssignTempWizard = Create__Instance__(this.m_frmAssignTempWizard);
                    return this.m_frmAssignTempWizard;
                }
                set {
                    if ((value != this.m_frmAssignTempWizard)) {
                        if ((value != null)) {
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_frmAssignTempWizard);
                    }
                }
            }
            public frmDuplicatedNameException frmDuplicatedNameException {
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get {
                    this.m_frmDuplicatedNameException = Create__Instance__(this.m_frmDuplicatedNameException);
                    return this.m_frmDuplicatedNameException;
                }
                set {
                    if ((value != this.m_frmDuplicatedNameException)) {
                        if ((value != null)) {
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_frmDuplicatedNameException);
                    }
                }
            }
            public frmFind frmFind {
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get {
                    this.m_frmFind = Create__Instance__(this.m_frmFind);
                    return this.m_frmFind;
                }
                set {
                    if ((value != this.m_frmFind)) {
                        if ((value != null)) {
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_frmFind);
                    }
                }
            }
            public frmHelp_SysInfo frmHelp_SysInfo {
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get {
                    this.m_frmHelp_SysInfo = Create__Instance__(this.m_frmHelp_SysInfo);
                    return this.m_frmHelp_SysInfo;
                }
                set {
                    if ((value != this.m_frmHelp_SysInfo)) {
                        if ((value != null)) {
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_frmHelp_SysInfo);
                    }
                }
            }
            public frmJobClientAssign frmJobClientAssign {
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get {
                    this.m_frmJobClientAssign = Create__Instance__(this.m_frmJobClientAssign);
                    return this.m_frmJobClientAssign;
                }
                set {
                    if ((value != this.m_frmJobClientAssign)) {
                        if ((value != null)) {
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_frmJobClientAssign);
                    }
                }
            }
            public frmJobDetails frmJobDetails {
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get {
                    this.m_frmJobDetails = Create__Instance__(this.m_frmJobDetails);
                    return this.m_frmJobDetails;
                }
                set {
                    if ((value != this.m_frmJobDetails)) {
                        if ((value != null)) {
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_frmJobDetails);
                    }
                }
            }
            public frmJobWizard frmJobWizard {
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get {
                    this.m_frmJobWizard = Create__Instance__(this.m_frmJobWizard);
                    return this.m_frmJobWizard;
                }
                set {
                    if ((value != this.m_frmJobWizard)) {
                        if ((value != null)) {
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_frmJobWizard);
                    }
                }
            }
            public frmListSave frmListSave {
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get {
                    this.m_frmListSave = Create__Instance__(this.m_frmListSave);
                    return this.m_frmListSave;
                }
                set {
                    if ((value != this.m_frmListSave)) {
                        if ((value != null)) {
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_frmListSave);
                    }
                }
            }
            public frmMailMerge frmMailMerge {
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get {
                    this.m_frmMailMerge = Create__Instance__(this.m_frmMailMerge);
                    return this.m_frmMailMerge;
                }
                set {
                    if ((value != this.m_frmMailMerge)) {
                        if ((value != null)) {
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_frmMailMerge);
                    }
                }
            }
            public frmMain frmMain {
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get {
                    this.m_frmMain = Create__Instance__(this.m_frmMain);
                    return this.m_frmMain;
                }
                set {
                    if ((value != this.m_frmMain)) {
                        if ((value != null)) {
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_frmMain);
                    }
                }
            }
            public frmPINnag frmPINnag {
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get {
                    this.m_frmPINnag = Create__Instance__(this.m_frmPINnag);
                    return this.m_frmPINnag;
                }
                set {
                    if ((value != this.m_frmPINnag)) {
                        if ((value != null)) {
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_frmPINnag);
                    }
                }
            }
            public frmPins frmPins {
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get {
                    this.m_frmPins = Create__Instance__(this.m_frmPins);
                    return this.m_frmPins;
                }
                set {
                    if ((value != this.m_frmPins)) {
                        if ((value != null)) {
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_frmPins);
                    }
                }
            }
            public frmProgress frmProgress {
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get {
                    this.m_frmProgress = Create__Instance__(this.m_frmProgress);
                    return this.m_frmProgress;
                }
                set {
                    if ((value != this.m_frmProgress)) {
                        if ((value != null)) {
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_frmProgress);
                    }
                }
            }
            public frmRollForwardConfirmation frmRollForwardConfirmation {
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get {
                    this.m_frmRollForwardConfirmation = Create__Instance__(this.m_frmRollForwardConfirmation);
                    return this.m_frmRollForwardConfirmation;
                }
                set {
                    if ((value != this.m_frmRollForwardConfirmation)) {
                        if ((value != null)) {
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_frmRollForwardConfirmation);
                    }
                }
            }
            public frmRollForwardJobsWizard frmRollForwardJobsWizard {
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get {
                    this.m_frmRollForwardJobsWizard = Create__Instance__(this.m_frmRollForwardJobsWizard);
                    return this.m_frmRollForwardJobsWizard;
                }
                set {
                    if ((value != this.m_frmRollForwardJobsWizard)) {
                        if ((value != null)) {
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_frmRollForwardJobsWizard);
                    }
                }
            }
            public frmRollFwdWizard frmRollFwdWizard {
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get {
                    this.m_frmRollFwdWizard = Create__Instance__(this.m_frmRollFwdWizard);
                    return this.m_frmRollFwdWizard;
                }
                set {
                    if ((value != this.m_frmRollFwdWizard)) {
                        if ((value != null)) {
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_frmRollFwdWizard);
                    }
                }
            }
            public frmRunScript frmRunScript {
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get {
                    this.m_frmRunScript = Create__Instance__(this.m_frmRunScript);
                    return this.m_frmRunScript;
                }
                set {
                    if ((value != this.m_frmRunScript)) {
                        if ((value != null)) {
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_frmRunScript);
                    }
                }
            }
            public frmSalaryCost frmSalaryCost {
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get {
                    this.m_frmSalaryCost = Create__Instance__(this.m_frmSalaryCost);
                    return this.m_frmSalaryCost;
                }
                set {
                    if ((value != this.m_frmSalaryCost)) {
                        if ((value != null)) {
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_frmSalaryCost);
                    }
                }
            }
            public frmSecurityGroups frmSecurityGroups {
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get {
                    this.m_frmSecurityGroups = Create__Instance__(this.m_frmSecurityGroups);
                    return this.m_frmSecurityGroups;
                }
                set {
                    if ((value != this.m_frmSecurityGroups)) {
                        if ((value != null)) {
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_frmSecurityGroups);
                    }
                }
            }
            public frmSelectReportList frmSelectReportList {
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get {
                    this.m_frmSelectReportList = Create__Instance__(this.m_frmSelectReportList);
                    return this.m_frmSelectReportList;
                }
                set {
                    if ((value != this.m_frmSelectReportList)) {
                        if ((value != null)) {
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_frmSelectReportList);
                    }
                }
            }
            public frmSplash frmSplash {
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get {
                    this.m_frmSplash = Create__Instance__(this.m_frmSplash);
                    return this.m_frmSplash;
                }
                set {
                    if ((value != this.m_frmSplash)) {
                        if ((value != null)) {
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_frmSplash);
                    }
                }
            }
            public frmUpgrade frmUpgrade {
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get {
                    this.m_frmUpgrade = Create__Instance__(this.m_frmUpgrade);
                    return this.m_frmUpgrade;
                }
                set {
                    if ((value != this.m_frmUpgrade)) {
                        if ((value != null)) {
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_frmUpgrade);
                    }
                }
            }
            public frmWizard frmWizard {
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get {
                    this.m_frmWizard = Create__Instance__(this.m_frmWizard);
                    return this.m_frmWizard;
                }
                set {
                    if ((value != this.m_frmWizard)) {
                        if ((value != null)) {
                            throw new System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_frmWizard);
                    }
                }
            }

            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            private static T Create__Instance__<T>(T Instance) where T : System.Windows.Forms.Form, new() {
                if (((Instance == null) 
                            || Instance.IsDisposed)) {
                    if ((m_FormBeingCreated != null)) {
                        if (m_FormBeingCreated.ContainsKey(typeof(T))) {
                            throw new System.InvalidOperationException(Microsoft.VisualBasic.CompilerServices.Utils.GetResourceString("WinForms_RecursiveFormCreate"));
                        }
                    }
                    else {
                        m_FormBeingCreated = new System.Collections.Hashtable();
                    }
                    m_FormBeingCreated.Add(typeof(T), null);
                    try {
                        return new T();
                    }
                    catch (System.Reflection.TargetInvocationException ex) when (!((ex.InnerException) == null)) {
                        string BuildingInstanceFailed = Microsoft.VisualBasic.CompilerServices.Utils.GetResourceString("WinForms_SeeInnerException", ex.InnerException.Message);
                        throw new System.InvalidOperationException(BuildingInstanceFailed, ex.InnerException);
                    }
                    finally {
                        m_FormBeingCreated.Remove(typeof(T));
                    }
                }
                else {
                    return Instance;
                }
            }
            
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            private void Dispose__Instance__<T>(ref T instance) where T : System.Windows.Forms.Form {
                instance.Dispose();
                instance = null;
            }
            
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public MyForms() : 
                    base() {
            }
            
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override bool Equals(object o) {
                return base.Equals(o);
            }
            
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override int GetHashCode() {
                return base.GetHashCode();
            }
            
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            internal new System.Type GetType() {
                return typeof(MyProject.MyForms);
            }
            
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override string ToString() {
                return base.ToString();
            }
            
            [global::System.ThreadStatic()]
            private static System.Collections.Hashtable m_FormBeingCreated;
        }
    }
}
