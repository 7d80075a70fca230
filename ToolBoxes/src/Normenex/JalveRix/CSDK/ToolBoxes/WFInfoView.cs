/*
 * Wraps a native message-panel control as a Windows Forms AxHost. Every property and method casts
 * the hosted instance from GetOcx to one of two native interfaces and forwards the call, throwing
 * InvalidActiveXStateException when no instance is available. The display flags, the column order
 * and Attach/Detach go through IWFInfoView, while the numeric-command, menu, language and help
 * calls go through ICmnVisualUIHelper. Native notifications arrive at two nested sink objects,
 * created in the constructor, which invoke the delegate fields on this class. Subscribing to an
 * event connects the matching sink through reference-counted Advise, and Unadvise disconnects it
 * once its group's count drops from 1.
 */
namespace Normenex.JalveRix.CSDK.ToolBoxes
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Native state lives in the hosted instance. This class keeps only two connection cookies,
    /// their subscription counts, the two sink objects and one delegate field per event.
    /// </summary>
    [ToolboxItem(true), DesignTimeVisible(true)]
    public class WFInfoView : AxHost
    {
        /// <summary>
        /// Connection cookie for the IWFInfoViewEvents sink, shared by OnSetSeverity and
        /// OnDisplayString. Zero means not connected; Advise sets it and Unadvise clears it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int iCookieIWFInfoViewEvents;
        /// <summary>
        /// Live subscriptions across OnSetSeverity and OnDisplayString. The sink is disconnected
        /// only when a removal finds this at exactly 1.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        internal int iCookieIWFInfoViewEventsRefCount;
        /// <summary>
        /// Sink handed to the native connection point. Through its back-reference it reads the
        /// handler fields below when the control raises events.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal IWFInfoViewEventsClass pIWFInfoViewEventsClass;
        /// <summary>
        /// Cookie for the ICmnVisualUIHelperCallback connection, shared by the five message, help,
        /// tooltip and modal events. Zero means not connected.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        internal int iCookieICmnVisualUIHelperCallback;
        /// <summary>
        /// Subscription count for the shared callback connection. It is changed only inside Advise
        /// and Unadvise, under the same lock as the cookie.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        internal int iCookieICmnVisualUIHelperCallbackRefCount;
        /// <summary>
        /// Sink for the helper callbacks. It is created once in the constructor and reused by every
        /// Advise call for that interface.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal ICmnVisualUIHelperCallbackClass pICmnVisualUIHelperCallbackClass;
        /// <summary>
        /// Multicast delegate fields behind the events. The sinks invoke them directly, so a null
        /// field means no subscriber and the notification is dropped.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        internal SetSeverityHandler pSetSeverityHandler;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal DisplayStringHandler pDisplayStringHandler;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal SetMessageStringHandler pSetMessageStringHandler;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        internal SetHelpHandler pSetHelpHandler;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
        internal SetToolTipHandler pSetToolTipHandler;
        /// <summary>
        /// EnterModalHandler takes Cancel by reference. Each subscriber in the chain sees the value
        /// the previous one left, and the final value returns to the native caller.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal EnterModalHandler pEnterModalHandler;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal LeaveModalHandler pLeaveModalHandler;

        /// <summary>
        /// AxHost uses the string passed to the base constructor as the class identifier when it
        /// later creates the native control in CreateInstanceCore. If building either sink throws,
        /// success stays false, and the finally block disposes the half-built control before the
        /// exception propagates.
        /// </summary>
        public WFInfoView() : base("7DD67B10-F317-4DE9-90BB-35B0F639E421")
        {
            bool success = false;
            try
            {
                // Zero cookies and counts are the state Advise reads as not yet connected.
                this.iCookieIWFInfoViewEvents = 0;
                this.iCookieIWFInfoViewEventsRefCount = 0;
                // Both sinks keep a reference to this control so their Fire methods can reach the
                // handler fields.
                this.pIWFInfoViewEventsClass = new IWFInfoViewEventsClass(this);
                this.iCookieICmnVisualUIHelperCallback = 0;
                this.iCookieICmnVisualUIHelperCallbackRefCount = 0;
                this.pICmnVisualUIHelperCallbackClass = new ICmnVisualUIHelperCallbackClass(this);
                success = true;
            }
            finally
            {
                if (!success)
                {
                    this.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Like every wrapper member below, each accessor fetches the native instance anew instead
        /// of caching it. A null from GetOcx becomes InvalidActiveXStateException, which names the
        /// member and the kind of access.
        /// </summary>
        [DispId(-519), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Bindable(BindableSupport.Yes)]
        public bool BorderVisible
        {
            // The bool crosses to the native side as a one-byte value in both directions.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IWFInfoView ocx = (IWFInfoView) this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("BorderVisible", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.BorderVisible;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                IWFInfoView ocx = (IWFInfoView) this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("BorderVisible", ActiveXInvokeKind.PropertySet);
                }
                ocx.BorderVisible = value;
            }
        }

        /// <summary>
        /// Connects the panel to a processing document. The argument passes through
        /// IWFInfoViewConvertInParameter.ObjectToObject before reaching the native Attach. No null
        /// or already-attached check is made here, so the native call alone decides what happens
        /// with such input.
        /// </summary>
        public void Attach(object Document)
        {
            IWFInfoView ocx = (IWFInfoView) this.GetOcx();
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("Attach", ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Attach(IWFInfoViewConvertInParameter.ObjectToObject(Document));
        }

        /// <summary>
        /// Reverses Attach through the same native interface. Like the other members, it throws if
        /// no native instance exists.
        /// </summary>
        public void Detach()
        {
            IWFInfoView ocx = (IWFInfoView) this.GetOcx();
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("Detach", ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Detach();
        }

        /// <summary>
        /// The column order is hidden from the property grid and from designer serialization. It is
        /// never written into form code and has to be set at run time.
        /// </summary>
        [Browsable(false), DispId(0x16), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WFINFOVIEWCOLUMNORDER Columns
        {
            get
            {
                IWFInfoView ocx = (IWFInfoView) this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("Columns", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Columns;
            }
            set
            {
                IWFInfoView ocx = (IWFInfoView) this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("Columns", ActiveXInvokeKind.PropertySet);
                }
                ocx.Columns = value;
            }
        }

        /// <summary>
        /// Errors, Warnings, Info, Buttons and Progress are plain pass-through flags to
        /// IWFInfoView. Each is bindable but hidden from designer serialization, so values chosen
        /// in the designer are not persisted.
        /// </summary>
        [Bindable(BindableSupport.Yes), DispId(0x17), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Errors
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IWFInfoView ocx = (IWFInfoView) this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("Errors", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Errors;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                IWFInfoView ocx = (IWFInfoView) this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("Errors", ActiveXInvokeKind.PropertySet);
                }
                ocx.Errors = value;
            }
        }

        [Bindable(BindableSupport.Yes), DispId(0x18), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Warnings
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IWFInfoView ocx = (IWFInfoView) this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("Warnings", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Warnings;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                IWFInfoView ocx = (IWFInfoView) this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("Warnings", ActiveXInvokeKind.PropertySet);
                }
                ocx.Warnings = value;
            }
        }

        [Bindable(BindableSupport.Yes), DispId(0x19), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Info
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IWFInfoView ocx = (IWFInfoView) this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("Info", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Info;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                IWFInfoView ocx = (IWFInfoView) this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("Info", ActiveXInvokeKind.PropertySet);
                }
                ocx.Info = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Bindable(BindableSupport.Yes), DispId(0x1a)]
        public bool Buttons
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IWFInfoView ocx = (IWFInfoView) this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("Buttons", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Buttons;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                IWFInfoView ocx = (IWFInfoView) this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("Buttons", ActiveXInvokeKind.PropertySet);
                }
                ocx.Buttons = value;
            }
        }

        [Bindable(BindableSupport.Yes), DispId(0x1d), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Progress
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                IWFInfoView ocx = (IWFInfoView) this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("Progress", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Progress;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                IWFInfoView ocx = (IWFInfoView) this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("Progress", ActiveXInvokeKind.PropertySet);
                }
                ocx.Progress = value;
            }
        }

        /// <summary>
        /// Read-only. It reports the native control's current severity, and severity changes also
        /// arrive through OnSetSeverity once a subscriber is attached.
        /// </summary>
        [Browsable(false), DispId(30), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WFINFOVIEWSEVERITY Severity
        {
            get
            {
                IWFInfoView ocx = (IWFInfoView) this.GetOcx();
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("Severity", ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Severity;
            }
        }

        /// <summary>
        /// This overload takes a numeric identifier, goes through ICmnVisualUIHelper and returns
        /// Enabled before Checked. The enum overload below goes through IWFInfoView with the two
        /// reversed, so callers switching overloads must swap their arguments. Both ref values are
        /// passed on as out arguments and receive whatever the native call writes.
        /// </summary>
        public void GetCommandState(int CommandID, ref bool Enabled, ref bool Checked)
        {
            ICmnVisualUIHelper ocx = (ICmnVisualUIHelper) this.GetOcx();
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("GetCommandState", ActiveXInvokeKind.MethodInvoke);
            }
            ocx.GetCommandState(CommandID, out Enabled, out Checked);
        }

        /// <summary>
        /// Enum overload: Checked comes first here, the reverse of the numeric overload above.
        /// </summary>
        public void GetCommandState(WFINFOVIEWCOMMAND Command, ref bool Checked, ref bool Enabled)
        {
            IWFInfoView ocx = (IWFInfoView) this.GetOcx();
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("GetCommandState", ActiveXInvokeKind.MethodInvoke);
            }
            ocx.GetCommandState(Command, out Checked, out Enabled);
        }

        /// <summary>
        /// Runs a command by numeric identifier through the generic helper interface. The enum
        /// overload below targets IWFInfoView instead.
        /// </summary>
        public void ExecuteCommand(int CommandID)
        {
            ICmnVisualUIHelper ocx = (ICmnVisualUIHelper) this.GetOcx();
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("ExecuteCommand", ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ExecuteCommand(CommandID);
        }

        public void ExecuteCommand(WFINFOVIEWCOMMAND Command)
        {
            IWFInfoView ocx = (IWFInfoView) this.GetOcx();
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("ExecuteCommand", ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ExecuteCommand(Command);
        }

        /// <summary>
        /// Returns the native menu handle for a command as an IntPtr. A zero handle is passed to
        /// the caller unchanged.
        /// </summary>
        public IntPtr GetMenu(int CommandID)
        {
            ICmnVisualUIHelper ocx = (ICmnVisualUIHelper) this.GetOcx();
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("GetMenu", ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetMenu(CommandID);
        }

        /// <summary>
        /// The menu and message strings come straight from the native helper. No null or empty
        /// check is applied here.
        /// </summary>
        public string GetMenuString(int CommandID)
        {
            ICmnVisualUIHelper ocx = (ICmnVisualUIHelper) this.GetOcx();
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("GetMenuString", ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetMenuString(CommandID);
        }

        public string GetMessageString(int CommandID)
        {
            ICmnVisualUIHelper ocx = (ICmnVisualUIHelper) this.GetOcx();
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("GetMessageString", ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetMessageString(CommandID);
        }

        /// <summary>
        /// Forwards a language identifier to the native helper without validation.
        /// </summary>
        public void SetUILang(int lID)
        {
            ICmnVisualUIHelper ocx = (ICmnVisualUIHelper) this.GetOcx();
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("SetUILang", ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetUILang(lID);
        }

        /// <summary>
        /// Pairs a help identifier with one command. SetHelpID below takes only a help identifier,
        /// with no command.
        /// </summary>
        public void SetCommandHelpID(int CommandID, int HelpID)
        {
            ICmnVisualUIHelper ocx = (ICmnVisualUIHelper) this.GetOcx();
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("SetCommandHelpID", ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetCommandHelpID(CommandID, HelpID);
        }

        public void SetHelpID(int HelpID)
        {
            ICmnVisualUIHelper ocx = (ICmnVisualUIHelper) this.GetOcx();
            if (ocx == null)
            {
                throw new InvalidActiveXStateException("SetHelpID", ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetHelpID(HelpID);
        }

        /// <summary>
        /// Each add first combines the handler into the delegate field and then calls Advise, so
        /// the field already holds the handler when the sink connects. Each remove drops the
        /// handler and, if it was there, calls Unadvise. This event and OnDisplayString share one
        /// connection and one counter.
        /// </summary>
        public event SetSeverityHandler OnSetSeverity
        {
            add
            {
                this.pSetSeverityHandler = (SetSeverityHandler) Delegate.Combine(this.pSetSeverityHandler, value);
                this.Advise(typeof(IWFInfoViewEvents), ref this.iCookieIWFInfoViewEvents, ref this.iCookieIWFInfoViewEventsRefCount, this.pIWFInfoViewEventsClass);
            }
            remove
            {
                SetSeverityHandler setSeverityHandler = this.pSetSeverityHandler;
                this.pSetSeverityHandler = (SetSeverityHandler) Delegate.Remove(this.pSetSeverityHandler, value);
                if (this.pSetSeverityHandler != setSeverityHandler) this.Unadvise(typeof(IWFInfoViewEvents), ref this.iCookieIWFInfoViewEvents, ref this.iCookieIWFInfoViewEventsRefCount);
            }
        }

        public event DisplayStringHandler OnDisplayString
        {
            add
            {
                this.pDisplayStringHandler = (DisplayStringHandler) Delegate.Combine(this.pDisplayStringHandler, value);
                this.Advise(typeof(IWFInfoViewEvents), ref this.iCookieIWFInfoViewEvents, ref this.iCookieIWFInfoViewEventsRefCount, this.pIWFInfoViewEventsClass);
            }
            remove
            {
                DisplayStringHandler displayStringHandler = this.pDisplayStringHandler;
                this.pDisplayStringHandler = (DisplayStringHandler) Delegate.Remove(this.pDisplayStringHandler, value);
                if (this.pDisplayStringHandler != displayStringHandler) this.Unadvise(typeof(IWFInfoViewEvents), ref this.iCookieIWFInfoViewEvents, ref this.iCookieIWFInfoViewEventsRefCount);
            }
        }

        /// <summary>
        /// The five events from here on share the single ICmnVisualUIHelperCallback connection.
        /// Subscribing to OnSetHelp after OnSetMessageString only raises the count from 1 to 2,
        /// with no second native Advise.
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
        /// Reference-counted connection to a native event interface, serialized by locking this
        /// control. Only a call that finds the cookie at zero looks up the connection point by the
        /// interface GUID and registers the sink; later calls just raise the count. Trace: the
        /// first add leaves a nonzero cookie and count 1, and the second add leaves count 2.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal void Advise(Type type, ref int iCookie, ref int iRefCount, object pEvents)
        {
            Monitor.Enter(this);
            try
            {
                // The count is raised only if the native Advise returned a nonzero cookie. A zero
                // result leaves both values at zero, so the next add tries again.
                if (iCookie == 0)
                {
                    IConnectionPointContainer ocx = (IConnectionPointContainer) this.GetOcx();
                    IConnectionPoint ppCP;
                    Guid guid = type.GUID;
                    ocx.FindConnectionPoint(ref guid, out ppCP);
                    ppCP.Advise(pEvents, out iCookie);
                    // The connection point reference is released right after use. The cookie alone
                    // is kept, and Unadvise looks the point up again.
                    Marshal.ReleaseComObject(ppCP);
                    if (iCookie != 0)
                    {
                        iRefCount++;
                    }
                }
                else
                {
                    iRefCount++;
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Mirror of Advise. Only a removal that finds a live cookie with the count at exactly 1
        /// looks up the connection point, unregisters the sink and zeroes the cookie; every call
        /// then lowers a count above 0. Continuing the trace, count 2 drops to 1 with the sink still
        /// connected, and the next removal disconnects it, ending at cookie 0 and count 0.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal void Unadvise(Type type, ref int iCookie, ref int iRefCount)
        {
            Monitor.Enter(this);
            try
            {
                if ((iCookie != 0) && (iRefCount == 1))
                {
                    IConnectionPointContainer ocx = (IConnectionPointContainer) this.GetOcx();
                    IConnectionPoint ppCP;
                    Guid guid = type.GUID;
                    ocx.FindConnectionPoint(ref guid, out ppCP);
                    ppCP.Unadvise(iCookie);
                    Marshal.ReleaseComObject(ppCP);
                    iCookie = 0;
                }
                if (iRefCount > 0) iRefCount--;
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Creates the native instance while a CActivationContext object is alive. That object is
        /// disposed whether creation succeeds or throws, and the created instance is returned to
        /// AxHost.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override object CreateInstanceCore(Guid clsid)
        {
            CActivationContext context = new CActivationContext();
            object instance = null;
            bool created = false;
            try
            {
                instance = base.CreateInstanceCore(clsid);
                created = true;
            }
            finally
            {
                if (!created)
                {
                    ((IDisposable) context).Dispose();
                }
            }
            ((IDisposable) context).Dispose();
            return instance;
        }

        /// <summary>
        /// Two specific message codes skip AxHost's own processing and go straight to the default
        /// window procedure. All other messages take the normal AxHost path.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void WndProc(ref Message m)
        {
            if ((m.Msg != 0x2c) && (m.Msg != 0x4e))
            {
                base.WndProc(ref m);
            }
            else
            {
                this.DefWndProc(ref m);
            }
        }

        /// <summary>
        /// Handler signatures for the events above. Parameters passed by ref carry a value back to
        /// the native caller after the subscribers have run.
        /// </summary>
        public delegate void LeaveModalHandler();

        public delegate void EnterModalHandler(ref bool Cancel);

        public delegate void DisplayStringHandler(int Code, ref string Text);

        public delegate void SetMessageStringHandler(string MessageString);

        public delegate void SetSeverityHandler(WFINFOVIEWSEVERITY Severity);

        public delegate void SetToolTipHandler(int ID, ref string ToolTip);

        public delegate void SetHelpHandler(int ID);

        /// <summary>
        /// Sink registered for IWFInfoViewEvents. The native control calls its Fire methods, which
        /// forward to the parent's handler fields.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal class IWFInfoViewEventsClass : IWFInfoViewEvents
        {
            public WFInfoView pParent;

            public IWFInfoViewEventsClass(WFInfoView pparent)
            {
                this.pParent = pparent;
            }

            /// <summary>
            /// Any exception thrown by a subscriber is caught and discarded, so it never travels
            /// back into the native caller. A throwing subscriber in a multicast chain also stops
            /// the remaining ones for that notification.
            /// </summary>
            public virtual void FireSetSeverity(WFINFOVIEWSEVERITY Severity)
            {
                try
                {
                    if (this.pParent.pSetSeverityHandler != null)
                    {
                        this.pParent.pSetSeverityHandler(Severity);
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// Text is passed by reference, so a subscriber can replace the string shown for Code.
            /// With no handler attached, the native text comes back unchanged.
            /// </summary>
            public virtual void FireDisplayString(int Code, ref string Text)
            {
                try
                {
                    if (this.pParent.pDisplayStringHandler != null)
                    {
                        this.pParent.pDisplayStringHandler(Code, ref Text);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Sink for ICmnVisualUIHelperCallback, with the same back-reference pattern. Each of its
        /// five Fire methods swallows subscriber exceptions.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal class ICmnVisualUIHelperCallbackClass : ICmnVisualUIHelperCallback
        {
            public WFInfoView pParent;

            public ICmnVisualUIHelperCallbackClass(WFInfoView pparent)
            {
                this.pParent = pparent;
            }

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
            /// ToolTip comes back by reference like Text above. The string left by the last
            /// subscriber that ran is what the native side receives.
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

            /// <summary>
            /// Cancel starts with the value the native control passed in. If a subscriber throws,
            /// the value written before the exception is the one returned.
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
            /// Takes no arguments and sends nothing back to the native control.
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
        }
    }
}
