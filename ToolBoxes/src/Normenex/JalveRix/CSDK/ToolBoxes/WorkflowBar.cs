/*
 * Hosts a windowed component inside an AxHost so a Windows Forms host can place it on a form,
 * drive it and receive its callbacks. Outgoing calls, both methods and properties, each fetch the
 * live instance with GetOcx, cast it to the interface that owns the call, and throw
 * InvalidActiveXStateException when no instance exists yet. Incoming callbacks arrive on nested
 * sink objects, one per callback interface, which read the handler delegates stored on the wrapper
 * and invoke them. Event accessors store or drop a delegate and then call Advise or Unadvise,
 * which connect a sink on the first subscription for its interface and disconnect it on the last,
 * counting subscriptions under a lock on the wrapper.
 */
namespace Normenex.JalveRix.CSDK.ToolBoxes
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Toolbox-visible host control. The constructor hands AxHost a class identifier string, and
    /// creation of the underlying instance runs through the CreateInstanceCore override below. The
    /// state added on top of AxHost is the per-interface connection bookkeeping and the handler
    /// delegates declared next.
    /// </summary>
    [ToolboxItem(true), DesignTimeVisible(true)]
    public class WorkflowBar : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Connection cookie for the IWorkflowBarEvents sink, where zero means not connected.
        /// Advise fills it in from the connection point and Unadvise sets it back to zero.
        /// OnAddingCommand, OnAdviseSize, OnCommandSelected and OnStartingWorkflow all share this
        /// one connection.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int iCookieIWorkflowBarEvents;
        /// <summary>
        /// Count of live subscriptions across those four events. Unadvise disconnects only when
        /// this is 1 at removal. Example: add OnAddingCommand (cookie set, count 1), add
        /// OnCommandSelected (count 2), remove one (count 1, still connected), remove the other
        /// (disconnect, cookie 0, count 0).
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int iCookieIWorkflowBarEventsRefCount;
        /// <summary>
        /// Sink object handed to the connection point. It is built once in the constructor and
        /// reused on every reconnection, so it must exist before any event accessor runs.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        internal IWorkflowBarEventsClass pIWorkflowBarEventsClass;
        /// <summary>
        /// Cookie for the IWorkflowCreator connection, following the same zero-means-disconnected
        /// rule. Only OnCreateWorkflow uses this pair, so the count tracks the handlers added to
        /// that one event.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        internal int iCookieIWorkflowCreator;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int iCookieIWorkflowCreatorRefCount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        internal IWorkflowCreatorClass pIWorkflowCreatorClass;
        /// <summary>
        /// Cookie for the IWorkflowImporter connection, used only by OnImportWorkflow.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int iCookieIWorkflowImporter;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int iCookieIWorkflowImporterRefCount;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal IWorkflowImporterClass pIWorkflowImporterClass;
        /// <summary>
        /// Cookie for the IWorkflowModifier connection, used only by OnModifyWorkflow.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int iCookieIWorkflowModifier;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int iCookieIWorkflowModifierRefCount;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal IWorkflowModifierClass pIWorkflowModifierClass;
        /// <summary>
        /// Cookie for the IDocumentCreator connection, used only by OnCreateDocument.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int iCookieIDocumentCreator;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        internal int iCookieIDocumentCreatorRefCount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        internal IDocumentCreatorClass pIDocumentCreatorClass;
        /// <summary>
        /// Cookie for the IScannerCreator connection, used only by OnCreateScanner.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        internal int iCookieIScannerCreator;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int iCookieIScannerCreatorRefCount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        internal IScannerCreatorClass pIScannerCreatorClass;
        /// <summary>
        /// Cookie for the IDocumentCloser connection, used only by OnCloseDocument.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        internal int iCookieIDocumentCloser;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int iCookieIDocumentCloserRefCount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        internal IDocumentCloserClass pIDocumentCloserClass;
        /// <summary>
        /// Cookie for the IApplicationCloser connection, used only by OnCloseApplication.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int iCookieIApplicationCloser;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int iCookieIApplicationCloserRefCount;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal IApplicationCloserClass pIApplicationCloserClass;
        /// <summary>
        /// Cookie for the IMachineCloser connection, used only by OnCloseMachine.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int iCookieIMachineCloser;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int iCookieIMachineCloserRefCount;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal IMachineCloserClass pIMachineCloserClass;
        /// <summary>
        /// Cookie for the IResourceProvider connection. OnGetResources, OnResourceChanged,
        /// OnResourceCreated and OnResourceSelectionChanged share it, so the count below sums their
        /// subscriptions.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int iCookieIResourceProvider;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int iCookieIResourceProviderRefCount;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal IResourceProviderClass pIResourceProviderClass;
        /// <summary>
        /// Cookie for the ICmnVisualUIHelperCallback connection. OnEnterModal, OnLeaveModal,
        /// OnSetHelp, OnSetMessageString and OnSetToolTip share it, and the count below sums all
        /// five.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int iCookieICmnVisualUIHelperCallback;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        internal int iCookieICmnVisualUIHelperCallbackRefCount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        internal ICmnVisualUIHelperCallbackClass pICmnVisualUIHelperCallbackClass;
        /// <summary>
        /// The handler fields from here on hold the combined subscriber lists that the event
        /// accessors write and the sink classes read at callback time. A null field means no
        /// subscriber, and each Fire method checks for null before invoking.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal AdviseSizeHandler pAdviseSizeHandler;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal AddingCommandHandler pAddingCommandHandler;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        internal CommandSelectedHandler pCommandSelectedHandler;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        internal StartingWorkflowHandler pStartingWorkflowHandler;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal CreateWorkflowHandler pCreateWorkflowHandler;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal ImportWorkflowHandler pImportWorkflowHandler;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal ModifyWorkflowHandler pModifyWorkflowHandler;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal CreateDocumentHandler pCreateDocumentHandler;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal CreateScannerHandler pCreateScannerHandler;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal CloseDocumentHandler pCloseDocumentHandler;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal CloseApplicationHandler pCloseApplicationHandler;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal CloseMachineHandler pCloseMachineHandler;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal GetResourcesHandler pGetResourcesHandler;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        internal ResourceCreatedHandler pResourceCreatedHandler;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        internal ResourceChangedHandler pResourceChangedHandler;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal ResourceSelectionChangedHandler pResourceSelectionChangedHandler;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal SetMessageStringHandler pSetMessageStringHandler;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal SetHelpHandler pSetHelpHandler;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        internal SetToolTipHandler pSetToolTipHandler;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        internal EnterModalHandler pEnterModalHandler;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal LeaveModalHandler pLeaveModalHandler;

        /// <summary>
        /// Builds every sink up front with a back-reference to this wrapper, so the event accessors
        /// can pass them straight to Advise. No connection to the component is made here.
        /// </summary>
        public WorkflowBar() : base("10E58796-21A7-45C6-A14C-2843FF47706F")
        {
            // The success flag becomes true only after every assignment in the try has completed.
            // The finally uses it to dispose the partly built control if any sink constructor
            // throws.
            bool success = false;
            try
            {
                // Cookies and counts start at zero, which Advise reads as not connected. Integer
                // fields already default to zero, so these assignments only make that starting
                // state explicit.
                this.iCookieIWorkflowBarEvents = 0;
                this.iCookieIWorkflowBarEventsRefCount = 0;
                this.pIWorkflowBarEventsClass = new IWorkflowBarEventsClass(this);
                this.iCookieIWorkflowCreator = 0;
                this.iCookieIWorkflowCreatorRefCount = 0;
                this.pIWorkflowCreatorClass = new IWorkflowCreatorClass(this);
                this.iCookieIWorkflowImporter = 0;
                this.iCookieIWorkflowImporterRefCount = 0;
                this.pIWorkflowImporterClass = new IWorkflowImporterClass(this);
                this.iCookieIWorkflowModifier = 0;
                this.iCookieIWorkflowModifierRefCount = 0;
                this.pIWorkflowModifierClass = new IWorkflowModifierClass(this);
                this.iCookieIDocumentCreator = 0;
                this.iCookieIDocumentCreatorRefCount = 0;
                this.pIDocumentCreatorClass = new IDocumentCreatorClass(this);
                this.iCookieIScannerCreator = 0;
                this.iCookieIScannerCreatorRefCount = 0;
                this.pIScannerCreatorClass = new IScannerCreatorClass(this);
                this.iCookieIDocumentCloser = 0;
                this.iCookieIDocumentCloserRefCount = 0;
                this.pIDocumentCloserClass = new IDocumentCloserClass(this);
                this.iCookieIApplicationCloser = 0;
                this.iCookieIApplicationCloserRefCount = 0;
                this.pIApplicationCloserClass = new IApplicationCloserClass(this);
                this.iCookieIMachineCloser = 0;
                this.iCookieIMachineCloserRefCount = 0;
                this.pIMachineCloserClass = new IMachineCloserClass(this);
                this.iCookieIResourceProvider = 0;
                this.iCookieIResourceProviderRefCount = 0;
                this.pIResourceProviderClass = new IResourceProviderClass(this);
                this.iCookieICmnVisualUIHelperCallback = 0;
                this.iCookieICmnVisualUIHelperCallbackRefCount = 0;
                this.pICmnVisualUIHelperCallbackClass = new ICmnVisualUIHelperCallbackClass(this);
                // This is reached only when every sink exists, so the finally below leaves the
                // control alone.
                success = true;
            }
            finally
            {
                if (!success)
                {
                    // Dispose(true) releases what AxHost has set up so far. The finally does not
                    // catch, so the original exception still leaves the constructor after this
                    // runs.
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Passes a document to the component after routing it through
        /// IWorkflowBarConvertInParameter.ObjectToObject. It needs the live instance, like every
        /// outgoing call in this class.
        /// </summary>
        public void Attach(object Document)
        {
            // GetOcx returns null while no underlying instance exists, and casting null yields
            // null, so the check below catches that case. A live instance that does not support
            // IWorkflowBar would make the cast throw InvalidCastException instead.
            IWorkflowBar ocx = (IWorkflowBar) this.GetOcx();
            if (ocx == null)
            {
                // The exception records the member name and the kind of access, here a method
                // call, so callers can tell which call was made too early.
                throw new AxHost.InvalidActiveXStateException("Attach", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Attach(IWorkflowBarConvertInParameter.ObjectToObject(Document));
        }

        /// <summary>
        /// Forwards straight to the component with no arguments, after the same null check on the
        /// instance.
        /// </summary>
        public void Detach()
        {
            IWorkflowBar ocx = (IWorkflowBar) this.GetOcx();
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Detach", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Detach();
        }

        /// <summary>
        /// Hands an engine object to the component, routed through the same in-parameter converter
        /// that Attach uses.
        /// </summary>
        public void AttachEngine(object Engine)
        {
            IWorkflowBar ocx = (IWorkflowBar) this.GetOcx();
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AttachEngine", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AttachEngine(IWorkflowBarConvertInParameter.ObjectToObject(Engine));
        }

        /// <summary>
        /// Forwards straight to the component after the null check, mirroring AttachEngine.
        /// </summary>
        public void DetachEngine()
        {
            IWorkflowBar ocx = (IWorkflowBar) this.GetOcx();
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("DetachEngine", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.DetachEngine();
        }

        /// <summary>
        /// Width and Height are ref here but are passed as out to the component, so their incoming
        /// values are not read. After the call they hold what the component wrote.
        /// </summary>
        public void GetIdealSize(ref int Width, ref int Height)
        {
            IWorkflowBar ocx = (IWorkflowBar) this.GetOcx();
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetIdealSize", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.GetIdealSize(out Width, out Height);
        }

        /// <summary>
        /// Pushes a size to the component unchanged, with no range checks here. Size notices going
        /// the other way arrive as OnAdviseSize through the IWorkflowBarEvents sink.
        /// </summary>
        public void AdviseSize(int Width, int Height)
        {
            IWorkflowBar ocx = (IWorkflowBar) this.GetOcx();
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AdviseSize", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AdviseSize(Width, Height);
        }

        /// <summary>
        /// Combine runs before Advise, so the new handler is already in the field when the sink
        /// gets connected. On removal the delegate is dropped first, and Unadvise then lowers the
        /// shared count, disconnecting only if this was the last subscription on
        /// IWorkflowBarEvents.
        /// </summary>
        public event AddingCommandHandler OnAddingCommand
        {
            add
            {
                this.pAddingCommandHandler = (AddingCommandHandler) Delegate.Combine(this.pAddingCommandHandler, value);
                this.Advise(typeof(IWorkflowBarEvents), ref this.iCookieIWorkflowBarEvents, ref this.iCookieIWorkflowBarEventsRefCount, this.pIWorkflowBarEventsClass);
            }
            remove
            {
                AddingCommandHandler addingCommandHandler = this.pAddingCommandHandler;
                this.pAddingCommandHandler = (AddingCommandHandler) Delegate.Remove(this.pAddingCommandHandler, value);
                if (this.pAddingCommandHandler != addingCommandHandler) this.Unadvise(typeof(IWorkflowBarEvents), ref this.iCookieIWorkflowBarEvents, ref this.iCookieIWorkflowBarEventsRefCount);
            }
        }

        /// <summary>
        /// Shares the IWorkflowBarEvents connection with OnAddingCommand, OnCommandSelected and
        /// OnStartingWorkflow. Adding it while any of those has a handler only raises the count.
        /// </summary>
        public event AdviseSizeHandler OnAdviseSize
        {
            add
            {
                this.pAdviseSizeHandler = (AdviseSizeHandler) Delegate.Combine(this.pAdviseSizeHandler, value);
                this.Advise(typeof(IWorkflowBarEvents), ref this.iCookieIWorkflowBarEvents, ref this.iCookieIWorkflowBarEventsRefCount, this.pIWorkflowBarEventsClass);
            }
            remove
            {
                AdviseSizeHandler adviseSizeHandler = this.pAdviseSizeHandler;
                this.pAdviseSizeHandler = (AdviseSizeHandler) Delegate.Remove(this.pAdviseSizeHandler, value);
                if (this.pAdviseSizeHandler != adviseSizeHandler) this.Unadvise(typeof(IWorkflowBarEvents), ref this.iCookieIWorkflowBarEvents, ref this.iCookieIWorkflowBarEventsRefCount);
            }
        }

        /// <summary>
        /// This is the only event on IApplicationCloser. The first handler added connects the sink,
        /// and removing the handler that brings the count from 1 to 0 disconnects it.
        /// </summary>
        public event CloseApplicationHandler OnCloseApplication
        {
            add
            {
                this.pCloseApplicationHandler = (CloseApplicationHandler) Delegate.Combine(this.pCloseApplicationHandler, value);
                this.Advise(typeof(IApplicationCloser), ref this.iCookieIApplicationCloser, ref this.iCookieIApplicationCloserRefCount, this.pIApplicationCloserClass);
            }
            remove
            {
                CloseApplicationHandler closeApplicationHandler = this.pCloseApplicationHandler;
                this.pCloseApplicationHandler = (CloseApplicationHandler) Delegate.Remove(this.pCloseApplicationHandler, value);
                if (this.pCloseApplicationHandler != closeApplicationHandler) this.Unadvise(typeof(IApplicationCloser), ref this.iCookieIApplicationCloser, ref this.iCookieIApplicationCloserRefCount);
            }
        }

        /// <summary>
        /// This is the only event on IDocumentCloser, and it follows the same connect-on-first,
        /// disconnect-on-last rule.
        /// </summary>
        public event CloseDocumentHandler OnCloseDocument
        {
            add
            {
                this.pCloseDocumentHandler = (CloseDocumentHandler) Delegate.Combine(this.pCloseDocumentHandler, value);
                this.Advise(typeof(IDocumentCloser), ref this.iCookieIDocumentCloser, ref this.iCookieIDocumentCloserRefCount, this.pIDocumentCloserClass);
            }
            remove
            {
                CloseDocumentHandler closeDocumentHandler = this.pCloseDocumentHandler;
                this.pCloseDocumentHandler = (CloseDocumentHandler) Delegate.Remove(this.pCloseDocumentHandler, value);
                if (this.pCloseDocumentHandler != closeDocumentHandler) this.Unadvise(typeof(IDocumentCloser), ref this.iCookieIDocumentCloser, ref this.iCookieIDocumentCloserRefCount);
            }
        }

        /// <summary>
        /// This is the only event on IMachineCloser, and it follows the same connect-on-first,
        /// disconnect-on-last rule.
        /// </summary>
        public event CloseMachineHandler OnCloseMachine
        {
            add
            {
                this.pCloseMachineHandler = (CloseMachineHandler) Delegate.Combine(this.pCloseMachineHandler, value);
                this.Advise(typeof(IMachineCloser), ref this.iCookieIMachineCloser, ref this.iCookieIMachineCloserRefCount, this.pIMachineCloserClass);
            }
            remove
            {
                CloseMachineHandler closeMachineHandler = this.pCloseMachineHandler;
                this.pCloseMachineHandler = (CloseMachineHandler) Delegate.Remove(this.pCloseMachineHandler, value);
                if (this.pCloseMachineHandler != closeMachineHandler) this.Unadvise(typeof(IMachineCloser), ref this.iCookieIMachineCloser, ref this.iCookieIMachineCloserRefCount);
            }
        }

        /// <summary>
        /// Shares the IWorkflowBarEvents connection and count with the other three workflow bar
        /// events.
        /// </summary>
        public event CommandSelectedHandler OnCommandSelected
        {
            add
            {
                this.pCommandSelectedHandler = (CommandSelectedHandler) Delegate.Combine(this.pCommandSelectedHandler, value);
                this.Advise(typeof(IWorkflowBarEvents), ref this.iCookieIWorkflowBarEvents, ref this.iCookieIWorkflowBarEventsRefCount, this.pIWorkflowBarEventsClass);
            }
            remove
            {
                CommandSelectedHandler commandSelectedHandler = this.pCommandSelectedHandler;
                this.pCommandSelectedHandler = (CommandSelectedHandler) Delegate.Remove(this.pCommandSelectedHandler, value);
                if (this.pCommandSelectedHandler != commandSelectedHandler) this.Unadvise(typeof(IWorkflowBarEvents), ref this.iCookieIWorkflowBarEvents, ref this.iCookieIWorkflowBarEventsRefCount);
            }
        }

        /// <summary>
        /// This is the only event on IDocumentCreator. Its sink calls the handler with no
        /// arguments.
        /// </summary>
        public event CreateDocumentHandler OnCreateDocument
        {
            add
            {
                this.pCreateDocumentHandler = (CreateDocumentHandler) Delegate.Combine(this.pCreateDocumentHandler, value);
                this.Advise(typeof(IDocumentCreator), ref this.iCookieIDocumentCreator, ref this.iCookieIDocumentCreatorRefCount, this.pIDocumentCreatorClass);
            }
            remove
            {
                CreateDocumentHandler createDocumentHandler = this.pCreateDocumentHandler;
                this.pCreateDocumentHandler = (CreateDocumentHandler) Delegate.Remove(this.pCreateDocumentHandler, value);
                if (this.pCreateDocumentHandler != createDocumentHandler) this.Unadvise(typeof(IDocumentCreator), ref this.iCookieIDocumentCreator, ref this.iCookieIDocumentCreatorRefCount);
            }
        }

        /// <summary>
        /// This is the only event on IScannerCreator. Its sink calls the handler with no arguments.
        /// </summary>
        public event CreateScannerHandler OnCreateScanner
        {
            add
            {
                this.pCreateScannerHandler = (CreateScannerHandler) Delegate.Combine(this.pCreateScannerHandler, value);
                this.Advise(typeof(IScannerCreator), ref this.iCookieIScannerCreator, ref this.iCookieIScannerCreatorRefCount, this.pIScannerCreatorClass);
            }
            remove
            {
                CreateScannerHandler createScannerHandler = this.pCreateScannerHandler;
                this.pCreateScannerHandler = (CreateScannerHandler) Delegate.Remove(this.pCreateScannerHandler, value);
                if (this.pCreateScannerHandler != createScannerHandler) this.Unadvise(typeof(IScannerCreator), ref this.iCookieIScannerCreator, ref this.iCookieIScannerCreatorRefCount);
            }
        }

        /// <summary>
        /// This is the only event on IWorkflowCreator. Its sink calls the handler with no
        /// arguments.
        /// </summary>
        public event CreateWorkflowHandler OnCreateWorkflow
        {
            add
            {
                this.pCreateWorkflowHandler = (CreateWorkflowHandler) Delegate.Combine(this.pCreateWorkflowHandler, value);
                this.Advise(typeof(IWorkflowCreator), ref this.iCookieIWorkflowCreator, ref this.iCookieIWorkflowCreatorRefCount, this.pIWorkflowCreatorClass);
            }
            remove
            {
                CreateWorkflowHandler createWorkflowHandler = this.pCreateWorkflowHandler;
                this.pCreateWorkflowHandler = (CreateWorkflowHandler) Delegate.Remove(this.pCreateWorkflowHandler, value);
                if (this.pCreateWorkflowHandler != createWorkflowHandler) this.Unadvise(typeof(IWorkflowCreator), ref this.iCookieIWorkflowCreator, ref this.iCookieIWorkflowCreatorRefCount);
            }
        }

        /// <summary>
        /// One of five events sharing the ICmnVisualUIHelperCallback connection. The sink is
        /// connected once for all five and disconnected only when the last of their handlers is
        /// removed.
        /// </summary>
        public event EnterModalHandler OnEnterModal
        {
            add
            {
                this.pEnterModalHandler = (EnterModalHandler) Delegate.Combine(this.pEnterModalHandler, value);
                this.Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
            }
            remove
            {
                EnterModalHandler enterModalHandler = this.pEnterModalHandler;
                this.pEnterModalHandler = (EnterModalHandler) Delegate.Remove(this.pEnterModalHandler, value);
                if (this.pEnterModalHandler != enterModalHandler) this.Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
            }
        }

        /// <summary>
        /// Numeric command ids go through ICmnVisualUIHelper, while the WORKFLOWBARCOMMAND overload
        /// below goes through IWorkflowBar. Both reach the same instance by different casts, so
        /// each interface must be supported on its own.
        /// </summary>
        public void ExecuteCommand(int CommandID)
        {
            ICmnVisualUIHelper ocx = (ICmnVisualUIHelper) this.GetOcx();
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ExecuteCommand", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ExecuteCommand(CommandID);
        }

        /// <summary>
        /// The enum overload casts to IWorkflowBar, so it fails on an instance lacking that
        /// interface even when the numeric overload works.
        /// </summary>
        public void ExecuteCommand(WORKFLOWBARCOMMAND Command)
        {
            IWorkflowBar ocx = (IWorkflowBar) this.GetOcx();
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ExecuteCommand", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ExecuteCommand(Command);
        }

        /// <summary>
        /// Enabled and Checked are ref but are passed as out, so their incoming values are not
        /// read. The component's results are written back in this order: Enabled, then Checked.
        /// </summary>
        public void GetCommandState(int CommandID, ref bool Enabled, ref bool Checked)
        {
            ICmnVisualUIHelper ocx = (ICmnVisualUIHelper) this.GetOcx();
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetCommandState", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.GetCommandState(CommandID, out Enabled, out Checked);
        }

        /// <summary>
        /// The parameter order here is Checked then Enabled, the reverse of the numeric overload.
        /// Code switching between the two overloads must swap its arguments to keep the meanings.
        /// </summary>
        public void GetCommandState(WORKFLOWBARCOMMAND Command, ref bool Checked, ref bool Enabled)
        {
            IWorkflowBar ocx = (IWorkflowBar) this.GetOcx();
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetCommandState", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.GetCommandState(Command, out Checked, out Enabled);
        }

        /// <summary>
        /// Returns the handle value the component gives for the command. The wrapper neither wraps
        /// nor releases it.
        /// </summary>
        public IntPtr GetMenu(int CommandID)
        {
            ICmnVisualUIHelper ocx = (ICmnVisualUIHelper) this.GetOcx();
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetMenu", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetMenu(CommandID);
        }

        /// <summary>
        /// Returns the component's string for the command as is. Whatever the component returns for
        /// an unknown id reaches the caller unchanged.
        /// </summary>
        public string GetMenuString(int CommandID)
        {
            ICmnVisualUIHelper ocx = (ICmnVisualUIHelper) this.GetOcx();
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetMenuString", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetMenuString(CommandID);
        }

        /// <summary>
        /// Like GetMenuString, this forwards the id and returns the component's string without
        /// changes.
        /// </summary>
        public string GetMessageString(int CommandID)
        {
            ICmnVisualUIHelper ocx = (ICmnVisualUIHelper) this.GetOcx();
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetMessageString", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetMessageString(CommandID);
        }

        /// <summary>
        /// Passes the language identifier through unchanged. Any strings read later through
        /// GetMenuString or GetMessageString come from the component.
        /// </summary>
        public void SetUILang(int lID)
        {
            ICmnVisualUIHelper ocx = (ICmnVisualUIHelper) this.GetOcx();
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetUILang", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetUILang(lID);
        }

        /// <summary>
        /// One of four events sharing the IResourceProvider connection. The handler fills Resources
        /// by reference, and the sink passes that value back to the component.
        /// </summary>
        public event GetResourcesHandler OnGetResources
        {
            add
            {
                this.pGetResourcesHandler = (GetResourcesHandler) Delegate.Combine(this.pGetResourcesHandler, value);
                this.Advise(typeof(IResourceProvider), ref this.iCookieIResourceProvider, ref this.iCookieIResourceProviderRefCount, this.pIResourceProviderClass);
            }
            remove
            {
                GetResourcesHandler getResourcesHandler = this.pGetResourcesHandler;
                this.pGetResourcesHandler = (GetResourcesHandler) Delegate.Remove(this.pGetResourcesHandler, value);
                if (this.pGetResourcesHandler != getResourcesHandler) this.Unadvise(typeof(IResourceProvider), ref this.iCookieIResourceProvider, ref this.iCookieIResourceProviderRefCount);
            }
        }

        /// <summary>
        /// This is the only event on IWorkflowImporter. Its sink calls the handler with no
        /// arguments.
        /// </summary>
        public event ImportWorkflowHandler OnImportWorkflow
        {
            add
            {
                this.pImportWorkflowHandler = (ImportWorkflowHandler) Delegate.Combine(this.pImportWorkflowHandler, value);
                this.Advise(typeof(IWorkflowImporter), ref this.iCookieIWorkflowImporter, ref this.iCookieIWorkflowImporterRefCount, this.pIWorkflowImporterClass);
            }
            remove
            {
                ImportWorkflowHandler importWorkflowHandler = this.pImportWorkflowHandler;
                this.pImportWorkflowHandler = (ImportWorkflowHandler) Delegate.Remove(this.pImportWorkflowHandler, value);
                if (this.pImportWorkflowHandler != importWorkflowHandler) this.Unadvise(typeof(IWorkflowImporter), ref this.iCookieIWorkflowImporter, ref this.iCookieIWorkflowImporterRefCount);
            }
        }

        /// <summary>
        /// Shares ICmnVisualUIHelperCallback with OnEnterModal and the help, message and tooltip
        /// events.
        /// </summary>
        public event LeaveModalHandler OnLeaveModal
        {
            add
            {
                this.pLeaveModalHandler = (LeaveModalHandler) Delegate.Combine(this.pLeaveModalHandler, value);
                this.Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
            }
            remove
            {
                LeaveModalHandler leaveModalHandler = this.pLeaveModalHandler;
                this.pLeaveModalHandler = (LeaveModalHandler) Delegate.Remove(this.pLeaveModalHandler, value);
                if (this.pLeaveModalHandler != leaveModalHandler) this.Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
            }
        }

        /// <summary>
        /// This is the only event on IWorkflowModifier. Its sink passes StepIndex and ReadOnly
        /// through unchanged.
        /// </summary>
        public event ModifyWorkflowHandler OnModifyWorkflow
        {
            add
            {
                this.pModifyWorkflowHandler = (ModifyWorkflowHandler) Delegate.Combine(this.pModifyWorkflowHandler, value);
                this.Advise(typeof(IWorkflowModifier), ref this.iCookieIWorkflowModifier, ref this.iCookieIWorkflowModifierRefCount, this.pIWorkflowModifierClass);
            }
            remove
            {
                ModifyWorkflowHandler modifyWorkflowHandler = this.pModifyWorkflowHandler;
                this.pModifyWorkflowHandler = (ModifyWorkflowHandler) Delegate.Remove(this.pModifyWorkflowHandler, value);
                if (this.pModifyWorkflowHandler != modifyWorkflowHandler) this.Unadvise(typeof(IWorkflowModifier), ref this.iCookieIWorkflowModifier, ref this.iCookieIWorkflowModifierRefCount);
            }
        }

        /// <summary>
        /// Shares the IResourceProvider connection and count with the other three resource events.
        /// </summary>
        public event ResourceChangedHandler OnResourceChanged
        {
            add
            {
                this.pResourceChangedHandler = (ResourceChangedHandler) Delegate.Combine(this.pResourceChangedHandler, value);
                this.Advise(typeof(IResourceProvider), ref this.iCookieIResourceProvider, ref this.iCookieIResourceProviderRefCount, this.pIResourceProviderClass);
            }
            remove
            {
                ResourceChangedHandler resourceChangedHandler = this.pResourceChangedHandler;
                this.pResourceChangedHandler = (ResourceChangedHandler) Delegate.Remove(this.pResourceChangedHandler, value);
                if (this.pResourceChangedHandler != resourceChangedHandler) this.Unadvise(typeof(IResourceProvider), ref this.iCookieIResourceProvider, ref this.iCookieIResourceProviderRefCount);
            }
        }

        /// <summary>
        /// Shares the IResourceProvider connection and count with the other three resource events.
        /// </summary>
        public event ResourceCreatedHandler OnResourceCreated
        {
            add
            {
                this.pResourceCreatedHandler = (ResourceCreatedHandler) Delegate.Combine(this.pResourceCreatedHandler, value);
                this.Advise(typeof(IResourceProvider), ref this.iCookieIResourceProvider, ref this.iCookieIResourceProviderRefCount, this.pIResourceProviderClass);
            }
            remove
            {
                ResourceCreatedHandler resourceCreatedHandler = this.pResourceCreatedHandler;
                this.pResourceCreatedHandler = (ResourceCreatedHandler) Delegate.Remove(this.pResourceCreatedHandler, value);
                if (this.pResourceCreatedHandler != resourceCreatedHandler) this.Unadvise(typeof(IResourceProvider), ref this.iCookieIResourceProvider, ref this.iCookieIResourceProviderRefCount);
            }
        }

        /// <summary>
        /// Resource notices going from host to component use IResourceUser, a separate cast from
        /// the IResourceProvider sink that carries component-to-host resource events.
        /// </summary>
        public void ResourceAdded(RESOURCE_TYPE Type, object Resource)
        {
            IResourceUser ocx = (IResourceUser) this.GetOcx();
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ResourceAdded", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ResourceAdded(Type, Resource);
        }

        /// <summary>
        /// Forwards the type and object to IResourceUser unchanged, after the same null check.
        /// </summary>
        public void ResourceChanged(RESOURCE_TYPE Type, object Resource)
        {
            IResourceUser ocx = (IResourceUser) this.GetOcx();
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ResourceChanged", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ResourceChanged(Type, Resource);
        }

        /// <summary>
        /// Forwards the type and object to IResourceUser unchanged, after the same null check.
        /// </summary>
        public void ResourceDeleted(RESOURCE_TYPE Type, object Resource)
        {
            IResourceUser ocx = (IResourceUser) this.GetOcx();
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ResourceDeleted", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ResourceDeleted(Type, Resource);
        }

        /// <summary>
        /// Only the resource type is passed, with no object, unlike the other IResourceUser calls.
        /// </summary>
        public void ResourceInvalidated(RESOURCE_TYPE Type)
        {
            IResourceUser ocx = (IResourceUser) this.GetOcx();
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ResourceInvalidated", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ResourceInvalidated(Type);
        }

        /// <summary>
        /// Shares the IResourceProvider connection and count with the other three resource events.
        /// </summary>
        public event ResourceSelectionChangedHandler OnResourceSelectionChanged
        {
            add
            {
                this.pResourceSelectionChangedHandler = (ResourceSelectionChangedHandler) Delegate.Combine(this.pResourceSelectionChangedHandler, value);
                this.Advise(typeof(IResourceProvider), ref this.iCookieIResourceProvider, ref this.iCookieIResourceProviderRefCount, this.pIResourceProviderClass);
            }
            remove
            {
                ResourceSelectionChangedHandler resourceSelectionChangedHandler = this.pResourceSelectionChangedHandler;
                this.pResourceSelectionChangedHandler = (ResourceSelectionChangedHandler) Delegate.Remove(this.pResourceSelectionChangedHandler, value);
                if (this.pResourceSelectionChangedHandler != resourceSelectionChangedHandler) this.Unadvise(typeof(IResourceProvider), ref this.iCookieIResourceProvider, ref this.iCookieIResourceProviderRefCount);
            }
        }

        /// <summary>
        /// This is the host-to-component counterpart of OnResourceSelectionChanged, sent through
        /// IResourceUser.
        /// </summary>
        public void ResourceSelectionChanged(RESOURCE_TYPE Type, object Resource)
        {
            IResourceUser ocx = (IResourceUser) this.GetOcx();
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ResourceSelectionChanged", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ResourceSelectionChanged(Type, Resource);
        }

        /// <summary>
        /// Both ids pass through unchanged. Help requests from the component come back through
        /// OnSetHelp.
        /// </summary>
        public void SetCommandHelpID(int CommandID, int HelpID)
        {
            ICmnVisualUIHelper ocx = (ICmnVisualUIHelper) this.GetOcx();
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetCommandHelpID", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetCommandHelpID(CommandID, HelpID);
        }

        /// <summary>
        /// Shares the ICmnVisualUIHelperCallback connection. The handler receives the id the
        /// component reports.
        /// </summary>
        public event SetHelpHandler OnSetHelp
        {
            add
            {
                this.pSetHelpHandler = (SetHelpHandler) Delegate.Combine(this.pSetHelpHandler, value);
                this.Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
            }
            remove
            {
                SetHelpHandler setHelpHandler = this.pSetHelpHandler;
                this.pSetHelpHandler = (SetHelpHandler) Delegate.Remove(this.pSetHelpHandler, value);
                if (this.pSetHelpHandler != setHelpHandler) this.Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
            }
        }

        /// <summary>
        /// Passes a single help id to the component through ICmnVisualUIHelper.
        /// </summary>
        public void SetHelpID(int HelpID)
        {
            ICmnVisualUIHelper ocx = (ICmnVisualUIHelper) this.GetOcx();
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetHelpID", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetHelpID(HelpID);
        }

        /// <summary>
        /// Shares the ICmnVisualUIHelperCallback connection. The handler receives the message
        /// string as the component sent it.
        /// </summary>
        public event SetMessageStringHandler OnSetMessageString
        {
            add
            {
                this.pSetMessageStringHandler = (SetMessageStringHandler) Delegate.Combine(this.pSetMessageStringHandler, value);
                this.Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
            }
            remove
            {
                SetMessageStringHandler setMessageStringHandler = this.pSetMessageStringHandler;
                this.pSetMessageStringHandler = (SetMessageStringHandler) Delegate.Remove(this.pSetMessageStringHandler, value);
                if (this.pSetMessageStringHandler != setMessageStringHandler) this.Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
            }
        }

        /// <summary>
        /// Shares the ICmnVisualUIHelperCallback connection. The handler can replace ToolTip by
        /// reference.
        /// </summary>
        public event SetToolTipHandler OnSetToolTip
        {
            add
            {
                this.pSetToolTipHandler = (SetToolTipHandler) Delegate.Combine(this.pSetToolTipHandler, value);
                this.Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
            }
            remove
            {
                SetToolTipHandler setToolTipHandler = this.pSetToolTipHandler;
                this.pSetToolTipHandler = (SetToolTipHandler) Delegate.Remove(this.pSetToolTipHandler, value);
                if (this.pSetToolTipHandler != setToolTipHandler) this.Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
            }
        }

        /// <summary>
        /// Shares the IWorkflowBarEvents connection. The sink converts WFHandler before the handler
        /// sees it, and releases it itself when no handler is subscribed.
        /// </summary>
        public event StartingWorkflowHandler OnStartingWorkflow
        {
            add
            {
                this.pStartingWorkflowHandler = (StartingWorkflowHandler) Delegate.Combine(this.pStartingWorkflowHandler, value);
                this.Advise(typeof(IWorkflowBarEvents), ref this.iCookieIWorkflowBarEvents, ref this.iCookieIWorkflowBarEventsRefCount, this.pIWorkflowBarEventsClass);
            }
            remove
            {
                StartingWorkflowHandler startingWorkflowHandler = this.pStartingWorkflowHandler;
                this.pStartingWorkflowHandler = (StartingWorkflowHandler) Delegate.Remove(this.pStartingWorkflowHandler, value);
                if (this.pStartingWorkflowHandler != startingWorkflowHandler) this.Unadvise(typeof(IWorkflowBarEvents), ref this.iCookieIWorkflowBarEvents, ref this.iCookieIWorkflowBarEventsRefCount);
            }
        }

        /// <summary>
        /// Hidden serialization means designer-generated code does not persist this value. It is
        /// read and written only against the live instance, and either accessor throws when there
        /// is none. DispId 28 ties the property to the component's dispatch member.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(28), Bindable(true)]
        public WORKFLOWBARMODE Mode
        {
            get
            {
                IWorkflowBar ocx = (IWorkflowBar) this.GetOcx();
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Mode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Mode;
            }
            set
            {
                IWorkflowBar ocx = (IWorkflowBar) this.GetOcx();
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Mode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Mode = value;
            }
        }

        /// <summary>
        /// Hidden from designer serialization like Mode, so it is set at run time once the instance
        /// exists.
        /// </summary>
        [DispId(37), Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Compact
        {
            // The bool crosses the interop boundary marshalled as a one-byte value, in both the
            // getter and the setter below.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IWorkflowBar ocx = (IWorkflowBar) this.GetOcx();
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Compact", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Compact;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                IWorkflowBar ocx = (IWorkflowBar) this.GetOcx();
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Compact", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Compact = value;
            }
        }

        /// <summary>
        /// The value is handed to the component unchanged, with no range check in the wrapper.
        /// </summary>
        [Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x24)]
        public int ButtonWidth
        {
            get
            {
                IWorkflowBar ocx = (IWorkflowBar) this.GetOcx();
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ButtonWidth", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ButtonWidth;
            }
            set
            {
                IWorkflowBar ocx = (IWorkflowBar) this.GetOcx();
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ButtonWidth", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ButtonWidth = value;
            }
        }

        /// <summary>
        /// Another one-byte marshalled bool, with the same live-instance requirement on get and
        /// set.
        /// </summary>
        [Bindable(true), DispId(0x27), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CompactButton
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IWorkflowBar ocx = (IWorkflowBar) this.GetOcx();
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CompactButton", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CompactButton;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                IWorkflowBar ocx = (IWorkflowBar) this.GetOcx();
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CompactButton", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.CompactButton = value;
            }
        }

        /// <summary>
        /// Read-only and hidden from the property grid, so it is available only in code and only
        /// while an instance exists.
        /// </summary>
        [Browsable(false), DispId(0x26), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Workflow
        {
            get
            {
                IWorkflowBar ocx = (IWorkflowBar) this.GetOcx();
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Workflow", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Workflow;
            }
        }

        /// <summary>
        /// Connects a sink to the component's connection point for the given interface on the first
        /// subscription and counts every later one. Locking on the wrapper serialises it with
        /// Unadvise, so a cookie and its count are updated together.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal void Advise(Type type, ref int iCookie, ref int iRefCount, object pEvents)
        {
            Monitor.Enter(this);
            try
            {
                // Only an unconnected interface asks for a connection point. When a cookie already
                // exists, the call just counts.
                if (iCookie == 0)
                {
                    System.Runtime.InteropServices.ComTypes.IConnectionPointContainer ocx = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) this.GetOcx();
                    System.Runtime.InteropServices.ComTypes.IConnectionPoint ppCP = null;
                    // type.GUID is the interface identifier of the sink interface passed in, and
                    // it selects which connection point is returned.
                    Guid riid = type.GUID;
                    ocx.FindConnectionPoint(ref riid, out ppCP);
                    // Advise writes the new cookie straight into the caller's field through the
                    // ref parameter.
                    ppCP.Advise(pEvents, out iCookie);
                    // The connection point object is released at once. The connection itself stays
                    // registered under the cookie.
                    Marshal.ReleaseComObject(ppCP);
                    // A zero cookie leaves the count unchanged, so the next subscription to this
                    // interface tries to connect again.
                    if (iCookie != 0)
                    {
                        iRefCount++;
                    }
                }
                else
                {
                    // Already connected, so the subscription only raises the count. For example, a
                    // third handler across the IResourceProvider events takes the count from 2 to
                    // 3.
                    iRefCount++;
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Wraps AxHost's own instance creation in a CActivationContext that lives across
        /// base.CreateInstanceCore. If creation throws, the finally disposes it and the exception
        /// propagates, so the trailing Dispose runs only on success. Each path disposes it exactly
        /// once.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override object CreateInstanceCore(Guid clsid)
        {
            object instance;
            CActivationContext activationContext = new CActivationContext();
            bool created = false;
            try
            {
                // The created flag is set only after this returns, so a throw here leaves it false
                // and the finally does the disposal.
                instance = base.CreateInstanceCore(clsid);
                created = true;
            }
            finally
            {
                if (!created)
                {
                    ((IDisposable) activationContext).Dispose();
                }
            }
            ((IDisposable) activationContext).Dispose();
            // The created instance is returned after the context has been disposed.
            return instance;
        }

        /// <summary>
        /// Lowers a subscription count and disconnects the sink when the last counted subscription
        /// goes. It locks on the wrapper for the same reason as Advise.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal void Unadvise(Type type, ref int iCookie, ref int iRefCount)
        {
            Monitor.Enter(this);
            try
            {
                // Disconnects only when a connection exists and this is the last counted
                // subscription. Example: count 3 falls to 2 with no disconnect, while count 1
                // leads to disconnect, cookie 0 and count 0.
                if ((iCookie != 0) && (iRefCount == 1))
                {
                    System.Runtime.InteropServices.ComTypes.IConnectionPointContainer ocx = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) this.GetOcx();
                    System.Runtime.InteropServices.ComTypes.IConnectionPoint ppCP = null;
                    Guid riid = type.GUID;
                    ocx.FindConnectionPoint(ref riid, out ppCP);
                    ppCP.Unadvise(iCookie);
                    Marshal.ReleaseComObject(ppCP);
                    // Resetting the cookie makes the next Advise reconnect rather than just count.
                    iCookie = 0;
                }
                // The decrement runs on every call that finds a count above 0, including the one
                // that disconnects, which takes the count from 1 to 0.
                if (iRefCount > 0) iRefCount--;
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Two specific message codes are passed to DefWndProc instead of AxHost's WndProc, so
        /// AxHost's own handling of them is skipped. Every other message goes through the base
        /// class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case 0x2c:
                case 0x4e:
                    this.DefWndProc(ref m);
                    break;

                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// Cancel is by reference. With several subscribers, each sees the value left by the one
        /// before, and the component receives the final value.
        /// </summary>
        public delegate void AddingCommandHandler(WORKFLOWBARCOMMAND Command, ref bool Cancel);

        /// <summary>
        /// Carries the size the component reports, delivered through the IWorkflowBarEvents sink.
        /// </summary>
        public delegate void AdviseSizeHandler(int Width, int Height);

        public delegate void CloseApplicationHandler();

        public delegate void CloseDocumentHandler();

        public delegate void CloseMachineHandler();

        public delegate void CommandSelectedHandler(WORKFLOWBARCOMMAND Command);

        public delegate void CreateDocumentHandler();

        public delegate void CreateScannerHandler();

        public delegate void CreateWorkflowHandler();

        /// <summary>
        /// Cancel works as in AddingCommandHandler, with each subscriber seeing the prior value and
        /// the last write returned to the component.
        /// </summary>
        public delegate void EnterModalHandler(ref bool Cancel);

        /// <summary>
        /// Resources is by reference, so whatever the last handler assigns goes back to the
        /// component.
        /// </summary>
        public delegate void GetResourcesHandler(RESOURCE_TYPE Type, ref object Resources);

        public delegate void ImportWorkflowHandler();

        public delegate void LeaveModalHandler();

        /// <summary>
        /// ReadOnly is marshalled as a one-byte bool.
        /// </summary>
        public delegate void ModifyWorkflowHandler(int StepIndex, [MarshalAs(UnmanagedType.U1)] bool ReadOnly);

        public delegate void ResourceChangedHandler(RESOURCE_TYPE Type, object Resource);

        public delegate void ResourceCreatedHandler(RESOURCE_TYPE Type, object Resource);

        public delegate void ResourceSelectionChangedHandler(RESOURCE_TYPE Type, object Resource);

        public delegate void SetHelpHandler(int ID);

        public delegate void SetMessageStringHandler(string MessageString);

        /// <summary>
        /// ToolTip is by reference. If no handler is subscribed, the component gets back the string
        /// it sent.
        /// </summary>
        public delegate void SetToolTipHandler(int ID, ref string ToolTip);

        /// <summary>
        /// WFHandler arrives after conversion by the sink. SkipDefault and Cancel are by reference
        /// and are returned to the component, and Continued is a one-byte marshalled bool.
        /// </summary>
        public delegate void StartingWorkflowHandler(object WFHandler, WORKFLOWBARMODE Mode, object Type, [MarshalAs(UnmanagedType.U1)] bool Continued, ref bool SkipDefault, ref bool Cancel);

        /// <summary>
        /// Sink for the UI-helper callbacks, where each Fire method forwards to the matching
        /// handler field on the parent wrapper. Exceptions from host handlers are caught and
        /// discarded, so the callback returns normally to the component. Handlers later in a
        /// multicast list do not run after one throws, and a ref value set before the throw is
        /// kept.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal class ICmnVisualUIHelperCallbackClass : ICmnVisualUIHelperCallback
        {
            /// <summary>
            /// Back-reference set once by the constructor. Handler fields are read through it on
            /// every callback, so handlers added after the connection was made are still seen.
            /// </summary>
            public WorkflowBar pParent;

            public ICmnVisualUIHelperCallbackClass(WorkflowBar pparent)
            {
                this.pParent = pparent;
            }

            /// <summary>
            /// Cancel reaches the host handlers by reference. With no subscriber, it goes back to
            /// the component as it arrived.
            /// </summary>
            public virtual void FireEnterModal(ref bool Cancel)
            {
                try
                {
                    if (this.pParent.pEnterModalHandler != null)
                    {
                        this.pParent.pEnterModalHandler(ref Cancel);
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// This callback carries no arguments. A throwing handler is silenced like the others.
            /// </summary>
            public virtual void FireLeaveModal()
            {
                try
                {
                    if (this.pParent.pLeaveModalHandler != null)
                    {
                        this.pParent.pLeaveModalHandler();
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// The id is passed through unchanged to the OnSetHelp subscribers.
            /// </summary>
            public virtual void FireSetHelp(int ID)
            {
                try
                {
                    if (this.pParent.pSetHelpHandler != null)
                    {
                        this.pParent.pSetHelpHandler(ID);
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// The string is passed through unchanged, including a null value.
            /// </summary>
            public virtual void FireSetMessageString(string MessageString)
            {
                try
                {
                    if (this.pParent.pSetMessageStringHandler != null)
                    {
                        this.pParent.pSetMessageStringHandler(MessageString);
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// ToolTip goes to the handlers by reference, so a replaced string is what the
            /// component gets back.
            /// </summary>
            public virtual void FireSetToolTip(int ID, ref string ToolTip)
            {
                try
                {
                    if (this.pParent.pSetToolTipHandler != null)
                    {
                        this.pParent.pSetToolTipHandler(ID, ref ToolTip);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Sink for IApplicationCloser. Its single Fire method calls the parent's handler and
        /// discards any exception it throws.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal class IApplicationCloserClass : IApplicationCloser
        {
            public WorkflowBar pParent;

            public IApplicationCloserClass(WorkflowBar pparent)
            {
                this.pParent = pparent;
            }

            public virtual void FireCloseApplication()
            {
                try
                {
                    if (this.pParent.pCloseApplicationHandler != null)
                    {
                        this.pParent.pCloseApplicationHandler();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Sink for IDocumentCloser, built like the application closer sink.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal class IDocumentCloserClass : IDocumentCloser
        {
            public WorkflowBar pParent;

            public IDocumentCloserClass(WorkflowBar pparent)
            {
                this.pParent = pparent;
            }

            public virtual void FireCloseDocument()
            {
                try
                {
                    if (this.pParent.pCloseDocumentHandler != null)
                    {
                        this.pParent.pCloseDocumentHandler();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Sink for IDocumentCreator, built like the closer sinks.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal class IDocumentCreatorClass : IDocumentCreator
        {
            public WorkflowBar pParent;

            public IDocumentCreatorClass(WorkflowBar pparent)
            {
                this.pParent = pparent;
            }

            public virtual void FireCreateDocument()
            {
                try
                {
                    if (this.pParent.pCreateDocumentHandler != null)
                    {
                        this.pParent.pCreateDocumentHandler();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Sink for IMachineCloser, built like the closer sinks.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal class IMachineCloserClass : IMachineCloser
        {
            public WorkflowBar pParent;

            public IMachineCloserClass(WorkflowBar pparent)
            {
                this.pParent = pparent;
            }

            public virtual void FireCloseMachine()
            {
                try
                {
                    if (this.pParent.pCloseMachineHandler != null)
                    {
                        this.pParent.pCloseMachineHandler();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Sink for IResourceProvider. All four resource callbacks arrive on this one object and
        /// one connection, each reading its own handler field on the parent.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal class IResourceProviderClass : IResourceProvider
        {
            public WorkflowBar pParent;

            public IResourceProviderClass(WorkflowBar pparent)
            {
                this.pParent = pparent;
            }

            /// <summary>
            /// Resources is by reference, so the handler's assignment flows back to the component.
            /// If no handler is subscribed, or the handler throws before assigning, the value the
            /// component sent is returned.
            /// </summary>
            public virtual void FireGetResources(RESOURCE_TYPE Type, ref object Resources)
            {
                try
                {
                    if (this.pParent.pGetResourcesHandler != null)
                    {
                        this.pParent.pGetResourcesHandler(Type, ref Resources);
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// Type and object are passed through unchanged.
            /// </summary>
            public virtual void FireResourceChanged(RESOURCE_TYPE Type, object Resource)
            {
                try
                {
                    if (this.pParent.pResourceChangedHandler != null)
                    {
                        this.pParent.pResourceChangedHandler(Type, Resource);
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// Type and object are passed through unchanged.
            /// </summary>
            public virtual void FireResourceCreated(RESOURCE_TYPE Type, object Resource)
            {
                try
                {
                    if (this.pParent.pResourceCreatedHandler != null)
                    {
                        this.pParent.pResourceCreatedHandler(Type, Resource);
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// Type and object are passed through unchanged.
            /// </summary>
            public virtual void FireResourceSelectionChanged(RESOURCE_TYPE Type, object Resource)
            {
                try
                {
                    if (this.pParent.pResourceSelectionChangedHandler != null)
                    {
                        this.pParent.pResourceSelectionChangedHandler(Type, Resource);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Sink for IScannerCreator, with a single argument-free callback.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal class IScannerCreatorClass : IScannerCreator
        {
            public WorkflowBar pParent;

            public IScannerCreatorClass(WorkflowBar pparent)
            {
                this.pParent = pparent;
            }

            public virtual void FireCreateScanner()
            {
                try
                {
                    if (this.pParent.pCreateScannerHandler != null)
                    {
                        this.pParent.pCreateScannerHandler();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Sink for IWorkflowBarEvents, carrying the four workflow bar callbacks on one connection.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal class IWorkflowBarEventsClass : IWorkflowBarEvents
        {
            public WorkflowBar pParent;

            public IWorkflowBarEventsClass(WorkflowBar pparent)
            {
                this.pParent = pparent;
            }

            /// <summary>
            /// Cancel reaches each subscriber by reference, and the last value written goes back to
            /// the component.
            /// </summary>
            public virtual void FireAddingCommand(WORKFLOWBARCOMMAND Command, ref bool Cancel)
            {
                try
                {
                    if (this.pParent.pAddingCommandHandler != null)
                    {
                        this.pParent.pAddingCommandHandler(Command, ref Cancel);
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// Width and Height are passed through unchanged.
            /// </summary>
            public virtual void FireAdviseSize(int Width, int Height)
            {
                try
                {
                    if (this.pParent.pAdviseSizeHandler != null)
                    {
                        this.pParent.pAdviseSizeHandler(Width, Height);
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// The command value is passed through unchanged.
            /// </summary>
            public virtual void FireCommandSelected(WORKFLOWBARCOMMAND Command)
            {
                try
                {
                    if (this.pParent.pCommandSelectedHandler != null)
                    {
                        this.pParent.pCommandSelectedHandler(Command);
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// With a handler, WFHandler goes through
            /// IWorkflowBarEventsConvertOutParameter.ObjectToObject before delivery. With none, a
            /// non-null WFHandler is released here with Marshal.ReleaseComObject and a null one is
            /// left alone. The release sits inside the try, so a failure there is discarded too.
            /// </summary>
            public virtual void FireStartingWorkflow(object WFHandler, WORKFLOWBARMODE Mode, object Type, [MarshalAs(UnmanagedType.U1)] bool Continued, ref bool SkipDefault, ref bool Cancel)
            {
                try
                {
                    if (this.pParent.pStartingWorkflowHandler != null)
                    {
                        this.pParent.pStartingWorkflowHandler(IWorkflowBarEventsConvertOutParameter.ObjectToObject(WFHandler), Mode, Type, Continued, ref SkipDefault, ref Cancel);
                    }
                    else if (WFHandler != null)
                    {
                        Marshal.ReleaseComObject(WFHandler);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Sink for IWorkflowCreator, with a single argument-free callback.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal class IWorkflowCreatorClass : IWorkflowCreator
        {
            public WorkflowBar pParent;

            public IWorkflowCreatorClass(WorkflowBar pparent)
            {
                this.pParent = pparent;
            }

            public virtual void FireCreateWorkflow()
            {
                try
                {
                    if (this.pParent.pCreateWorkflowHandler != null)
                    {
                        this.pParent.pCreateWorkflowHandler();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Sink for IWorkflowImporter, with a single argument-free callback.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal class IWorkflowImporterClass : IWorkflowImporter
        {
            public WorkflowBar pParent;

            public IWorkflowImporterClass(WorkflowBar pparent)
            {
                this.pParent = pparent;
            }

            public virtual void FireImportWorkflow()
            {
                try
                {
                    if (this.pParent.pImportWorkflowHandler != null)
                    {
                        this.pParent.pImportWorkflowHandler();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Sink for IWorkflowModifier, which forwards a step index and a read-only flag.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal class IWorkflowModifierClass : IWorkflowModifier
        {
            public WorkflowBar pParent;

            public IWorkflowModifierClass(WorkflowBar pparent)
            {
                this.pParent = pparent;
            }

            /// <summary>
            /// StepIndex and ReadOnly are passed through unchanged, and ReadOnly is marshalled as a
            /// one-byte bool.
            /// </summary>
            public virtual void FireModifyWorkflow(int StepIndex, [MarshalAs(UnmanagedType.U1)] bool ReadOnly)
            {
                try
                {
                    if (this.pParent.pModifyWorkflowHandler != null)
                    {
                        this.pParent.pModifyWorkflowHandler(StepIndex, ReadOnly);
                    }
                }
                catch
                {
                }
            }
        }
    }
}
