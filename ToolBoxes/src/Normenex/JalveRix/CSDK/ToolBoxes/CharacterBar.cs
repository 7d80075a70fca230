/*
 * Wraps an out-of-process character palette COM control as a Windows Forms control, forwarding
 * every method and property to the live COM object that GetOcx returns. Each forwarder throws
 * AxHost.InvalidActiveXStateException when GetOcx gives null, so none of them works until the
 * underlying control has been created. Events run the other way: adding a handler stores it in a
 * delegate field and connects one of two nested sink objects to the control's connection point.
 * The COM control then calls the sink's Fire methods, which invoke whatever delegates are stored
 * at that moment. A per-interface cookie and reference count, guarded by a lock on this instance,
 * keep each sink connected once no matter how many handlers are attached.
 */
#pragma warning restore 1591

namespace Normenex.JalveRix.CSDK.ToolBoxes {
    
    
    /// <summary>
    /// Marked visible at design time and offered in the toolbox, so a form designer can drop it
    /// onto a form like any other control.
    /// </summary>
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [System.ComponentModel.ToolboxItemAttribute(true)]
    public class CharacterBar : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// Connection cookie returned by IConnectionPoint.Advise for the ICharacterBarEvents sink;
        /// 0 means the sink is not connected, and Advise and Unadvise both test for that value.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        internal int iCookieICharacterBarEvents;
        
        /// <summary>
        /// Counts live subscriptions across all seven ICharacterBarEvents events together, not per
        /// event; the connection is dropped only when a removal finds this at 1.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        internal int iCookieICharacterBarEventsRefCount;
        
        /// <summary>
        /// The single sink instance handed to the connection point each time the
        /// ICharacterBarEvents interface is advised; it is created once in the constructor and
        /// reused.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        internal CharacterBar.ICharacterBarEventsClass pICharacterBarEventsClass;
        
        /// <summary>
        /// Cookie for the ICmnVisualUIHelperCallback connection, with the same meaning as the
        /// ICharacterBarEvents cookie: 0 means not connected.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        internal int iCookieICmnVisualUIHelperCallback;
        
        /// <summary>
        /// Shared subscription count for the five help and modal events, kept separately from the
        /// character bar event count so the two connections open and close independently.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        internal int iCookieICmnVisualUIHelperCallbackRefCount;
        
        /// <summary>
        /// Sink object that receives ICmnVisualUIHelperCallback calls from the control and relays
        /// them to the handler fields below.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        internal CharacterBar.ICmnVisualUIHelperCallbackClass pICmnVisualUIHelperCallbackClass;
        
        /// <summary>
        /// This and the following handler fields hold multicast delegate chains built by the event
        /// accessors; the sinks read them at fire time, so a handler added after connection still
        /// receives later calls.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        internal CharacterBar.SetLineCountHandler pSetLineCountHandler;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        internal CharacterBar.CharacterHandler pCharacterHandler;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        internal CharacterBar.AddRangeHandler pAddRangeHandler;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        internal CharacterBar.RangeChangedHandler pRangeChangedHandler;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        internal CharacterBar.RangeChangingHandler pRangeChangingHandler;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        internal CharacterBar.OfflineSupportedCharactersHandler pOfflineSupportedCharactersHandler;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        internal CharacterBar.OfflineEnabledCharactersHandler pOfflineEnabledCharactersHandler;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        internal CharacterBar.SetMessageStringHandler pSetMessageStringHandler;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        internal CharacterBar.SetHelpHandler pSetHelpHandler;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        internal CharacterBar.SetToolTipHandler pSetToolTipHandler;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        internal CharacterBar.EnterModalHandler pEnterModalHandler;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        internal CharacterBar.LeaveModalHandler pLeaveModalHandler;
        
        /// <summary>
        /// The string passed to AxHost is the class identifier the base class uses to create the
        /// COM object; CreateInstanceCore below receives it as a Guid.
        /// </summary>
        public CharacterBar() : 
                base("B069E5C1-7290-4DFC-A5F2-7EBC581798CC") {
            // Success flag for the constructor body; it stays false if any allocation below
            // throws.
            bool success = false;
            try {
                this.iCookieICharacterBarEvents = 0;
                this.iCookieICharacterBarEventsRefCount = 0;
                // Passing this gives the sink a back reference so its Fire methods can reach the
                // handler fields of this control.
                this.pICharacterBarEventsClass = new CharacterBar.ICharacterBarEventsClass(this);
                this.iCookieICmnVisualUIHelperCallback = 0;
                this.iCookieICmnVisualUIHelperCallbackRefCount = 0;
                this.pICmnVisualUIHelperCallbackClass = new CharacterBar.ICmnVisualUIHelperCallbackClass(this);
                // Set only after both sinks exist, which tells the finally block that construction
                // completed.
                success = true;
            }
            finally {
                // On a partial construction the control disposes itself before the exception
                // leaves the constructor, so a half-built AxHost does not linger unreleased.
                if ((success == false)) {
                    this.Dispose(true);
                }
            }
        }
        
        /// <summary>
        /// Binds the palette to a document object given by the host; the argument is converted by
        /// ICharacterBarConvertInParameter.ObjectToObject before it reaches the COM call.
        /// </summary>
        public void Attach(object Document) {
            // GetOcx yields null until AxHost has created the COM instance, which is why every
            // forwarder in this class checks it first.
            ICharacterBar _ocx = ((ICharacterBar)(this.GetOcx()));
            if ((_ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Attach", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            _ocx.Attach(ICharacterBarConvertInParameter.ObjectToObject(Document));
        }
        
        /// <summary>
        /// Counterpart of Attach; it forwards the call with no arguments and no state is kept on
        /// the managed side.
        /// </summary>
        public void Detach() {
            ICharacterBar _ocx = ((ICharacterBar)(this.GetOcx()));
            if ((_ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Detach", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            _ocx.Detach();
        }
        
        /// <summary>
        /// Queries by numeric command ID through the ICmnVisualUIHelper interface; the two results
        /// come back in the order Enabled, then Checked.
        /// </summary>
        public void GetCommandState(int CommandID, ref bool Enabled, ref bool Checked) {
            ICmnVisualUIHelper _ocx = ((ICmnVisualUIHelper)(this.GetOcx()));
            if ((_ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCommandState", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            // The caller's ref variables are handed on as out parameters, so whatever they held
            // before is not read and both are overwritten by the COM call.
            _ocx.GetCommandState(CommandID, out Enabled, out Checked);
        }
        
        /// <summary>
        /// Enumerated overload routed through ICharacterBar instead; note that its flags are
        /// ordered Checked, then Enabled, the reverse of the numeric overload, so callers must not
        /// swap the overloads without reordering arguments.
        /// </summary>
        public void GetCommandState(CHARACTERBARCOMMAND Command, ref bool Checked, ref bool Enabled) {
            ICharacterBar _ocx = ((ICharacterBar)(this.GetOcx()));
            if ((_ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCommandState", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // As in the numeric overload, the caller's variables are passed as out and receive the
            // values the control assigns.
            _ocx.GetCommandState(Command, out Checked, out Enabled);
        }
        
        /// <summary>
        /// Runs a command chosen by numeric ID through the helper interface rather than the
        /// character bar interface.
        /// </summary>
        public void ExecuteCommand(int CommandID) {
            ICmnVisualUIHelper _ocx = ((ICmnVisualUIHelper)(this.GetOcx()));
            if ((_ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ExecuteCommand", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            _ocx.ExecuteCommand(CommandID);
        }
        
        /// <summary>
        /// Same operation keyed by the CHARACTERBARCOMMAND enumeration and sent through
        /// ICharacterBar.
        /// </summary>
        public void ExecuteCommand(CHARACTERBARCOMMAND Command) {
            ICharacterBar _ocx = ((ICharacterBar)(this.GetOcx()));
            if ((_ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ExecuteCommand", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            _ocx.ExecuteCommand(Command);
        }
        
        /// <summary>
        /// Returns whatever height the control computes for the given number of lines and
        /// alignment; no arithmetic happens on the managed side.
        /// </summary>
        public int LineHeight(int LineCount, CHARACTERBARALIGNMENT Alignment) {
            ICharacterBar _ocx = ((ICharacterBar)(this.GetOcx()));
            if ((_ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LineHeight", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return _ocx.LineHeight(LineCount, Alignment);
        }
        
        /// <summary>
        /// The DispId ties the property to dispatch member 105 of the control. Hidden serialization
        /// keeps the designer from writing the value into generated code, so it has to be set at
        /// run time once the control exists.
        /// </summary>
        [System.ComponentModel.BindableAttribute(System.ComponentModel.BindableSupport.Yes)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(105)]
        public bool Bar {
            // The getter result is marshalled as a one-byte boolean to match the COM signature.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get {
                ICharacterBar _ocx = ((ICharacterBar)(this.GetOcx()));
                if ((_ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Bar", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return _ocx.Bar;
            }
            // The setter value is likewise marshalled as a single byte.
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set {
                ICharacterBar _ocx = ((ICharacterBar)(this.GetOcx()));
                if ((_ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Bar", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                _ocx.Bar = value;
            }
        }
        
        /// <summary>
        /// Forwarded without validation; any range check on the line count is left to the COM
        /// control.
        /// </summary>
        [System.ComponentModel.BindableAttribute(System.ComponentModel.BindableSupport.Yes)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(103)]
        public int BarLineCount {
            get {
                ICharacterBar _ocx = ((ICharacterBar)(this.GetOcx()));
                if ((_ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BarLineCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return _ocx.BarLineCount;
            }
            set {
                ICharacterBar _ocx = ((ICharacterBar)(this.GetOcx()));
                if ((_ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BarLineCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                _ocx.BarLineCount = value;
            }
        }
        
        /// <summary>
        /// Values of CHARACTERBARVISIBILITY pass straight through in both directions.
        /// </summary>
        [System.ComponentModel.BindableAttribute(System.ComponentModel.BindableSupport.Yes)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(106)]
        public CHARACTERBARVISIBILITY Visibility {
            get {
                ICharacterBar _ocx = ((ICharacterBar)(this.GetOcx()));
                if ((_ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Visibility", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return _ocx.Visibility;
            }
            set {
                ICharacterBar _ocx = ((ICharacterBar)(this.GetOcx()));
                if ((_ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Visibility", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                _ocx.Visibility = value;
            }
        }
        
        /// <summary>
        /// The lock state is held by the COM control; reads and writes reflect its current value
        /// rather than a cached copy.
        /// </summary>
        [System.ComponentModel.BindableAttribute(System.ComponentModel.BindableSupport.Yes)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(107)]
        public CHARACTERBARLOCK Lock {
            get {
                ICharacterBar _ocx = ((ICharacterBar)(this.GetOcx()));
                if ((_ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Lock", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return _ocx.Lock;
            }
            set {
                ICharacterBar _ocx = ((ICharacterBar)(this.GetOcx()));
                if ((_ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Lock", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                _ocx.Lock = value;
            }
        }
        
        /// <summary>
        /// Boolean flag stored in the control and marshalled as one byte in each direction.
        /// </summary>
        [System.ComponentModel.BindableAttribute(System.ComponentModel.BindableSupport.Yes)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(112)]
        public bool SupportedCharactersOnly {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get {
                ICharacterBar _ocx = ((ICharacterBar)(this.GetOcx()));
                if ((_ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SupportedCharactersOnly", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return _ocx.SupportedCharactersOnly;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set {
                ICharacterBar _ocx = ((ICharacterBar)(this.GetOcx()));
                if ((_ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SupportedCharactersOnly", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                _ocx.SupportedCharactersOnly = value;
            }
        }
        
        /// <summary>
        /// Width and Height are true ref parameters here, so the values the caller passes in reach
        /// the control and the control may overwrite them; Commit is marshalled as a one-byte
        /// boolean.
        /// </summary>
        public void GetBarSize(ref int Width, ref int Height, CHARACTERBARALIGNMENT Alignment, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool Commit) {
            ICharacterBar _ocx = ((ICharacterBar)(this.GetOcx()));
            if ((_ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetBarSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            _ocx.GetBarSize(ref Width, ref Height, Alignment, Commit);
        }
        
        /// <summary>
        /// The array is handed over as a whole in each direction; changing elements of an array
        /// read from the getter is not shown to affect the control until the array is assigned
        /// back.
        /// </summary>
        [System.ComponentModel.BindableAttribute(System.ComponentModel.BindableSupport.Yes)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(113)]
        public CHARACTERBARRANGE[] CharacterSets {
            get {
                ICharacterBar _ocx = ((ICharacterBar)(this.GetOcx()));
                if ((_ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CharacterSets", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return _ocx.CharacterSets;
            }
            set {
                ICharacterBar _ocx = ((ICharacterBar)(this.GetOcx()));
                if ((_ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CharacterSets", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                _ocx.CharacterSets = value;
            }
        }
        
        /// <summary>
        /// String value read from and written to the control with no conversion here.
        /// </summary>
        [System.ComponentModel.BindableAttribute(System.ComponentModel.BindableSupport.Yes)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(114)]
        public string RecentCharacters {
            get {
                ICharacterBar _ocx = ((ICharacterBar)(this.GetOcx()));
                if ((_ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RecentCharacters", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return _ocx.RecentCharacters;
            }
            set {
                ICharacterBar _ocx = ((ICharacterBar)(this.GetOcx()));
                if ((_ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RecentCharacters", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                _ocx.RecentCharacters = value;
            }
        }
        
        /// <summary>
        /// Asks the control to rebuild its character display; the wrapper only forwards the
        /// request.
        /// </summary>
        public void RefreshCharacters() {
            ICharacterBar _ocx = ((ICharacterBar)(this.GetOcx()));
            if ((_ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RefreshCharacters", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            _ocx.RefreshCharacters();
        }
        
        /// <summary>
        /// Returns the menu value from the helper interface as an IntPtr exactly as received; this
        /// wrapper neither copies nor releases it.
        /// </summary>
        public System.IntPtr GetMenu(int CommandID) {
            ICmnVisualUIHelper _ocx = ((ICmnVisualUIHelper)(this.GetOcx()));
            if ((_ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMenu", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return _ocx.GetMenu(CommandID);
        }
        
        /// <summary>
        /// Text for a command's menu entry, looked up by numeric command ID through the helper
        /// interface.
        /// </summary>
        public string GetMenuString(int CommandID) {
            ICmnVisualUIHelper _ocx = ((ICmnVisualUIHelper)(this.GetOcx()));
            if ((_ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMenuString", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return _ocx.GetMenuString(CommandID);
        }
        
        /// <summary>
        /// Status text for a command ID, taken from the same helper interface as GetMenuString.
        /// </summary>
        public string GetMessageString(int CommandID) {
            ICmnVisualUIHelper _ocx = ((ICmnVisualUIHelper)(this.GetOcx()));
            if ((_ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMessageString", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return _ocx.GetMessageString(CommandID);
        }
        
        /// <summary>
        /// Passes a language identifier to the control's user interface helper; the value is not
        /// checked here.
        /// </summary>
        public void SetUILang(int lID) {
            ICmnVisualUIHelper _ocx = ((ICmnVisualUIHelper)(this.GetOcx()));
            if ((_ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetUILang", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            _ocx.SetUILang(lID);
        }
        
        /// <summary>
        /// Associates a help identifier with a command identifier inside the control.
        /// </summary>
        public void SetCommandHelpID(int CommandID, int HelpID) {
            ICmnVisualUIHelper _ocx = ((ICmnVisualUIHelper)(this.GetOcx()));
            if ((_ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCommandHelpID", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            _ocx.SetCommandHelpID(CommandID, HelpID);
        }
        
        /// <summary>
        /// Sets a single help identifier for the control as a whole, as opposed to the per-command
        /// mapping above.
        /// </summary>
        public void SetHelpID(int HelpID) {
            ICmnVisualUIHelper _ocx = ((ICmnVisualUIHelper)(this.GetOcx()));
            if ((_ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetHelpID", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            _ocx.SetHelpID(HelpID);
        }
        
        /// <summary>
        /// Each add first extends the delegate chain and then advises; the first subscription to
        /// any of the seven character bar events opens the connection and later ones only raise the
        /// shared count.
        /// </summary>
        public event CharacterBar.SetLineCountHandler OnSetLineCount {
            add {
                this.pSetLineCountHandler = ((CharacterBar.SetLineCountHandler)(System.Delegate.Combine(this.pSetLineCountHandler, value)));
                // Example: adding OnSetLineCount on a fresh control moves the cookie from 0 to the
                // value the connection point returns and the count from 0 to 1.
                this.Advise(typeof(ICharacterBarEvents), ref this.iCookieICharacterBarEvents, ref this.iCookieICharacterBarEventsRefCount, this.pICharacterBarEventsClass);
            }
            remove {
                CharacterBar.SetLineCountHandler setLineCountHandler = this.pSetLineCountHandler;
                this.pSetLineCountHandler = ((CharacterBar.SetLineCountHandler)(System.Delegate.Remove(this.pSetLineCountHandler, value)));
                // Removal shrinks the chain and, if the handler was in it, unadvises; the connection
                // is closed only when this removal brings the shared count down from 1.
                if (this.pSetLineCountHandler != setLineCountHandler) this.Unadvise(typeof(ICharacterBarEvents), ref this.iCookieICharacterBarEvents, ref this.iCookieICharacterBarEventsRefCount);
            }
        }
        
        /// <summary>
        /// Raised by the sink with a single character code delivered as an unsigned 16-bit value.
        /// </summary>
        public event CharacterBar.CharacterHandler OnCharacter {
            add {
                this.pCharacterHandler = ((CharacterBar.CharacterHandler)(System.Delegate.Combine(this.pCharacterHandler, value)));
                this.Advise(typeof(ICharacterBarEvents), ref this.iCookieICharacterBarEvents, ref this.iCookieICharacterBarEventsRefCount, this.pICharacterBarEventsClass);
            }
            remove {
                CharacterBar.CharacterHandler characterHandler = this.pCharacterHandler;
                this.pCharacterHandler = ((CharacterBar.CharacterHandler)(System.Delegate.Remove(this.pCharacterHandler, value)));
                if (this.pCharacterHandler != characterHandler) this.Unadvise(typeof(ICharacterBarEvents), ref this.iCookieICharacterBarEvents, ref this.iCookieICharacterBarEventsRefCount);
            }
        }
        
        /// <summary>
        /// Handlers receive the range and a ref Cancel flag; the value left in Cancel after the
        /// chain runs is what the sink passes back to the control.
        /// </summary>
        public event CharacterBar.AddRangeHandler OnAddRange {
            add {
                this.pAddRangeHandler = ((CharacterBar.AddRangeHandler)(System.Delegate.Combine(this.pAddRangeHandler, value)));
                this.Advise(typeof(ICharacterBarEvents), ref this.iCookieICharacterBarEvents, ref this.iCookieICharacterBarEventsRefCount, this.pICharacterBarEventsClass);
            }
            remove {
                CharacterBar.AddRangeHandler addRangeHandler = this.pAddRangeHandler;
                this.pAddRangeHandler = ((CharacterBar.AddRangeHandler)(System.Delegate.Remove(this.pAddRangeHandler, value)));
                if (this.pAddRangeHandler != addRangeHandler) this.Unadvise(typeof(ICharacterBarEvents), ref this.iCookieICharacterBarEvents, ref this.iCookieICharacterBarEventsRefCount);
            }
        }
        
        /// <summary>
        /// Notification after a range's enabled state has changed; it shares the
        /// ICharacterBarEvents connection and count with the other character bar events.
        /// </summary>
        public event CharacterBar.RangeChangedHandler OnRangeChanged {
            add {
                this.pRangeChangedHandler = ((CharacterBar.RangeChangedHandler)(System.Delegate.Combine(this.pRangeChangedHandler, value)));
                this.Advise(typeof(ICharacterBarEvents), ref this.iCookieICharacterBarEvents, ref this.iCookieICharacterBarEventsRefCount, this.pICharacterBarEventsClass);
            }
            remove {
                CharacterBar.RangeChangedHandler rangeChangedHandler = this.pRangeChangedHandler;
                this.pRangeChangedHandler = ((CharacterBar.RangeChangedHandler)(System.Delegate.Remove(this.pRangeChangedHandler, value)));
                if (this.pRangeChangedHandler != rangeChangedHandler) this.Unadvise(typeof(ICharacterBarEvents), ref this.iCookieICharacterBarEvents, ref this.iCookieICharacterBarEventsRefCount);
            }
        }
        
        /// <summary>
        /// Pre-change notification that carries a ref Cancel flag, unlike OnRangeChanged which only
        /// reports the outcome.
        /// </summary>
        public event CharacterBar.RangeChangingHandler OnRangeChanging {
            add {
                this.pRangeChangingHandler = ((CharacterBar.RangeChangingHandler)(System.Delegate.Combine(this.pRangeChangingHandler, value)));
                this.Advise(typeof(ICharacterBarEvents), ref this.iCookieICharacterBarEvents, ref this.iCookieICharacterBarEventsRefCount, this.pICharacterBarEventsClass);
            }
            remove {
                CharacterBar.RangeChangingHandler rangeChangingHandler = this.pRangeChangingHandler;
                this.pRangeChangingHandler = ((CharacterBar.RangeChangingHandler)(System.Delegate.Remove(this.pRangeChangingHandler, value)));
                if (this.pRangeChangingHandler != rangeChangingHandler) this.Unadvise(typeof(ICharacterBarEvents), ref this.iCookieICharacterBarEvents, ref this.iCookieICharacterBarEventsRefCount);
            }
        }
        
        /// <summary>
        /// Handlers receive a character array and a ref array of flags they may fill or replace;
        /// the final array reference is returned to the control.
        /// </summary>
        public event CharacterBar.OfflineSupportedCharactersHandler OnOfflineSupportedCharacters {
            add {
                this.pOfflineSupportedCharactersHandler = ((CharacterBar.OfflineSupportedCharactersHandler)(System.Delegate.Combine(this.pOfflineSupportedCharactersHandler, value)));
                this.Advise(typeof(ICharacterBarEvents), ref this.iCookieICharacterBarEvents, ref this.iCookieICharacterBarEventsRefCount, this.pICharacterBarEventsClass);
            }
            remove {
                CharacterBar.OfflineSupportedCharactersHandler offlineSupportedCharactersHandler = this.pOfflineSupportedCharactersHandler;
                this.pOfflineSupportedCharactersHandler = ((CharacterBar.OfflineSupportedCharactersHandler)(System.Delegate.Remove(this.pOfflineSupportedCharactersHandler, value)));
                if (this.pOfflineSupportedCharactersHandler != offlineSupportedCharactersHandler) this.Unadvise(typeof(ICharacterBarEvents), ref this.iCookieICharacterBarEvents, ref this.iCookieICharacterBarEventsRefCount);
            }
        }
        
        /// <summary>
        /// Same shape as OnOfflineSupportedCharacters, with the ref array reporting enabled rather
        /// than supported state.
        /// </summary>
        public event CharacterBar.OfflineEnabledCharactersHandler OnOfflineEnabledCharacters {
            add {
                this.pOfflineEnabledCharactersHandler = ((CharacterBar.OfflineEnabledCharactersHandler)(System.Delegate.Combine(this.pOfflineEnabledCharactersHandler, value)));
                this.Advise(typeof(ICharacterBarEvents), ref this.iCookieICharacterBarEvents, ref this.iCookieICharacterBarEventsRefCount, this.pICharacterBarEventsClass);
            }
            remove {
                CharacterBar.OfflineEnabledCharactersHandler offlineEnabledCharactersHandler = this.pOfflineEnabledCharactersHandler;
                this.pOfflineEnabledCharactersHandler = ((CharacterBar.OfflineEnabledCharactersHandler)(System.Delegate.Remove(this.pOfflineEnabledCharactersHandler, value)));
                if (this.pOfflineEnabledCharactersHandler != offlineEnabledCharactersHandler) this.Unadvise(typeof(ICharacterBarEvents), ref this.iCookieICharacterBarEvents, ref this.iCookieICharacterBarEventsRefCount);
            }
        }
        
        /// <summary>
        /// From here on the events belong to ICmnVisualUIHelperCallback and use the second cookie,
        /// count and sink, so subscribing here does not affect the character bar connection.
        /// </summary>
        public event CharacterBar.SetMessageStringHandler OnSetMessageString {
            add {
                this.pSetMessageStringHandler = ((CharacterBar.SetMessageStringHandler)(System.Delegate.Combine(this.pSetMessageStringHandler, value)));
                this.Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
            }
            remove {
                CharacterBar.SetMessageStringHandler setMessageStringHandler = this.pSetMessageStringHandler;
                this.pSetMessageStringHandler = ((CharacterBar.SetMessageStringHandler)(System.Delegate.Remove(this.pSetMessageStringHandler, value)));
                if (this.pSetMessageStringHandler != setMessageStringHandler) this.Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
            }
        }
        
        /// <summary>
        /// Delivers a help identifier chosen by the control to the host.
        /// </summary>
        public event CharacterBar.SetHelpHandler OnSetHelp {
            add {
                this.pSetHelpHandler = ((CharacterBar.SetHelpHandler)(System.Delegate.Combine(this.pSetHelpHandler, value)));
                this.Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
            }
            remove {
                CharacterBar.SetHelpHandler setHelpHandler = this.pSetHelpHandler;
                this.pSetHelpHandler = ((CharacterBar.SetHelpHandler)(System.Delegate.Remove(this.pSetHelpHandler, value)));
                if (this.pSetHelpHandler != setHelpHandler) this.Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
            }
        }
        
        /// <summary>
        /// Handlers may assign ToolTip, and the string left there after the chain runs goes back to
        /// the control.
        /// </summary>
        public event CharacterBar.SetToolTipHandler OnSetToolTip {
            add {
                this.pSetToolTipHandler = ((CharacterBar.SetToolTipHandler)(System.Delegate.Combine(this.pSetToolTipHandler, value)));
                this.Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
            }
            remove {
                CharacterBar.SetToolTipHandler setToolTipHandler = this.pSetToolTipHandler;
                this.pSetToolTipHandler = ((CharacterBar.SetToolTipHandler)(System.Delegate.Remove(this.pSetToolTipHandler, value)));
                if (this.pSetToolTipHandler != setToolTipHandler) this.Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
            }
        }
        
        /// <summary>
        /// Handlers can set Cancel to ask the control not to enter its modal state; the flag
        /// travels back by reference.
        /// </summary>
        public event CharacterBar.EnterModalHandler OnEnterModal {
            add {
                this.pEnterModalHandler = ((CharacterBar.EnterModalHandler)(System.Delegate.Combine(this.pEnterModalHandler, value)));
                this.Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
            }
            remove {
                CharacterBar.EnterModalHandler enterModalHandler = this.pEnterModalHandler;
                this.pEnterModalHandler = ((CharacterBar.EnterModalHandler)(System.Delegate.Remove(this.pEnterModalHandler, value)));
                if (this.pEnterModalHandler != enterModalHandler) this.Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
            }
        }
        
        /// <summary>
        /// Has no arguments; it shares the helper callback connection with the other four events in
        /// this group.
        /// </summary>
        public event CharacterBar.LeaveModalHandler OnLeaveModal {
            add {
                this.pLeaveModalHandler = ((CharacterBar.LeaveModalHandler)(System.Delegate.Combine(this.pLeaveModalHandler, value)));
                this.Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
            }
            remove {
                CharacterBar.LeaveModalHandler leaveModalHandler = this.pLeaveModalHandler;
                this.pLeaveModalHandler = ((CharacterBar.LeaveModalHandler)(System.Delegate.Remove(this.pLeaveModalHandler, value)));
                if (this.pLeaveModalHandler != leaveModalHandler) this.Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
            }
        }
        
        /// <summary>
        /// Connects a sink to the control's connection point for the given interface, or just
        /// counts another subscriber if already connected.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        internal void Advise(System.Type type, ref int iCookie, ref int iRefCount, object pEvents) {
            // Locks on this instance so concurrent adds and removes cannot both see a zero cookie
            // and advise twice.
            System.Threading.Monitor.Enter(this);
            try {
                // Only an unconnected interface performs the real COM connection; the else branch
                // merely counts.
                if ((iCookie == 0)) {
                    // The cast requires the live COM object to implement
                    // IConnectionPointContainer; if GetOcx returns null here, the following call
                    // cannot proceed.
                    System.Runtime.InteropServices.ComTypes.IConnectionPointContainer icontainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.GetOcx()));
                    System.Runtime.InteropServices.ComTypes.IConnectionPoint iconnPoint;
                    // The managed interface type's Guid selects which connection point the control
                    // returns.
                    System.Guid type_guid = type.GUID;
                    icontainer.FindConnectionPoint(ref type_guid, out iconnPoint);
                    // The connection point writes the new cookie straight into the caller's field
                    // through the ref parameter.
                    iconnPoint.Advise(pEvents, out iCookie);
                    // The connection point is released immediately because Unadvise looks it up
                    // again, so no reference is kept between calls.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(iconnPoint);
                    // The count is raised only when a non-zero cookie came back, so a zero cookie
                    // leaves both values unchanged and the next add tries again.
                    if ((0 != iCookie)) {
                        iRefCount = (iRefCount + 1);
                    }
                }
                else {
                    // Example: with two handlers already attached to this interface, a third add
                    // moves the count from 2 to 3 without any COM call.
                    iRefCount = (iRefCount + 1);
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Reverses Advise: it decrements the shared count and disconnects the sink only for the
        /// last remaining subscriber.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        internal void Unadvise(System.Type type, ref int iCookie, ref int iRefCount) {
            // Uses the same lock as Advise so the test of cookie and count below cannot interleave
            // with an add.
            System.Threading.Monitor.Enter(this);
            try {
                // Example: with a count of 2, removing one handler skips this block and leaves the
                // count at 1; removing the last handler then finds 1, disconnects, and the count
                // ends at 0.
                if (((0 != iCookie) 
                            && (iRefCount == 1))) {
                    System.Runtime.InteropServices.ComTypes.IConnectionPointContainer icontainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.GetOcx()));
                    System.Runtime.InteropServices.ComTypes.IConnectionPoint iconnPoint;
                    System.Guid type_guid = type.GUID;
                    // The connection point is fetched anew by Guid, mirroring Advise, because none
                    // was stored.
                    icontainer.FindConnectionPoint(ref type_guid, out iconnPoint);
                    iconnPoint.Unadvise(iCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(iconnPoint);
                    // Resetting the cookie to 0 lets the next Advise on this interface reconnect
                    // from scratch.
                    iCookie = 0;
                }
                // Lowers the count only while a subscription is counted, so it never goes below 0.
                if ((iRefCount > 0)) iRefCount = (iRefCount - 1);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Wraps AxHost's COM object creation so that a CActivationContext instance is alive while
        /// the base class creates the control.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        protected override object CreateInstanceCore(System.Guid clsid) {
            object r;
            // The context is constructed before the try, so a failure in its constructor leaves
            // nothing for the finally block to dispose.
            CActivationContext ctx = new CActivationContext();
            bool created = false;
            try {
                // The clsid here is the Guid the base class parsed from the string given in the
                // constructor.
                r = base.CreateInstanceCore(clsid);
                created = true;
            }
            finally {
                // On the failure path the context is disposed here and the exception continues to
                // the caller; on success it is disposed by the statement after the finally
                // instead, so each path disposes it once.
                if ((created == false)) {
                    ((System.IDisposable)(ctx)).Dispose();
                }
            }
            ((System.IDisposable)(ctx)).Dispose();
            // The created object is returned after the context has been disposed.
            return r;
        }
        
        /// <summary>
        /// Overrides message handling only to divert two message numbers away from AxHost's own
        /// processing.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        protected override void WndProc(ref System.Windows.Forms.Message m) {
            switch (m.Msg) {
                // Messages 44 and 78 go to DefWndProc, the default window procedure, skipping
                // whatever AxHost.WndProc would do with them.
                case 44:
                case 78:
                    this.DefWndProc(ref m);
                    break;
                // Every other message follows the normal AxHost path.
                default:
                    base.WndProc(ref m);
                    break;
            }
        }
        
        /// <summary>
        /// COM event sink for ICharacterBarEvents; the control calls its Fire methods, and each one
        /// relays to the matching delegate field on the parent control.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        internal class ICharacterBarEventsClass : ICharacterBarEvents {
            
            /// <summary>
            /// Back reference set once by the constructor; handler fields are read through it on
            /// each call, never cached.
            /// </summary>
            public CharacterBar pParent;
            
            public ICharacterBarEventsClass(CharacterBar pparent) {
                this.pParent = pparent;
            }
            
            /// <summary>
            /// The pattern here holds for every Fire method: nothing happens if no handler is
            /// attached, and any exception a handler throws is caught and dropped, so it never
            /// propagates back into the COM control.
            /// </summary>
            public virtual void FireSetLineCount(int Count) {
                try {
                    if ((this.pParent.pSetLineCountHandler != null)) {
                        this.pParent.pSetLineCountHandler(Count);
                    }
                }
                catch {
                }
            }
            
            /// <summary>
            /// The character code is passed to handlers unchanged as an unsigned 16-bit value.
            /// </summary>
            public virtual void FireCharacter(ushort Character) {
                try {
                    if ((this.pParent.pCharacterHandler != null)) {
                        this.pParent.pCharacterHandler(Character);
                    }
                }
                catch {
                }
            }
            
            /// <summary>
            /// Cancel is shared by reference across the whole multicast chain, so each handler sees
            /// what earlier ones set and the last write reaches the control.
            /// </summary>
            public virtual void FireAddRange(CHARACTERBARRANGE Range, ref bool Cancel) {
                try {
                    if ((this.pParent.pAddRangeHandler != null)) {
                        // If a handler throws, later handlers in the chain are skipped and Cancel
                        // keeps the last value assigned before the throw.
                        this.pParent.pAddRangeHandler(Range, ref Cancel);
                    }
                }
                catch {
                }
            }
            
            /// <summary>
            /// The Enabled argument arrives marshalled as a one-byte boolean, matching the delegate
            /// signature.
            /// </summary>
            public virtual void FireRangeChanged(CHARACTERBARRANGE Range, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool Enabled) {
                try {
                    if ((this.pParent.pRangeChangedHandler != null)) {
                        this.pParent.pRangeChangedHandler(Range, Enabled);
                    }
                }
                catch {
                }
            }
            
            /// <summary>
            /// Combines the range, its proposed enabled state and a ref Cancel flag that handlers
            /// can set to veto the change.
            /// </summary>
            public virtual void FireRangeChanging(CHARACTERBARRANGE Range, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool Enabled, ref bool Cancel) {
                try {
                    if ((this.pParent.pRangeChangingHandler != null)) {
                        this.pParent.pRangeChangingHandler(Range, Enabled, ref Cancel);
                    }
                }
                catch {
                }
            }
            
            /// <summary>
            /// Handlers may fill the existing Supported array or assign a new one; the reference
            /// left after the call is what flows back through ref.
            /// </summary>
            public virtual void FireOfflineSupportedCharacters(ushort[] Characters, ref bool[] Supported) {
                try {
                    if ((this.pParent.pOfflineSupportedCharactersHandler != null)) {
                        this.pParent.pOfflineSupportedCharactersHandler(Characters, ref Supported);
                    }
                }
                catch {
                }
            }
            
            /// <summary>
            /// Same contract as the supported-characters callback, with the ref array carrying
            /// enabled flags for the given characters.
            /// </summary>
            public virtual void FireOfflineEnabledCharacters(ushort[] Characters, ref bool[] Enabled) {
                try {
                    if ((this.pParent.pOfflineEnabledCharactersHandler != null)) {
                        this.pParent.pOfflineEnabledCharactersHandler(Characters, ref Enabled);
                    }
                }
                catch {
                }
            }
        }
        
        /// <summary>
        /// COM event sink for ICmnVisualUIHelperCallback; it mirrors the character bar sink, with
        /// the same null check and swallowed exceptions, for the help, tooltip and modal events.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        internal class ICmnVisualUIHelperCallbackClass : ICmnVisualUIHelperCallback {
            
            /// <summary>
            /// Back reference to the owning control, assigned once in the constructor below.
            /// </summary>
            public CharacterBar pParent;
            
            public ICmnVisualUIHelperCallbackClass(CharacterBar pparent) {
                this.pParent = pparent;
            }
            
            /// <summary>
            /// Hands the control's status string to the host's handlers without modification.
            /// </summary>
            public virtual void FireSetMessageString(string MessageString) {
                try {
                    if ((this.pParent.pSetMessageStringHandler != null)) {
                        this.pParent.pSetMessageStringHandler(MessageString);
                    }
                }
                catch {
                }
            }
            
            /// <summary>
            /// Relays a help identifier from the control to the host.
            /// </summary>
            public virtual void FireSetHelp(int ID) {
                try {
                    if ((this.pParent.pSetHelpHandler != null)) {
                        this.pParent.pSetHelpHandler(ID);
                    }
                }
                catch {
                }
            }
            
            /// <summary>
            /// ToolTip goes in by reference, so a handler's assignment replaces the text the
            /// control receives; if no handler is attached the original string comes back
            /// unchanged.
            /// </summary>
            public virtual void FireSetToolTip(int ID, ref string ToolTip) {
                try {
                    if ((this.pParent.pSetToolTipHandler != null)) {
                        this.pParent.pSetToolTipHandler(ID, ref ToolTip);
                    }
                }
                catch {
                }
            }
            
            /// <summary>
            /// Handlers may set Cancel to refuse entering the modal state; an exception in a
            /// handler leaves Cancel as it was last assigned.
            /// </summary>
            public virtual void FireEnterModal(ref bool Cancel) {
                try {
                    if ((this.pParent.pEnterModalHandler != null)) {
                        this.pParent.pEnterModalHandler(ref Cancel);
                    }
                }
                catch {
                }
            }
            
            /// <summary>
            /// Argument-free notification; the empty catch still keeps handler failures from
            /// reaching the control.
            /// </summary>
            public virtual void FireLeaveModal() {
                try {
                    if ((this.pParent.pLeaveModalHandler != null)) {
                        this.pParent.pLeaveModalHandler();
                    }
                }
                catch {
                }
            }
        }
        
        /// <summary>
        /// Signature for OnAddRange: the range being added and a ref flag a handler can set to
        /// cancel the addition.
        /// </summary>
        public delegate void AddRangeHandler(CHARACTERBARRANGE Range, ref bool Cancel);
        
        /// <summary>
        /// Signature for OnCharacter; the character is an unsigned 16-bit code rather than a char.
        /// </summary>
        public delegate void CharacterHandler(ushort Character);
        
        /// <summary>
        /// Signature for OnEnterModal, whose only argument is the ref cancel flag.
        /// </summary>
        public delegate void EnterModalHandler(ref bool Cancel);
        
        public delegate void LeaveModalHandler();
        
        /// <summary>
        /// Signature for OnOfflineEnabledCharacters; the ref array may be replaced outright, not
        /// just filled in.
        /// </summary>
        public delegate void OfflineEnabledCharactersHandler(ushort[] Characters, ref bool[] Enabled);
        
        /// <summary>
        /// Signature for OnOfflineSupportedCharacters, with the same ref array contract as the
        /// enabled variant.
        /// </summary>
        public delegate void OfflineSupportedCharactersHandler(ushort[] Characters, ref bool[] Supported);
        
        /// <summary>
        /// Signature for OnRangeChanged; the marshalling attribute keeps Enabled as a one-byte
        /// boolean when called from COM.
        /// </summary>
        public delegate void RangeChangedHandler(CHARACTERBARRANGE Range, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool Enabled);
        
        /// <summary>
        /// Signature for OnRangeChanging, adding a ref Cancel flag to the RangeChangedHandler
        /// arguments.
        /// </summary>
        public delegate void RangeChangingHandler(CHARACTERBARRANGE Range, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool Enabled, ref bool Cancel);
        
        public delegate void SetHelpHandler(int ID);
        
        /// <summary>
        /// Signature for OnSetLineCount, carrying the line count as a plain integer.
        /// </summary>
        public delegate void SetLineCountHandler(int Count);
        
        public delegate void SetMessageStringHandler(string MessageString);
        
        /// <summary>
        /// Signature for OnSetToolTip; the ref string lets a handler supply the text returned to
        /// the control.
        /// </summary>
        public delegate void SetToolTipHandler(int ID, ref string ToolTip);
    }
}
#pragma warning restore 1591
