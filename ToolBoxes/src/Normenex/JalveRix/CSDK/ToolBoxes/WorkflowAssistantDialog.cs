/*
 * Hosts a COM control through AxHost and exposes its methods and properties as .NET members. Each
 * member fetches the control object with GetOcx, throws InvalidActiveXStateException when that
 * returns null, and otherwise forwards the call unchanged. Callbacks from the control arrive on
 * two nested sink objects, one per COM callback interface, and each sink invokes whatever
 * delegates the owning wrapper has stored in its handler fields. A sink is connected only when an
 * event of its interface first gets a subscriber; later subscribers raise a shared count, and the
 * connection is dropped when that count falls from one. Creating the control instance happens
 * while a CActivationContext object exists, and two window message codes skip AxHost's own
 * WndProc.
 */
using Normenex.JalveRix.CSDK.ToolBoxes;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
using System.Windows.Forms;

namespace Normenex.JalveRix.CSDK.ToolBoxes
{
    /// <summary>
    /// Designer attributes make the wrapper appear in the toolbox and on forms at design time;
    /// everything it does at run time depends on the COM object that AxHost creates from the class
    /// id given in the constructor.
    /// </summary>
    [DesignTimeVisible(true)]
    [ToolboxItem(true)]
    public class WorkflowAssistantDialog
    : AxHost
    {
        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise for the ICmnVisualUIHelperCallback
        /// connection. Zero means no connection is active, and Advise tests exactly that to decide
        /// whether it must connect or only count.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int iCookieICmnVisualUIHelperCallback;

        /// <summary>
        /// Number of subscriptions currently sharing the ICmnVisualUIHelperCallback connection,
        /// summed over all five message, help, tooltip and modal events. Unadvise disconnects only
        /// when this is exactly 1 on entry, then decrements it on every call that finds it above 0.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int iCookieICmnVisualUIHelperCallbackRefCount;

        /// <summary>
        /// Sink handed to Advise for the ICmnVisualUIHelperCallback connection. It is created once
        /// in the constructor and reused on every reconnection, so all five events are delivered to
        /// this one instance.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal ICmnVisualUIHelperCallbackClass pICmnVisualUIHelperCallbackClass;

        /// <summary>
        /// Cookie for the IResourceProvider connection, with the same convention: zero means not
        /// connected, and any other value is what Unadvise passes back to the connection point.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int iCookieIResourceProvider;

        /// <summary>
        /// Subscription count shared by the four resource events. Mixing adds from one event with
        /// removes from another is fine, because only the total decides when the connection is
        /// dropped.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int iCookieIResourceProviderRefCount;

        /// <summary>
        /// Sink handed to Advise for the IResourceProvider connection. Like the other sink, it
        /// reads handler fields from this wrapper at call time rather than copying them.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal IResourceProviderClass pIResourceProviderClass;

        /// <summary>
        /// Multicast delegate built by the OnSetMessageString accessors through Delegate.Combine
        /// and Delegate.Remove. It is null when nobody is subscribed, and the sink checks for that
        /// before invoking.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal SetMessageStringHandler pSetMessageStringHandler;

        /// <summary>
        /// Handlers for OnSetHelp, combined and removed the same way; null when empty.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal SetHelpHandler pSetHelpHandler;

        /// <summary>
        /// Handlers for OnSetToolTip; they are invoked in subscription order, and each can rewrite
        /// the tooltip text through its ref parameter.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal SetToolTipHandler pSetToolTipHandler;

        /// <summary>
        /// Handlers for OnEnterModal; each can write to the shared ref Cancel value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal EnterModalHandler pEnterModalHandler;

        /// <summary>
        /// Handlers for OnLeaveModal, which take no arguments.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal LeaveModalHandler pLeaveModalHandler;

        /// <summary>
        /// Handlers for OnGetResources, which fill a ref object result; this is the one resource
        /// event whose handlers can hand a value back.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal GetResourcesHandler pGetResourcesHandler;

        /// <summary>
        /// Handlers for OnResourceCreated, invoked by the IResourceProvider sink.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal ResourceCreatedHandler pResourceCreatedHandler;

        /// <summary>
        /// Handlers for OnResourceChanged, invoked by the IResourceProvider sink.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal ResourceChangedHandler pResourceChangedHandler;

        /// <summary>
        /// Handlers for OnResourceSelectionChanged, invoked by the IResourceProvider sink.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal ResourceSelectionChangedHandler pResourceSelectionChangedHandler;

        /// <summary>
        /// The string arrives by value, so a handler cannot change what the control sent.
        /// </summary>
        public delegate void SetMessageStringHandler(string MessageString);

        /// <summary>
        /// ID is passed through exactly as the control supplied it; this wrapper gives it no
        /// meaning of its own.
        /// </summary>
        public delegate void SetHelpHandler(int ID);

        /// <summary>
        /// ToolTip is passed by ref, so a handler can replace the text. The replaced value travels
        /// back through FireSetToolTip to the caller.
        /// </summary>
        public delegate void SetToolTipHandler(int ID, ref string ToolTip);

        /// <summary>
        /// Cancel is passed by ref so a handler can set it. Whatever value it holds when the
        /// handlers return is what the sink gives back.
        /// </summary>
        public delegate void EnterModalHandler(ref bool Cancel);

        /// <summary>
        /// Carries no data; subscribers learn only that the callback happened.
        /// </summary>
        public delegate void LeaveModalHandler();

        /// <summary>
        /// Resources is a ref object keyed by RESOURCE_TYPE, so a handler can supply or replace the
        /// value for the requested type. If no handler runs, the value the control passed in comes
        /// back unchanged.
        /// </summary>
        public delegate void GetResourcesHandler(RESOURCE_TYPE Type, ref object Resources);

        /// <summary>
        /// Resource is passed by value, so handlers can inspect the object but cannot substitute
        /// another one.
        /// </summary>
        public delegate void ResourceCreatedHandler(RESOURCE_TYPE Type, object Resource);

        /// <summary>
        /// Same shape as ResourceCreatedHandler; the delegate types are kept separate so each event
        /// has its own field and subscriber list.
        /// </summary>
        public delegate void ResourceChangedHandler(RESOURCE_TYPE Type, object Resource);

        /// <summary>
        /// Same parameters as the other resource notifications, with its own delegate type and
        /// field.
        /// </summary>
        public delegate void ResourceSelectionChangedHandler(RESOURCE_TYPE Type, object Resource);

        /// <summary>
        /// Passes the control's class id string to AxHost, which uses it to create the COM object.
        /// Both sinks are built here but not connected, because connecting needs that object; it
        /// happens on the first event subscription.
        /// </summary>
        public WorkflowAssistantDialog()
        : base("13A0385D-DA37-4811-873C-6A3F90F835AA")
        {
            // The success flag becomes true only after every field is set. If any step throws, the
            // finally block sees false and disposes the base AxHost before the exception leaves the
            // constructor.
            bool success = false;
            try
            {
                // Zero cookies and counts are the starting state that Advise relies on to know it
                // has to connect.
                this.iCookieICmnVisualUIHelperCallback = 0;
                this.iCookieICmnVisualUIHelperCallbackRefCount = 0;
                // Each sink holds a back-reference to this wrapper so its Fire methods can read
                // the handler fields.
                this.pICmnVisualUIHelperCallbackClass = new ICmnVisualUIHelperCallbackClass(this);
                this.iCookieIResourceProvider = 0;
                this.iCookieIResourceProviderRefCount = 0;
                this.pIResourceProviderClass = new IResourceProviderClass(this);
                success = true;
            }
            finally
            {
                if (!success)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Converts the engine with IWorkflowAssistantDialogConvertInParameter.ObjectToObject and
        /// forwards it to the control. The wrapper keeps no record that an engine is attached; that
        /// state lives only in the control.
        /// </summary>
        public void Attach(object Engine)
        {
            // The control object is fetched on every call rather than stored in a field; a null
            // result means there is nothing to forward to.
            IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
            if (ocx == null)
            {
                // The exception names the member and the kind of access, which tells callers which
                // call was made while the control object was absent.
                throw new InvalidActiveXStateException("Attach", ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Attach(IWorkflowAssistantDialogConvertInParameter.ObjectToObject(Engine));
        }

        /// <summary>
        /// Forwards with no arguments. Nothing here checks that Attach ran first, so calling Detach
        /// out of order is handled, or not, by the control.
        /// </summary>
        public void Detach()
        {
            IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("Detach", ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Detach();
        }

        /// <summary>
        /// The workflow file path is forwarded as given. Null, empty or missing paths are not
        /// checked here, so how they are handled depends entirely on the control.
        /// </summary>
        public void CreateWorkflow(string WFFile)
        {
            IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("CreateWorkflow", ActiveXInvokeKind.MethodInvoke);
            }
            ocx.CreateWorkflow(WFFile);
        }

        /// <summary>
        /// Same forwarding pattern as CreateWorkflow: the path goes through unchanged, and only a
        /// missing control object makes the wrapper throw.
        /// </summary>
        public void ModifyWorkflow(string WFFile)
        {
            IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("ModifyWorkflow", ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ModifyWorkflow(WFFile);
        }

        /// <summary>
        /// Forwards both the path and lFirstStepIndex unchanged. The wrapper knows nothing about a
        /// workflow's step count, so it checks neither the range nor the sign of the index.
        /// </summary>
        public void ModifyWorkflowEx(string WFFile, int lFirstStepIndex)
        {
            IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("ModifyWorkflowEx", ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ModifyWorkflowEx(WFFile, lFirstStepIndex);
        }

        /// <summary>
        /// Write-only. Browsable(false) keeps it out of the property grid, and Hidden keeps the
        /// designer from serializing it, so it can only be set in code at run time once the control
        /// object exists.
        /// </summary>
        [DispId(60), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IntPtr ParentWindowHandle
        {
            set
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ParentWindowHandle", ActiveXInvokeKind.PropertySet);
                }
                // The handle is passed as-is; nothing here confirms that it refers to a live
                // window.
                ocx.ParentWindowHandle = value;
            }
        }

        /// <summary>
        /// Read-write flag forwarded to the control. Hidden serialization means a value chosen at
        /// design time is not written to generated code, so set it in code once the control object
        /// exists; Bindable lets it take part in data binding.
        /// </summary>
        [Bindable(BindableSupport.Yes), DispId(61), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowLoadFiles
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The getter and setter each fetch the control object on their own and repeat the
                // null check. A read can therefore fail even after an earlier write succeeded, if
                // the control object has gone in between.
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    // PropertyGet here and PropertySet below let callers tell a failed read from a
                    // failed write.
                    throw new InvalidActiveXStateException("ShowLoadFiles", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ShowLoadFiles;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowLoadFiles", ActiveXInvokeKind.PropertySet);
                }
                ocx.ShowLoadFiles = value;
            }
        }

        /// <summary>
        /// Forwards ShowScanImages. Like the other flags, it keeps no local copy, so a read always
        /// asks the control rather than returning the last value assigned.
        /// </summary>
        [Bindable(BindableSupport.Yes), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(62)]
        public bool ShowScanImages
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowScanImages", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ShowScanImages;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowScanImages", ActiveXInvokeKind.PropertySet);
                }
                ocx.ShowScanImages = value;
            }
        }

        /// <summary>
        /// Forwards ShowLoadFromSharePoint. DispId values in this class do not follow declaration
        /// order, so find a property by name, not by position.
        /// </summary>
        [Bindable(BindableSupport.Yes), DispId(63), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowLoadFromSharePoint
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowLoadFromSharePoint", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ShowLoadFromSharePoint;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowLoadFromSharePoint", ActiveXInvokeKind.PropertySet);
                }
                ocx.ShowLoadFromSharePoint = value;
            }
        }

        /// <summary>
        /// Forwards ShowLoadFromFTP with the same null check on both accessors.
        /// </summary>
        [Bindable(BindableSupport.Yes), DispId(64), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowLoadFromFTP
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowLoadFromFTP", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ShowLoadFromFTP;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowLoadFromFTP", ActiveXInvokeKind.PropertySet);
                }
                ocx.ShowLoadFromFTP = value;
            }
        }

        /// <summary>
        /// Forwards ShowLoadFromODMA; its DispId sits after the save flags even though the property
        /// is declared among the load flags.
        /// </summary>
        [Bindable(BindableSupport.Yes), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(77)]
        public bool ShowLoadFromODMA
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowLoadFromODMA", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ShowLoadFromODMA;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowLoadFromODMA", ActiveXInvokeKind.PropertySet);
                }
                ocx.ShowLoadFromODMA = value;
            }
        }

        /// <summary>
        /// Forwards ShowLoadFromLotusNotes; a write and a later read go to the control separately,
        /// with nothing cached in between.
        /// </summary>
        [Bindable(BindableSupport.Yes), DispId(78), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowLoadFromLotusNotes
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowLoadFromLotusNotes", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ShowLoadFromLotusNotes;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowLoadFromLotusNotes", ActiveXInvokeKind.PropertySet);
                }
                ocx.ShowLoadFromLotusNotes = value;
            }
        }

        /// <summary>
        /// Forwards ShowOpenOPD to the control with the usual GetOcx null check.
        /// </summary>
        [DispId(65), Bindable(BindableSupport.Yes), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowOpenOPD
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowOpenOPD", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ShowOpenOPD;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowOpenOPD", ActiveXInvokeKind.PropertySet);
                }
                ocx.ShowOpenOPD = value;
            }
        }

        /// <summary>
        /// Forwards ShowEnhanceImages; the value is neither validated nor transformed here.
        /// </summary>
        [Bindable(BindableSupport.Yes), DispId(66), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowEnhanceImages
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowEnhanceImages", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ShowEnhanceImages;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowEnhanceImages", ActiveXInvokeKind.PropertySet);
                }
                ocx.ShowEnhanceImages = value;
            }
        }

        /// <summary>
        /// Forwards ShowZoneImages; without a control object, both accessors throw instead of
        /// returning a default.
        /// </summary>
        [Bindable(BindableSupport.Yes), DispId(67), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowZoneImages
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowZoneImages", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ShowZoneImages;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowZoneImages", ActiveXInvokeKind.PropertySet);
                }
                ocx.ShowZoneImages = value;
            }
        }

        /// <summary>
        /// Forwards ShowRecognize; as with every property here, there is no fallback value when the
        /// control object is missing.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Bindable(BindableSupport.Yes), DispId(68)]
        public bool ShowRecognize
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowRecognize", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ShowRecognize;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowRecognize", ActiveXInvokeKind.PropertySet);
                }
                ocx.ShowRecognize = value;
            }
        }

        /// <summary>
        /// Forwards ShowCorrectResult through the same get and set pattern.
        /// </summary>
        [DispId(69), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Bindable(BindableSupport.Yes)]
        public bool ShowCorrectResult
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowCorrectResult", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ShowCorrectResult;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowCorrectResult", ActiveXInvokeKind.PropertySet);
                }
                ocx.ShowCorrectResult = value;
            }
        }

        /// <summary>
        /// Forwards ShowSaveToSharePoint to the control.
        /// </summary>
        [Bindable(BindableSupport.Yes), DispId(70), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowSaveToSharePoint
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowSaveToSharePoint", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ShowSaveToSharePoint;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowSaveToSharePoint", ActiveXInvokeKind.PropertySet);
                }
                ocx.ShowSaveToSharePoint = value;
            }
        }

        /// <summary>
        /// Forwards ShowSendInMail to the control; the setter throws before forwarding if GetOcx
        /// returns null.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(71), Bindable(BindableSupport.Yes)]
        public bool ShowSendInMail
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowSendInMail", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ShowSendInMail;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowSendInMail", ActiveXInvokeKind.PropertySet);
                }
                ocx.ShowSendInMail = value;
            }
        }

        /// <summary>
        /// Forwards ShowSaveToFTP to the control.
        /// </summary>
        [Bindable(BindableSupport.Yes), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(72)]
        public bool ShowSaveToFTP
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowSaveToFTP", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ShowSaveToFTP;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowSaveToFTP", ActiveXInvokeKind.PropertySet);
                }
                ocx.ShowSaveToFTP = value;
            }
        }

        /// <summary>
        /// Forwards ShowSave to the control; it follows the same pattern as the more specific save
        /// flags around it.
        /// </summary>
        [Bindable(BindableSupport.Yes), DispId(73), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowSave
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowSave", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ShowSave;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowSave", ActiveXInvokeKind.PropertySet);
                }
                ocx.ShowSave = value;
            }
        }

        /// <summary>
        /// Forwards ShowSaveToODMA; its DispId is numbered after ShowSaveToClipboard even though it
        /// is declared before it.
        /// </summary>
        [Bindable(BindableSupport.Yes), DispId(76), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowSaveToODMA
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowSaveToODMA", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ShowSaveToODMA;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowSaveToODMA", ActiveXInvokeKind.PropertySet);
                }
                ocx.ShowSaveToODMA = value;
            }
        }

        /// <summary>
        /// Forwards ShowSaveToClipboard with the same null check on read and write.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(75), Bindable(BindableSupport.Yes)]
        public bool ShowSaveToClipboard
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowSaveToClipboard", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ShowSaveToClipboard;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowSaveToClipboard", ActiveXInvokeKind.PropertySet);
                }
                ocx.ShowSaveToClipboard = value;
            }
        }

        /// <summary>
        /// Forwards ShowSaveAsOPD to the control.
        /// </summary>
        [DispId(74), Bindable(BindableSupport.Yes), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowSaveAsOPD
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowSaveAsOPD", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ShowSaveAsOPD;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowSaveAsOPD", ActiveXInvokeKind.PropertySet);
                }
                ocx.ShowSaveAsOPD = value;
            }
        }

        /// <summary>
        /// Forwards ShowLoadDigitalCameraFiles to the control.
        /// </summary>
        [Bindable(BindableSupport.Yes), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(80)]
        public bool ShowLoadDigitalCameraFiles
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowLoadDigitalCameraFiles", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ShowLoadDigitalCameraFiles;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowLoadDigitalCameraFiles", ActiveXInvokeKind.PropertySet);
                }
                ocx.ShowLoadDigitalCameraFiles = value;
            }
        }

        /// <summary>
        /// Forwards ShowMarkText; nothing here ties it to the other flags, so any interplay between
        /// flags is up to the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(85), Bindable(BindableSupport.Yes)]
        public bool ShowMarkText
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowMarkText", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ShowMarkText;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowMarkText", ActiveXInvokeKind.PropertySet);
                }
                ocx.ShowMarkText = value;
            }
        }

        /// <summary>
        /// Forwards ShowExtractFormData to the control.
        /// </summary>
        [Bindable(BindableSupport.Yes), DispId(86), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowExtractFormData
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowExtractFormData", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ShowExtractFormData;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowExtractFormData", ActiveXInvokeKind.PropertySet);
                }
                ocx.ShowExtractFormData = value;
            }
        }

        /// <summary>
        /// The only integer property here. The value is forwarded without any range check, so what
        /// counts as a valid mode is decided by the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Bindable(BindableSupport.Yes), DispId(79)]
        public int EditMode
        {
            get
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("EditMode", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.EditMode;
            }
            set
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("EditMode", ActiveXInvokeKind.PropertySet);
                }
                ocx.EditMode = value;
            }
        }

        /// <summary>
        /// Forwards ShowSaveToDropbox to the control.
        /// </summary>
        [Bindable(BindableSupport.Yes), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(88)]
        public bool ShowSaveToDropbox
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowSaveToDropbox", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ShowSaveToDropbox;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowSaveToDropbox", ActiveXInvokeKind.PropertySet);
                }
                ocx.ShowSaveToDropbox = value;
            }
        }

        /// <summary>
        /// Forwards ShowLoadFromDropbox; it is declared after its save counterpart but has the
        /// lower DispId.
        /// </summary>
        [Bindable(BindableSupport.Yes), DispId(87), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowLoadFromDropbox
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowLoadFromDropbox", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ShowLoadFromDropbox;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowLoadFromDropbox", ActiveXInvokeKind.PropertySet);
                }
                ocx.ShowLoadFromDropbox = value;
            }
        }

        /// <summary>
        /// Forwards ShowSaveToEvernote to the control.
        /// </summary>
        [Bindable(BindableSupport.Yes), DispId(90), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowSaveToEvernote
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowSaveToEvernote", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ShowSaveToEvernote;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowSaveToEvernote", ActiveXInvokeKind.PropertySet);
                }
                ocx.ShowSaveToEvernote = value;
            }
        }

        /// <summary>
        /// Forwards ShowLoadFromEvernote, the last of the forwarded flags, with the same null check
        /// on both accessors.
        /// </summary>
        [Bindable(BindableSupport.Yes), DispId(89), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowLoadFromEvernote
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowLoadFromEvernote", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ShowLoadFromEvernote;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                IWorkflowAssistantDialog ocx = (IWorkflowAssistantDialog)this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ShowLoadFromEvernote", ActiveXInvokeKind.PropertySet);
                }
                ocx.ShowLoadFromEvernote = value;
            }
        }

        /// <summary>
        /// The handler is stored first, then Advise connects the shared ICmnVisualUIHelperCallback
        /// sink if its cookie is zero, or otherwise only raises the shared count. Once connected,
        /// the sink reads pSetMessageStringHandler at call time, so later additions take effect
        /// without reconnecting.
        /// </summary>
        public event SetMessageStringHandler OnSetMessageString
        {
            add
            {
                this.pSetMessageStringHandler = (SetMessageStringHandler)System.Delegate.Combine(this.pSetMessageStringHandler, value);
                this.Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
            }
            // Unadvise runs only when value was actually subscribed and is taken out, so removing
            // a handler that was never added leaves the shared count in step with the real
            // subscriptions.
            remove
            {
                SetMessageStringHandler setMessageStringHandler = this.pSetMessageStringHandler;
                this.pSetMessageStringHandler = (SetMessageStringHandler)System.Delegate.Remove(this.pSetMessageStringHandler, value);
                if (this.pSetMessageStringHandler != setMessageStringHandler) this.Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
            }
        }

        /// <summary>
        /// Example of the shared count: add OnSetMessageString, then OnSetHelp. The first Advise
        /// connects and sets the count to 1; the second only raises it to 2. Removing both brings
        /// it to 1 and then 0, and the connection is dropped only on the second removal.
        /// </summary>
        public event SetHelpHandler OnSetHelp
        {
            add
            {
                this.pSetHelpHandler = (SetHelpHandler)System.Delegate.Combine(this.pSetHelpHandler, value);
                this.Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
            }
            remove
            {
                SetHelpHandler setHelpHandler = this.pSetHelpHandler;
                this.pSetHelpHandler = (SetHelpHandler)System.Delegate.Remove(this.pSetHelpHandler, value);
                if (this.pSetHelpHandler != setHelpHandler) this.Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
            }
        }

        /// <summary>
        /// Uses the same shared ICmnVisualUIHelperCallback connection as the other message, help
        /// and modal events.
        /// </summary>
        public event SetToolTipHandler OnSetToolTip
        {
            add
            {
                this.pSetToolTipHandler = (SetToolTipHandler)System.Delegate.Combine(this.pSetToolTipHandler, value);
                this.Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
            }
            remove
            {
                SetToolTipHandler setToolTipHandler = this.pSetToolTipHandler;
                this.pSetToolTipHandler = (SetToolTipHandler)System.Delegate.Remove(this.pSetToolTipHandler, value);
                if (this.pSetToolTipHandler != setToolTipHandler) this.Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
            }
        }

        /// <summary>
        /// Subscribing connects the shared ICmnVisualUIHelperCallback sink if nothing else has yet;
        /// handlers receive Cancel by ref through FireEnterModal.
        /// </summary>
        public event EnterModalHandler OnEnterModal
        {
            add
            {
                this.pEnterModalHandler = (EnterModalHandler)System.Delegate.Combine(this.pEnterModalHandler, value);
                this.Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
            }
            remove
            {
                EnterModalHandler enterModalHandler = this.pEnterModalHandler;
                this.pEnterModalHandler = (EnterModalHandler)System.Delegate.Remove(this.pEnterModalHandler, value);
                if (this.pEnterModalHandler != enterModalHandler) this.Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
            }
        }

        /// <summary>
        /// Counted against the same connection as OnEnterModal and the three other callback events
        /// of that interface.
        /// </summary>
        public event LeaveModalHandler OnLeaveModal
        {
            add
            {
                this.pLeaveModalHandler = (LeaveModalHandler)System.Delegate.Combine(this.pLeaveModalHandler, value);
                this.Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
            }
            remove
            {
                LeaveModalHandler leaveModalHandler = this.pLeaveModalHandler;
                this.pLeaveModalHandler = (LeaveModalHandler)System.Delegate.Remove(this.pLeaveModalHandler, value);
                if (this.pLeaveModalHandler != leaveModalHandler) this.Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
            }
        }

        /// <summary>
        /// The first subscriber to any of the four resource events connects the IResourceProvider
        /// sink; the others only raise iCookieIResourceProviderRefCount.
        /// </summary>
        public event GetResourcesHandler OnGetResources
        {
            add
            {
                this.pGetResourcesHandler = (GetResourcesHandler)System.Delegate.Combine(this.pGetResourcesHandler, value);
                this.Advise(typeof(IResourceProvider), ref this.iCookieIResourceProvider, ref this.iCookieIResourceProviderRefCount, this.pIResourceProviderClass);
            }
            remove
            {
                GetResourcesHandler getResourcesHandler = this.pGetResourcesHandler;
                this.pGetResourcesHandler = (GetResourcesHandler)System.Delegate.Remove(this.pGetResourcesHandler, value);
                if (this.pGetResourcesHandler != getResourcesHandler) this.Unadvise(typeof(IResourceProvider), ref this.iCookieIResourceProvider, ref this.iCookieIResourceProviderRefCount);
            }
        }

        /// <summary>
        /// Adds and removes are counted against the IResourceProvider connection, the same as the
        /// other resource events.
        /// </summary>
        public event ResourceCreatedHandler OnResourceCreated
        {
            add
            {
                this.pResourceCreatedHandler = (ResourceCreatedHandler)System.Delegate.Combine(this.pResourceCreatedHandler, value);
                this.Advise(typeof(IResourceProvider), ref this.iCookieIResourceProvider, ref this.iCookieIResourceProviderRefCount, this.pIResourceProviderClass);
            }
            remove
            {
                ResourceCreatedHandler resourceCreatedHandler = this.pResourceCreatedHandler;
                this.pResourceCreatedHandler = (ResourceCreatedHandler)System.Delegate.Remove(this.pResourceCreatedHandler, value);
                if (this.pResourceCreatedHandler != resourceCreatedHandler) this.Unadvise(typeof(IResourceProvider), ref this.iCookieIResourceProvider, ref this.iCookieIResourceProviderRefCount);
            }
        }

        /// <summary>
        /// Shares the IResourceProvider connection; removal disconnects only when this is the last
        /// counted subscription of the four resource events.
        /// </summary>
        public event ResourceChangedHandler OnResourceChanged
        {
            add
            {
                this.pResourceChangedHandler = (ResourceChangedHandler)System.Delegate.Combine(this.pResourceChangedHandler, value);
                this.Advise(typeof(IResourceProvider), ref this.iCookieIResourceProvider, ref this.iCookieIResourceProviderRefCount, this.pIResourceProviderClass);
            }
            remove
            {
                ResourceChangedHandler resourceChangedHandler = this.pResourceChangedHandler;
                this.pResourceChangedHandler = (ResourceChangedHandler)System.Delegate.Remove(this.pResourceChangedHandler, value);
                if (this.pResourceChangedHandler != resourceChangedHandler) this.Unadvise(typeof(IResourceProvider), ref this.iCookieIResourceProvider, ref this.iCookieIResourceProviderRefCount);
            }
        }

        /// <summary>
        /// The last of the resource events; it uses the same Advise and Unadvise bookkeeping as the
        /// others.
        /// </summary>
        public event ResourceSelectionChangedHandler OnResourceSelectionChanged
        {
            add
            {
                this.pResourceSelectionChangedHandler = (ResourceSelectionChangedHandler)System.Delegate.Combine(this.pResourceSelectionChangedHandler, value);
                this.Advise(typeof(IResourceProvider), ref this.iCookieIResourceProvider, ref this.iCookieIResourceProviderRefCount, this.pIResourceProviderClass);
            }
            remove
            {
                ResourceSelectionChangedHandler resourceSelectionChangedHandler = this.pResourceSelectionChangedHandler;
                this.pResourceSelectionChangedHandler = (ResourceSelectionChangedHandler)System.Delegate.Remove(this.pResourceSelectionChangedHandler, value);
                if (this.pResourceSelectionChangedHandler != resourceSelectionChangedHandler) this.Unadvise(typeof(IResourceProvider), ref this.iCookieIResourceProvider, ref this.iCookieIResourceProviderRefCount);
            }
        }

        /// <summary>
        /// The object the control calls back through ICmnVisualUIHelperCallback. Each method reads
        /// the matching handler field on pParent when it is called, so a handler added or removed
        /// while connected is seen on the next callback.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal class ICmnVisualUIHelperCallbackClass : ICmnVisualUIHelperCallback
        {
            /// <summary>
            /// Back-reference set once by the constructor; the Fire methods only read from it.
            /// </summary>
            public WorkflowAssistantDialog pParent;

            public ICmnVisualUIHelperCallbackClass(WorkflowAssistantDialog pparent)
            {
                this.pParent = pparent;
            }

            /// <summary>
            /// Invokes the handlers only when at least one is subscribed. Any exception a handler
            /// throws is caught and dropped here, so it never reaches the control, and in a
            /// multicast delegate the handlers after the throwing one do not run.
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
                catch (Exception)
                {
                }
            }

            /// <summary>
            /// Same pattern as FireSetMessageString: a null check, then the call, with every
            /// exception swallowed.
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
                catch (Exception)
                {
                }
            }

            /// <summary>
            /// With several subscribers, each handler sees the ToolTip text left by the previous
            /// one, and the value after the last one is what goes back to the control. If a handler
            /// throws, the text as it stood at that moment is returned.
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
                catch (Exception)
                {
                }
            }

            /// <summary>
            /// Cancel is shared in the same way across handlers. A value written before a handler
            /// throws is kept, because the exception is swallowed and the method then returns
            /// normally.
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
                catch (Exception)
                {
                }
            }

            /// <summary>
            /// No arguments to pass; the only work is the null check and the guarded call.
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
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// The object the control calls back through IResourceProvider, built the same way as the
        /// other sink: a back-reference plus one guarded dispatch per callback.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal class IResourceProviderClass : IResourceProvider
        {
            /// <summary>
            /// Back-reference to the wrapper, used only to read the resource handler fields.
            /// </summary>
            public WorkflowAssistantDialog pParent;

            public IResourceProviderClass(WorkflowAssistantDialog pparent)
            {
                this.pParent = pparent;
            }

            /// <summary>
            /// With no handler, or if the first handler throws before writing, Resources goes back
            /// to the control exactly as it arrived. Otherwise it carries whatever the last handler
            /// to run assigned.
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
                catch (Exception)
                {
                }
            }

            /// <summary>
            /// Notification only: the handler result is ignored and any exception is swallowed.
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
                catch (Exception)
                {
                }
            }

            /// <summary>
            /// Same dispatch as FireResourceCreated, using pResourceChangedHandler.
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
                catch (Exception)
                {
                }
            }

            /// <summary>
            /// Same dispatch again, using pResourceSelectionChangedHandler.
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
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Connects pEvents to the control's connection point for type the first time it is needed,
        /// and on every call afterwards only raises the count. Cookie and count are passed by ref
        /// so one method serves both sinks.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal void Advise(Type type, ref int iCookie, ref int iRefCount, object pEvents)
        {
            // Locking this serializes Advise and Unadvise, so two subscriptions cannot both see a
            // zero cookie and connect twice.
            Monitor.Enter(this);
            try
            {
                if (iCookie == 0)
                {
                    // The control object is cast to IConnectionPointContainer on the spot; the
                    // container is not cached.
                    IConnectionPointContainer connectionPointContainer = (IConnectionPointContainer)this.GetOcx();
                    IConnectionPoint ppCP;
                    // The GUID of the managed interface type selects which connection point to
                    // use.
                    Guid g = type.GUID;
                    connectionPointContainer.FindConnectionPoint(ref g, out ppCP);
                    ppCP.Advise(pEvents, out iCookie);
                    // The connection point wrapper is released right after use. Only the cookie is
                    // kept, and Unadvise looks the connection point up again.
                    Marshal.ReleaseComObject(ppCP);
                    // The count is raised only when a non-zero cookie came back. Otherwise the
                    // count stays where it was and the cookie remains zero, so the next
                    // subscription tries to connect again.
                    if (iCookie != 0)
                    {
                        iRefCount++;
                    }
                }
                else
                {
                    // Already connected: another subscriber just shares the existing connection.
                    iRefCount++;
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Disconnects only when the cookie is set and exactly one subscription remains, then
        /// decrements a count above 0 on every call. Example: with a count of 2, the first call just
        /// drops it to 1; the second finds 1, unadvises, zeroes the cookie and leaves 0.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal void Unadvise(Type type, ref int iCookie, ref int iRefCount)
        {
            // Same lock as Advise, so a disconnect cannot interleave with a concurrent connect.
            Monitor.Enter(this);
            try
            {
                if (iCookie != 0 && iRefCount == 1)
                {
                    IConnectionPointContainer connectionPointContainer = (IConnectionPointContainer)this.GetOcx();
                    IConnectionPoint ppCP;
                    Guid g = type.GUID;
                    // The connection point is found again by the interface GUID, because Advise
                    // released the one it used.
                    connectionPointContainer.FindConnectionPoint(ref g, out ppCP);
                    ppCP.Unadvise(iCookie);
                    Marshal.ReleaseComObject(ppCP);
                    // Resetting the cookie is what makes the next Advise reconnect rather than
                    // only counting.
                    iCookie = 0;
                }

                // Runs whether or not a disconnect happened, so the count falls by one on each
                // call that finds it above 0.
                if (iRefCount > 0) iRefCount--;
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Creates the COM object through AxHost while a CActivationContext object exists, then
        /// disposes that object on both the success path and the failure path.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override object CreateInstanceCore(Guid clsid)
        {
            object result;
            // Constructed before the try, so if its constructor throws, nothing has to be disposed
            // and base creation never starts.
            CActivationContext cActivationContext = new CActivationContext();
            bool created = false;
            try
            {
                result = base.CreateInstanceCore(clsid);
                created = true;
            }
            finally
            {
                // The created flag ensures exactly one Dispose per path: the finally block handles
                // the throwing path, and the line after it handles success.
                if (!created)
                {
                    ((System.IDisposable)cActivationContext).Dispose();
                }
            }
            ((System.IDisposable)cActivationContext).Dispose();
            // By this point the CActivationContext object has been disposed; only the created
            // instance is returned.
            return result;
        }

        /// <summary>
        /// Sends two specific message codes straight to DefWndProc, skipping AxHost's WndProc for
        /// them; every other message goes through base.WndProc as usual.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // Both codes share one branch and return at once, so base.WndProc never sees them.
                case 44:
                case 78:
                    {
                        base.DefWndProc(ref m);
                        return;
                    }
            }
            // Default route for every other message.
            base.WndProc(ref m);
        }
    }
}
