/*
 * Hosts a COM ActiveX control, identified by a fixed class ID, as a Windows Forms control. It
 * exposes two of the control's COM interfaces as ordinary members: a converter-list interface for
 * attaching a collection, selection and view commands, and a UI-helper interface for numeric
 * commands, menus, strings, language and help IDs. Each member fetches the live control through
 * GetOcx and throws InvalidActiveXStateException when there is none. Events flow the other way:
 * subscribing to any of the ten events stores the delegate and calls Advise, which connects one
 * sink object per COM event interface on first use and counts later subscribers.
 */
namespace Normenex.JalveRix.CSDK.ToolBoxes {
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.ComponentModel;
    using System.Security;
    using System.Security.Permissions;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Every property and method below has the same shape: cast GetOcx to the needed interface,
    /// throw if the result is null, then forward the call. The fields hold two parts of the event
    /// plumbing: a cookie, a counter and a sink object for each of the two event interfaces, and
    /// one delegate list for each event.
    /// </summary>
    [DesignTimeVisibleAttribute(true)]
    [ToolboxItem(true)]
    public class ConvertersView : AxHost {
        /// <summary>
        /// Messages with these two IDs skip AxHost's processing in WndProc and go straight to
        /// DefWndProc.
        /// </summary>
        private const int WM_MEASUREITEM = 0x002C;
        private const int WM_NOTIFY = 0x004E;

        /// <summary>
        /// Connection cookie returned by the control for the converter-event interface. Zero means
        /// no sink is connected, and Advise and Unadvise test for zero to decide whether to touch
        /// the connection point.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int iCookieIConvertersViewEvents;
        /// <summary>
        /// Number of live subscriptions across the five converter events that share the cookie
        /// above. Advise adds one per subscription, and Unadvise disconnects only when the count is
        /// exactly 1.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int iCookieIConvertersViewEventsRefCount;
        /// <summary>
        /// Sink object passed to the connection point. It is created once in the constructor and
        /// reused on every connect, so the control always calls back into this same instance.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal IConvertersViewEventsClass pIConvertersViewEventsClass;
        /// <summary>
        /// Plays the same role as the converter-event cookie, but for the UI-helper callback
        /// interface that carries the message-string, help, tooltip and modal events.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int iCookieICmnVisualUIHelperCallback;
        /// <summary>
        /// Subscription count for the five UI-helper events; a worked trace of how it moves is
        /// given at Advise.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int iCookieICmnVisualUIHelperCallbackRefCount;
        /// <summary>
        /// Sink for the UI-helper callbacks, built once in the constructor with a back-reference to
        /// this wrapper.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal ICmnVisualUIHelperCallbackClass pICmnVisualUIHelperCallbackClass;
        /// <summary>
        /// Multicast delegate lists that the sink classes read at fire time. Null means no
        /// subscriber, and each Fire method checks for null before invoking.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal AddConverterHandler pAddConverterHandler;
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal SelectConverterHandler pSelectConverterHandler;
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal CloneConverterHandler pCloneConverterHandler;
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal RemoveConverterHandler pRemoveConverterHandler;
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal EditConverterHandler pEditConverterHandler;
        /// <summary>
        /// The remaining delegate fields belong to the UI-helper events and are read by
        /// ICmnVisualUIHelperCallbackClass.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal SetMessageStringHandler pSetMessageStringHandler;
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal SetHelpHandler pSetHelpHandler;
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal SetToolTipHandler pSetToolTipHandler;
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal EnterModalHandler pEnterModalHandler;
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal LeaveModalHandler pLeaveModalHandler;

        /// <summary>
        /// Passes the control's class ID to AxHost, which uses it when it later creates the ActiveX
        /// instance through CreateInstanceCore. Cookies and counts start at zero, meaning not
        /// connected, and both sinks receive a back-reference to this wrapper.
        /// </summary>
        public ConvertersView() : 
                base("5CB74B76-78D9-4DED-A586-B0780DA79BA8") {
            // Starts as true so that, if any step below throws, the finally block disposes the
            // half-built control. It is cleared only after the last step succeeds.
            bool bDispose = true;
            try {
                this.iCookieIConvertersViewEvents = 0;
                this.iCookieIConvertersViewEventsRefCount = 0;
                this.pIConvertersViewEventsClass = new IConvertersViewEventsClass(this);
                this.iCookieICmnVisualUIHelperCallback = 0;
                this.iCookieICmnVisualUIHelperCallbackRefCount = 0;
                this.pICmnVisualUIHelperCallbackClass = new ICmnVisualUIHelperCallbackClass(this);
                bDispose = false;
            }
            finally {
                if ((bDispose == true)) {
                    this.Dispose(true);
                }
            }
        }
        
        /// <summary>
        /// Reads and writes through the converter-list interface, marshalled as a one-byte boolean
        /// in both directions. The property is hidden from designer serialization, so form code
        /// never stores it.
        /// </summary>
        [BindableAttribute(BindableSupport.Yes), 
         DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden), 
         DispId(-519)]
        public bool BorderVisible {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                // The cast of a null GetOcx result is still null, so the check below turns
                // "control not created yet" into an InvalidActiveXStateException instead of a
                // NullReferenceException.
                IConvertersView ocx = (IConvertersView)this.GetOcx();
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BorderVisible", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.BorderVisible;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                IConvertersView ocx = (IConvertersView)this.GetOcx();
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BorderVisible", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.BorderVisible = value;
            }
        }
        
        /// <summary>
        /// Hands a converter collection to the control. The argument passes through
        /// IConvertersViewConvertInParameter.ObjectToObject before it crosses to COM.
        /// </summary>
        public void Attach(object Converters) {
            IConvertersView ocx = (IConvertersView)this.GetOcx();
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Attach", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Attach(IConvertersViewConvertInParameter.ObjectToObject(Converters));
        }
        
        /// <summary>
        /// Forwards to the control with no arguments and no result; the wrapper keeps no record of
        /// what was attached.
        /// </summary>
        public void Detach() {
            IConvertersView ocx = (IConvertersView)this.GetOcx();
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Detach", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Detach();
        }
        
        /// <summary>
        /// Selected entry as a string, read and written through the converter-list interface. It is
        /// hidden from the property grid and from designer serialization, so it can only be set at
        /// run time.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden), 
         DispId(23), 
         BrowsableAttribute(false)]
        public string Selected {
            get {
                IConvertersView ocx = (IConvertersView)this.GetOcx();
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Selected", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Selected;
            }
            set {
                IConvertersView ocx = (IConvertersView)this.GetOcx();
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Selected", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Selected = value;
            }
        }
        
        /// <summary>
        /// Read-only. The control's object passes through
        /// IConvertersViewConvertOutParameter.ObjectToObject before it is returned; the event sink
        /// runs converter arguments through a similarly named helper.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden), 
         DispId(24), 
         BrowsableAttribute(false)]
        public object SelectedConverter {
            get {
                IConvertersView ocx = (IConvertersView)this.GetOcx();
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("SelectedConverter", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return IConvertersViewConvertOutParameter.ObjectToObject(ocx.SelectedConverter);
            }
        }
        
        /// <summary>
        /// Numeric-ID overload, served by the UI-helper interface. The ref arguments are passed to
        /// COM as out, so their incoming values are not sent and they come back holding the
        /// control's answer.
        /// </summary>
        public void GetCommandState(int CommandID, ref bool Enabled, ref bool Checked) {
            ICmnVisualUIHelper ocx = (ICmnVisualUIHelper)this.GetOcx();
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetCommandState", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.GetCommandState(CommandID, out Enabled, out Checked);
        }
        
        /// <summary>
        /// Enum overload, served by the converter-list interface instead. Its flags come in the
        /// order Checked, then Enabled, the reverse of the numeric overload, so a caller switching
        /// overloads must swap its arguments.
        /// </summary>
        public void GetCommandState(CONVERTERSVIEWCOMMAND Command, ref bool Checked, ref bool Enabled) {
            IConvertersView ocx = (IConvertersView)this.GetOcx();
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetCommandState", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.GetCommandState(Command, out Checked, out Enabled);
        }
        
        /// <summary>
        /// The two ExecuteCommand overloads split like GetCommandState: an integer ID goes to the
        /// UI-helper interface, and a CONVERTERSVIEWCOMMAND goes to the converter-list interface.
        /// </summary>
        public void ExecuteCommand(int CommandID) {
            ICmnVisualUIHelper ocx = (ICmnVisualUIHelper)this.GetOcx();
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ExecuteCommand", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ExecuteCommand(CommandID);
        }
        
        public void ExecuteCommand(CONVERTERSVIEWCOMMAND Command) {
            IConvertersView ocx = (IConvertersView)this.GetOcx();
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ExecuteCommand", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ExecuteCommand(Command);
        }
        
        /// <summary>
        /// Returns the menu handle the control supplies for the command ID; the wrapper does
        /// nothing more with it.
        /// </summary>
        public IntPtr GetMenu(int CommandID) {
            ICmnVisualUIHelper ocx = (ICmnVisualUIHelper)this.GetOcx();
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetMenu", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetMenu(CommandID);
        }

        /// <summary>
        /// Text the control supplies for a command ID. GetMessageString below asks the same
        /// interface for the command's message text.
        /// </summary>
        public string GetMenuString(int CommandID) {
            ICmnVisualUIHelper ocx = (ICmnVisualUIHelper)this.GetOcx();
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetMenuString", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetMenuString(CommandID);
        }
        
        public string GetMessageString(int CommandID) {
            ICmnVisualUIHelper ocx = (ICmnVisualUIHelper)this.GetOcx();
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetMessageString", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetMessageString(CommandID);
        }
        
        /// <summary>
        /// Passes the language ID straight to the control; the wrapper keeps no copy of it.
        /// </summary>
        public void SetUILang(int lID) {
            ICmnVisualUIHelper ocx = (ICmnVisualUIHelper)this.GetOcx();
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetUILang", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetUILang(lID);
        }
        
        /// <summary>
        /// Binds a help ID to one command ID. SetHelpID below sets a single help ID without naming
        /// a command.
        /// </summary>
        public void SetCommandHelpID(int CommandID, int HelpID) {
            ICmnVisualUIHelper ocx = (ICmnVisualUIHelper)this.GetOcx();
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetCommandHelpID", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetCommandHelpID(CommandID, HelpID);
        }
        
        public void SetHelpID(int HelpID) {
            ICmnVisualUIHelper ocx = (ICmnVisualUIHelper)this.GetOcx();
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetHelpID", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetHelpID(HelpID);
        }
        
        /// <summary>
        /// Each add combines the delegate and calls Advise, and each remove that drops it calls
        /// Unadvise. The five converter events share one cookie and one counter, so the sink stays
        /// connected while any of them is subscribed.
        /// </summary>
        public event AddConverterHandler OnAddConverter {
            add {
                this.pAddConverterHandler = ((AddConverterHandler)(System.Delegate.Combine(this.pAddConverterHandler, value)));
                // Advise runs on every add, even for a repeated delegate; only a call that finds
                // the cookie at zero reaches the connection point.
                this.Advise(typeof(IConvertersViewEvents), ref this.iCookieIConvertersViewEvents, ref this.iCookieIConvertersViewEventsRefCount, this.pIConvertersViewEventsClass);
            }
            remove {
                AddConverterHandler addConverterHandler = this.pAddConverterHandler;
                this.pAddConverterHandler = ((AddConverterHandler)(System.Delegate.Remove(this.pAddConverterHandler, value)));
                // Unadvise runs only when the delegate was in the list, so a remove of a handler that
                // was never added leaves the counter alone.
                if (this.pAddConverterHandler != addConverterHandler) this.Unadvise(typeof(IConvertersViewEvents), ref this.iCookieIConvertersViewEvents, ref this.iCookieIConvertersViewEventsRefCount);
            }
        }
        
        /// <summary>
        /// Uses the same subscribe pattern as OnAddConverter and shares its cookie and count.
        /// </summary>
        public event SelectConverterHandler OnSelectConverter {
            add {
                this.pSelectConverterHandler = ((SelectConverterHandler)(System.Delegate.Combine(this.pSelectConverterHandler, value)));
                this.Advise(typeof(IConvertersViewEvents), ref this.iCookieIConvertersViewEvents, ref this.iCookieIConvertersViewEventsRefCount, this.pIConvertersViewEventsClass);
            }
            remove {
                SelectConverterHandler selectConverterHandler = this.pSelectConverterHandler;
                this.pSelectConverterHandler = ((SelectConverterHandler)(System.Delegate.Remove(this.pSelectConverterHandler, value)));
                if (this.pSelectConverterHandler != selectConverterHandler) this.Unadvise(typeof(IConvertersViewEvents), ref this.iCookieIConvertersViewEvents, ref this.iCookieIConvertersViewEventsRefCount);
            }
        }
        
        /// <summary>
        /// Uses the same subscribe pattern as the other converter events, with a ref Cancel in its
        /// handler.
        /// </summary>
        public event CloneConverterHandler OnCloneConverter {
            add {
                this.pCloneConverterHandler = ((CloneConverterHandler)(System.Delegate.Combine(this.pCloneConverterHandler, value)));
                this.Advise(typeof(IConvertersViewEvents), ref this.iCookieIConvertersViewEvents, ref this.iCookieIConvertersViewEventsRefCount, this.pIConvertersViewEventsClass);
            }
            remove {
                CloneConverterHandler cloneConverterHandler = this.pCloneConverterHandler;
                this.pCloneConverterHandler = ((CloneConverterHandler)(System.Delegate.Remove(this.pCloneConverterHandler, value)));
                if (this.pCloneConverterHandler != cloneConverterHandler) this.Unadvise(typeof(IConvertersViewEvents), ref this.iCookieIConvertersViewEvents, ref this.iCookieIConvertersViewEventsRefCount);
            }
        }
        
        /// <summary>
        /// Uses the same subscribe pattern and shares the converter-event cookie and count.
        /// </summary>
        public event RemoveConverterHandler OnRemoveConverter {
            add {
                this.pRemoveConverterHandler = ((RemoveConverterHandler)(System.Delegate.Combine(this.pRemoveConverterHandler, value)));
                this.Advise(typeof(IConvertersViewEvents), ref this.iCookieIConvertersViewEvents, ref this.iCookieIConvertersViewEventsRefCount, this.pIConvertersViewEventsClass);
            }
            remove {
                RemoveConverterHandler removeConverterHandler = this.pRemoveConverterHandler;
                this.pRemoveConverterHandler = ((RemoveConverterHandler)(System.Delegate.Remove(this.pRemoveConverterHandler, value)));
                if (this.pRemoveConverterHandler != removeConverterHandler) this.Unadvise(typeof(IConvertersViewEvents), ref this.iCookieIConvertersViewEvents, ref this.iCookieIConvertersViewEventsRefCount);
            }
        }
        
        /// <summary>
        /// Last of the five converter events that share one connection to
        /// IConvertersViewEventsClass.
        /// </summary>
        public event EditConverterHandler OnEditConverter {
            add {
                this.pEditConverterHandler = ((EditConverterHandler)(System.Delegate.Combine(this.pEditConverterHandler, value)));
                this.Advise(typeof(IConvertersViewEvents), ref this.iCookieIConvertersViewEvents, ref this.iCookieIConvertersViewEventsRefCount, this.pIConvertersViewEventsClass);
            }
            remove {
                EditConverterHandler editConverterHandler = this.pEditConverterHandler;
                this.pEditConverterHandler = ((EditConverterHandler)(System.Delegate.Remove(this.pEditConverterHandler, value)));
                if (this.pEditConverterHandler != editConverterHandler) this.Unadvise(typeof(IConvertersViewEvents), ref this.iCookieIConvertersViewEvents, ref this.iCookieIConvertersViewEventsRefCount);
            }
        }
        
        /// <summary>
        /// The UI-helper events use the second cookie and count and connect
        /// ICmnVisualUIHelperCallbackClass instead. Their subscriptions never change the
        /// converter-event connection.
        /// </summary>
        public event SetMessageStringHandler OnSetMessageString {
            add {
                this.pSetMessageStringHandler = ((SetMessageStringHandler)(System.Delegate.Combine(this.pSetMessageStringHandler, value)));
                this.Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
            }
            remove {
                SetMessageStringHandler setMessageStringHandler = this.pSetMessageStringHandler;
                this.pSetMessageStringHandler = ((SetMessageStringHandler)(System.Delegate.Remove(this.pSetMessageStringHandler, value)));
                if (this.pSetMessageStringHandler != setMessageStringHandler) this.Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
            }
        }
        
        /// <summary>
        /// Uses the same pattern as OnSetMessageString, on the UI-helper cookie and count.
        /// </summary>
        public event SetHelpHandler OnSetHelp {
            add {
                this.pSetHelpHandler = ((SetHelpHandler)(System.Delegate.Combine(this.pSetHelpHandler, value)));
                this.Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
            }
            remove {
                SetHelpHandler setHelpHandler = this.pSetHelpHandler;
                this.pSetHelpHandler = ((SetHelpHandler)(System.Delegate.Remove(this.pSetHelpHandler, value)));
                if (this.pSetHelpHandler != setHelpHandler) this.Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
            }
        }
        
        /// <summary>
        /// Uses the same UI-helper pattern; handlers can rewrite the tooltip text through its ref
        /// parameter.
        /// </summary>
        public event SetToolTipHandler OnSetToolTip {
            add {
                this.pSetToolTipHandler = ((SetToolTipHandler)(System.Delegate.Combine(this.pSetToolTipHandler, value)));
                this.Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
            }
            remove {
                SetToolTipHandler setToolTipHandler = this.pSetToolTipHandler;
                this.pSetToolTipHandler = ((SetToolTipHandler)(System.Delegate.Remove(this.pSetToolTipHandler, value)));
                if (this.pSetToolTipHandler != setToolTipHandler) this.Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
            }
        }
        
        /// <summary>
        /// Uses the same UI-helper pattern; handlers receive a ref Cancel flag.
        /// </summary>
        public event EnterModalHandler OnEnterModal {
            add {
                this.pEnterModalHandler = ((EnterModalHandler)(System.Delegate.Combine(this.pEnterModalHandler, value)));
                this.Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
            }
            remove {
                EnterModalHandler enterModalHandler = this.pEnterModalHandler;
                this.pEnterModalHandler = ((EnterModalHandler)(System.Delegate.Remove(this.pEnterModalHandler, value)));
                if (this.pEnterModalHandler != enterModalHandler) this.Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
            }
        }
        
        /// <summary>
        /// Last of the five UI-helper events that share one connection to
        /// ICmnVisualUIHelperCallbackClass.
        /// </summary>
        public event LeaveModalHandler OnLeaveModal {
            add {
                this.pLeaveModalHandler = ((LeaveModalHandler)(System.Delegate.Combine(this.pLeaveModalHandler, value)));
                this.Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
            }
            remove {
                LeaveModalHandler leaveModalHandler = this.pLeaveModalHandler;
                this.pLeaveModalHandler = ((LeaveModalHandler)(System.Delegate.Remove(this.pLeaveModalHandler, value)));
                if (this.pLeaveModalHandler != leaveModalHandler) this.Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
            }
        }
        
        /// <summary>
        /// Connects pEvents to the control's connection point for the event interface whose GUID
        /// comes from type, at most once per cookie. For example, adding OnAddConverter and then
        /// OnSelectConverter: the first call sees cookie 0, finds the point, gets a cookie and
        /// moves the count from 0 to 1. The second sees a nonzero cookie and only raises the count
        /// to 2.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        internal void Advise(Type type, ref int iCookie, ref int iRefCount, object pEvents) {
            // Locks on the wrapper so that two concurrent subscriptions cannot both see a zero
            // cookie and connect twice; the finally block releases the lock even when a COM call
            // throws.
            Monitor.Enter(this);
            try {
                if ((iCookie == 0)) {
                    // The interface GUID taken from the Type selects which of the control's
                    // connection points is returned.
                    IConnectionPointContainer ocx = ((IConnectionPointContainer)(this.GetOcx()));
                    IConnectionPoint pConnectionPoint;
                    System.Guid queryGuid = type.GUID;
                    ocx.FindConnectionPoint(ref queryGuid, out pConnectionPoint);
                    pConnectionPoint.Advise(pEvents, out iCookie);
                    // The connection point is released at once. Only the cookie is kept, and
                    // Unadvise looks the point up again when it needs it.
                    Marshal.ReleaseComObject(pConnectionPoint);
                    // A zero cookie from Advise leaves the count unchanged, so the next
                    // subscription tries to connect again.
                    if ((iCookie != 0)) {
                        iRefCount = (iRefCount + 1);
                    }
                }
                else {
                    // Already connected, so the extra subscriber is only counted.
                    iRefCount = (iRefCount + 1);
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Reverses Advise. While the count is above 1 it only decrements; at exactly 1 it finds
        /// the connection point again, disconnects the cookie and sets it to zero. Continuing the
        /// Advise example: the first remove takes the count from 2 to 1 with no COM call, and the
        /// second finds 1, disconnects, and leaves the cookie at 0 and the count at 0.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        internal void Unadvise(Type type, ref int iCookie, ref int iRefCount) {
            Monitor.Enter(this);
            try {
                if ((iCookie != 0)) {
                    if ((iRefCount == 1)) {
                        IConnectionPointContainer ocx = ((IConnectionPointContainer)(this.GetOcx()));
                        IConnectionPoint pConnectionPoint;
                        System.Guid queryGuid = type.GUID;
                        ocx.FindConnectionPoint(ref queryGuid, out pConnectionPoint);
                        pConnectionPoint.Unadvise(iCookie);
                        Marshal.ReleaseComObject(pConnectionPoint);
                        iCookie = 0;
                    }
                }
                // The decrement happens whenever a subscription is counted, so the count stays at 0 or above.
                if ((iRefCount > 0)) iRefCount = (iRefCount - 1);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Creates the ActiveX instance inside the using scope of a CActivationContext. That
        /// context is disposed as soon as base.CreateInstanceCore returns or throws, and the
        /// created object is handed back to AxHost.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override object CreateInstanceCore(System.Guid clsid) {
            object pUnk;

            using (CActivationContext ctx = new CActivationContext())
            {
                pUnk = base.CreateInstanceCore(clsid);
            }

            return pUnk;
        }

        /// <summary>
        /// Checks the message ID before AxHost does anything with it. The two IDs declared at the
        /// top of the class go to DefWndProc, and every other message takes the normal AxHost path.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void WndProc(ref Message m) {
            // Prevent AxHost from handling the following Windows messages...
            if ((((m.Msg == WM_MEASUREITEM) 
                        || (m.Msg == WM_NOTIFY)))) {
                this.DefWndProc(ref m);
            }
            else {
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// Sink object registered with the control's connection point for the converter events.
        /// Each Fire method reads the matching delegate field on the parent at call time, so
        /// handlers added or removed after connecting take effect without reconnecting.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal class IConvertersViewEventsClass : IConvertersViewEvents {
            /// <summary>
            /// Back-reference set once by the constructor and dereferenced by every Fire method.
            /// </summary>
            public ConvertersView pParent;
            
            public IConvertersViewEventsClass(ConvertersView pparent) {
                this.pParent = pparent;
            }
            
            /// <summary>
            /// DisplayName and Cancel are ref, so values the handlers set go back to the control
            /// when the call returns. With several handlers, each one sees the values the previous
            /// handler left. The converter reaches the handlers through
            /// IConvertersViewEventsConvertOutParameter.ObjectToObject.
            /// </summary>
            public virtual void FireAddConverter(object Converter, string ConverterName, ref string DisplayName, ref bool Cancel) {
                // Any exception from a handler or from the release is caught and discarded, so it
                // never propagates back into the control's call.
                try {
                    if ((pParent.pAddConverterHandler != null)) {
                        pParent.pAddConverterHandler(IConvertersViewEventsConvertOutParameter.ObjectToObject(Converter), ConverterName, ref DisplayName, ref Cancel);
                    }
                    else if ((Converter != null)) {
                        Marshal.ReleaseComObject(Converter);
                    }
                }
                catch {
                }
            }
            
            /// <summary>
            /// A notification with no ref parameters; otherwise it uses the same handler-or-release
            /// logic as FireAddConverter.
            /// </summary>
            public virtual void FireSelectConverter(object Converter, string ConverterName) {
                try {
                    if ((pParent.pSelectConverterHandler != null)) {
                        pParent.pSelectConverterHandler(IConvertersViewEventsConvertOutParameter.ObjectToObject(Converter), ConverterName);
                    }
                    else if ((Converter != null)) {
                        Marshal.ReleaseComObject(Converter);
                    }
                }
                catch {
                }
            }
            
            /// <summary>
            /// Cancel is ref, so a handler can change it, and the control receives the final value
            /// when the call returns.
            /// </summary>
            public virtual void FireCloneConverter(object Converter, string ConverterName, ref bool Cancel) {
                try {
                    if ((pParent.pCloneConverterHandler != null)) {
                        pParent.pCloneConverterHandler(IConvertersViewEventsConvertOutParameter.ObjectToObject(Converter), ConverterName, ref Cancel);
                    }
                    else if ((Converter != null)) {
                        Marshal.ReleaseComObject(Converter);
                    }
                }
                catch {
                }
            }
            
            /// <summary>
            /// Uses the same logic as FireCloneConverter: Cancel is passed back, and the converter
            /// is released only when no handler is attached.
            /// </summary>
            public virtual void FireRemoveConverter(object Converter, string ConverterName, ref bool Cancel) {
                try {
                    if ((pParent.pRemoveConverterHandler != null)) {
                        pParent.pRemoveConverterHandler(IConvertersViewEventsConvertOutParameter.ObjectToObject(Converter), ConverterName, ref Cancel);
                    }
                    else if ((Converter != null)) {
                        Marshal.ReleaseComObject(Converter);
                    }
                }
                catch {
                }
            }
            
            /// <summary>
            /// Uses the same logic as the clone and remove cases, and swallows handler exceptions
            /// in the same way.
            /// </summary>
            public virtual void FireEditConverter(object Converter, string ConverterName, ref bool Cancel) {
                try {
                    if ((pParent.pEditConverterHandler != null)) {
                        pParent.pEditConverterHandler(IConvertersViewEventsConvertOutParameter.ObjectToObject(Converter), ConverterName, ref Cancel);
                    }
                    else if ((Converter != null)) {
                        Marshal.ReleaseComObject(Converter);
                    }
                }
                catch {
                }
            }
        }

        /// <summary>
        /// Sink for the UI-helper callbacks. Unlike the converter sink it receives no COM objects,
        /// so nothing is released when an event has no handler, and the call simply returns.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal class ICmnVisualUIHelperCallbackClass : ICmnVisualUIHelperCallback {
            public ConvertersView pParent;
            
            public ICmnVisualUIHelperCallbackClass(ConvertersView pparent) {
                this.pParent = pparent;
            }
            
            /// <summary>
            /// Handler exceptions are swallowed here, as in the converter sink.
            /// </summary>
            public virtual void FireSetMessageString(string MessageString) {
                try {
                    if ((pParent.pSetMessageStringHandler != null)) {
                        pParent.pSetMessageStringHandler(MessageString);
                    }
                }
                catch {
                }
            }
            
            /// <summary>
            /// Forwards the integer ID unchanged to every subscribed handler.
            /// </summary>
            public virtual void FireSetHelp(int ID) {
                try {
                    if ((pParent.pSetHelpHandler != null)) {
                        pParent.pSetHelpHandler(ID);
                    }
                }
                catch {
                }
            }
            
            /// <summary>
            /// ToolTip is ref, so a handler can replace the text for the given ID and the control
            /// gets the new string back.
            /// </summary>
            public virtual void FireSetToolTip(int ID, ref string ToolTip) {
                try {
                    if ((pParent.pSetToolTipHandler != null)) {
                        pParent.pSetToolTipHandler(ID, ref ToolTip);
                    }
                }
                catch {
                }
            }
            
            /// <summary>
            /// A handler can set Cancel, and the value is passed back to the control when the call
            /// returns.
            /// </summary>
            public virtual void FireEnterModal(ref bool Cancel) {
                try {
                    if ((pParent.pEnterModalHandler != null)) {
                        pParent.pEnterModalHandler(ref Cancel);
                    }
                }
                catch {
                }
            }
            
            /// <summary>
            /// Takes no arguments; handlers are invoked in order, and any exception is dropped.
            /// </summary>
            public virtual void FireLeaveModal() {
                try {
                    if ((pParent.pLeaveModalHandler != null)) {
                        pParent.pLeaveModalHandler();
                    }
                }
                catch {
                }
            }
        }
        
        /// <summary>
        /// These delegate signatures match the sink Fire methods one for one and keep the ref
        /// parameters, so handler changes reach the control. The converter arrives as object after
        /// conversion.
        /// </summary>
        public delegate void AddConverterHandler(
                    object Converter, 
                    string ConverterName, 
                    ref string DisplayName, 
                    ref bool Cancel);
        
        public delegate void SelectConverterHandler(
                    object Converter, 
                    string ConverterName);
        
        public delegate void CloneConverterHandler(
                    object Converter, 
                    string ConverterName, 
                    ref bool Cancel);
        
        public delegate void RemoveConverterHandler(
                    object Converter, 
                    string ConverterName, 
                    ref bool Cancel);
        
        public delegate void EditConverterHandler(
                    object Converter, 
                    string ConverterName, 
                    ref bool Cancel);
        
        /// <summary>
        /// Receives the message text the control reports through the UI-helper callback.
        /// </summary>
        public delegate void SetMessageStringHandler(
                    string MessageString);

        /// <summary>
        /// Receives the help ID passed to FireSetHelp.
        /// </summary>
        public delegate void SetHelpHandler(int ID);
        
        /// <summary>
        /// The ref string lets a handler supply or replace the tooltip for the given ID.
        /// </summary>
        public delegate void SetToolTipHandler(int ID, 
                    ref string ToolTip);

        /// <summary>
        /// Handlers can set Cancel, and the value flows back through FireEnterModal.
        /// </summary>
        public delegate void EnterModalHandler(
                    ref bool Cancel);

        /// <summary>
        /// Has no parameters; raised through FireLeaveModal.
        /// </summary>
        public delegate void LeaveModalHandler();
    }
}
