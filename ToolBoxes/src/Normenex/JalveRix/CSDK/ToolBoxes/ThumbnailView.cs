#pragma warning disable 1591

#region AXMAKER generated code
namespace Normenex.JalveRix.CSDK.ToolBoxes{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;
    using System.Windows.Forms;
    
    [ToolboxItem(true)]
    [DesignTimeVisible(true)]
    public class ThumbnailView : AxHost {
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int iCookieIThumbnailViewEvents;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal int iCookieIThumbnailViewEventsRefCount;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal IThumbnailViewEventsClass pIThumbnailViewEventsClass;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal int iCookieICmnVisualUIHelperCallback;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal int iCookieICmnVisualUIHelperCallbackRefCount;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal ICmnVisualUIHelperCallbackClass pICmnVisualUIHelperCallbackClass;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal RemovePagesHandler pRemovePagesHandler;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal SetMessageStringHandler pSetMessageStringHandler;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal SetHelpHandler pSetHelpHandler;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal SetToolTipHandler pSetToolTipHandler;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal EnterModalHandler pEnterModalHandler;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal LeaveModalHandler pLeaveModalHandler;

        public ThumbnailView() : 
                base("8C8C9880-3063-4A2E-B723-F88DC7DF5F8A") {
            bool success = false;
            try {
                iCookieIThumbnailViewEvents = 0;
                iCookieIThumbnailViewEventsRefCount = 0;
                pIThumbnailViewEventsClass = new IThumbnailViewEventsClass(this);
                iCookieICmnVisualUIHelperCallback = 0;
                iCookieICmnVisualUIHelperCallbackRefCount = 0;
                pICmnVisualUIHelperCallbackClass = new ICmnVisualUIHelperCallbackClass(this);
                success = true;
            }
            finally {
                if ((success == false)) {
                    base.Dispose(true);
                }
            }
        }
        
        public void Attach(object IproObject) {
            IThumbnailView ocx = ((IThumbnailView)(this.GetOcx()));
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Attach", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Attach(IThumbnailViewConvertInParameter.ObjectToObject(IproObject));
        }
        
        public void Detach() {
            IThumbnailView ocx = ((IThumbnailView)(this.GetOcx()));
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Detach", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Detach();
        }
        
        public void UpdateCtrl() {
            IThumbnailView ocx = ((IThumbnailView)(this.GetOcx()));
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("UpdateCtrl", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.UpdateCtrl();
        }
        
        public void GetCommandState(int CommandID, ref bool Enabled, ref bool Checked) {
            ICmnVisualUIHelper ocx = ((ICmnVisualUIHelper)(this.GetOcx()));
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetCommandState", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.GetCommandState(CommandID, out Enabled, out Checked);
        }
        
        public void GetCommandState(THUMBNAILVIEWCOMMAND Command, ref bool Checked, ref bool Enabled) {
            IThumbnailView ocx = ((IThumbnailView)(this.GetOcx()));
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetCommandState", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.GetCommandState(Command, out Checked, out Enabled);
        }
        
        public void ExecuteCommand(int CommandID) {
            ICmnVisualUIHelper ocx = ((ICmnVisualUIHelper)(this.GetOcx()));
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ExecuteCommand", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ExecuteCommand(CommandID);
        }
        
        public void ExecuteCommand(THUMBNAILVIEWCOMMAND Command) {
            IThumbnailView ocx = ((IThumbnailView)(this.GetOcx()));
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ExecuteCommand", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ExecuteCommand(Command);
        }

        [Bindable(true)]
        [DispId(105)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UNITTYPE MeasurementUnits {
            get {
                IThumbnailView ocx = ((IThumbnailView)(this.GetOcx()));
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MeasurementUnits", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.MeasurementUnits;
            }
            set {
                IThumbnailView ocx = ((IThumbnailView)(this.GetOcx()));
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("MeasurementUnits", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.MeasurementUnits = value;
            }
        }
        
        [Browsable(false)]
        [DispId(106)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EnableAlphaBlend {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                IThumbnailView ocx = ((IThumbnailView)(this.GetOcx()));
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("EnableAlphaBlend", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.EnableAlphaBlend;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                IThumbnailView ocx = ((IThumbnailView)(this.GetOcx()));
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("EnableAlphaBlend", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.EnableAlphaBlend = value;
            }
        }
        
        [DispId(107)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EnableTooltips {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                IThumbnailView ocx = ((IThumbnailView)(this.GetOcx()));
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("EnableTooltips", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.EnableTooltips;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                IThumbnailView ocx = ((IThumbnailView)(this.GetOcx()));
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("EnableTooltips", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.EnableTooltips = value;
            }
        }
        
        [Bindable(true)]
        [DispId(-519)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool BorderVisible {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                IThumbnailView ocx = ((IThumbnailView)(this.GetOcx()));
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BorderVisible", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.BorderVisible;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                IThumbnailView ocx = ((IThumbnailView)(this.GetOcx()));
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BorderVisible", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.BorderVisible = value;
            }
        }
        
        [Bindable(true)]
        [DispId(-501)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color BackgroundColor {
            get {
                IThumbnailView ocx = ((IThumbnailView)(this.GetOcx()));
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BackgroundColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return AxHost.GetColorFromOleColor(ocx.BackgroundColor);
            }
            set {
                IThumbnailView ocx = ((IThumbnailView)(this.GetOcx()));
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("BackgroundColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.BackgroundColor = AxHost.GetOleColorFromColor(value);
            }
        }
        
        [DispId(108)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EnableMulticolumn {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                IThumbnailView ocx = ((IThumbnailView)(this.GetOcx()));
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("EnableMulticolumn", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.EnableMulticolumn;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                IThumbnailView ocx = ((IThumbnailView)(this.GetOcx()));
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("EnableMulticolumn", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.EnableMulticolumn = value;
            }
        }
        
        [DispId(109)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EnablePageDrag {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                IThumbnailView ocx = ((IThumbnailView)(this.GetOcx()));
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("EnablePageDrag", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.EnablePageDrag;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                IThumbnailView ocx = ((IThumbnailView)(this.GetOcx()));
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("EnablePageDrag", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.EnablePageDrag = value;
            }
        }
        
        [DispId(110)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EnablePageDropFromSameDocument {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                IThumbnailView ocx = ((IThumbnailView)(this.GetOcx()));
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("EnablePageDropFromSameDocument", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.EnablePageDropFromSameDocument;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                IThumbnailView ocx = ((IThumbnailView)(this.GetOcx()));
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("EnablePageDropFromSameDocument", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.EnablePageDropFromSameDocument = value;
            }
        }
        
        [DispId(111)]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EnablePageDropFromOtherDocument {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                IThumbnailView ocx = ((IThumbnailView)(this.GetOcx()));
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("EnablePageDropFromOtherDocument", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.EnablePageDropFromOtherDocument;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                IThumbnailView ocx = ((IThumbnailView)(this.GetOcx()));
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("EnablePageDropFromOtherDocument", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.EnablePageDropFromOtherDocument = value;
            }
        }
        
        [Bindable(true)]
        [DispId(112)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color IconBackgroundColor {
            get {
                IThumbnailView ocx = ((IThumbnailView)(this.GetOcx()));
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("IconBackgroundColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return AxHost.GetColorFromOleColor(ocx.IconBackgroundColor);
            }
            set {
                IThumbnailView ocx = ((IThumbnailView)(this.GetOcx()));
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("IconBackgroundColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.IconBackgroundColor = AxHost.GetOleColorFromColor(value);
            }
        }
        
        [Bindable(true)]
        [DispId(113)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool OneClickActivate {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                IThumbnailView ocx = ((IThumbnailView)(this.GetOcx()));
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("OneClickActivate", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.OneClickActivate;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                IThumbnailView ocx = ((IThumbnailView)(this.GetOcx()));
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("OneClickActivate", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.OneClickActivate = value;
            }
        }
        
        public IntPtr GetMenu(int CommandID) {
            ICmnVisualUIHelper ocx = ((ICmnVisualUIHelper)(this.GetOcx()));
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetMenu", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetMenu(CommandID);
        }
        
        public string GetMenuString(int CommandID) {
            ICmnVisualUIHelper ocx = ((ICmnVisualUIHelper)(this.GetOcx()));
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetMenuString", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetMenuString(CommandID);
        }
        
        public string GetMessageString(int CommandID) {
            ICmnVisualUIHelper ocx = ((ICmnVisualUIHelper)(this.GetOcx()));
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetMessageString", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetMessageString(CommandID);
        }
        
        public void SetUILang(int lID) {
            ICmnVisualUIHelper ocx = ((ICmnVisualUIHelper)(this.GetOcx()));
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetUILang", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetUILang(lID);
        }
        
        public void SetCommandHelpID(int CommandID, int HelpID) {
            ICmnVisualUIHelper ocx = ((ICmnVisualUIHelper)(this.GetOcx()));
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetCommandHelpID", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetCommandHelpID(CommandID, HelpID);
        }
        
        public void SetHelpID(int HelpID) {
            ICmnVisualUIHelper ocx = ((ICmnVisualUIHelper)(this.GetOcx()));
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetHelpID", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetHelpID(HelpID);
        }

        public delegate void RemovePagesHandler(
                        object Document, 
                        ref bool Cancel);
        
        public delegate void SetMessageStringHandler(string MessageString);
        
        public delegate void SetHelpHandler(int ID);
        
        public delegate void SetToolTipHandler(int ID, ref string ToolTip);
        
        public delegate void EnterModalHandler(ref bool Cancel);
        
        public delegate void LeaveModalHandler();

        public event RemovePagesHandler OnRemovePages {
            add {
                this.pRemovePagesHandler = ((RemovePagesHandler)(System.Delegate.Combine(this.pRemovePagesHandler, value)));
                Advise(typeof(IThumbnailViewEvents), ref this.iCookieIThumbnailViewEvents, ref this.iCookieIThumbnailViewEventsRefCount, this.pIThumbnailViewEventsClass);
            }
            remove {
                RemovePagesHandler removePagesHandler = this.pRemovePagesHandler;
                this.pRemovePagesHandler = ((RemovePagesHandler)(System.Delegate.Remove(this.pRemovePagesHandler, value)));
                if (this.pRemovePagesHandler != removePagesHandler) Unadvise(typeof(IThumbnailViewEvents), ref this.iCookieIThumbnailViewEvents, ref this.iCookieIThumbnailViewEventsRefCount);
            }
        }
        
        public event SetMessageStringHandler OnSetMessageString {
            add {
                this.pSetMessageStringHandler = ((SetMessageStringHandler)(System.Delegate.Combine(this.pSetMessageStringHandler, value)));
                Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
            }
            remove {
                SetMessageStringHandler setMessageStringHandler = this.pSetMessageStringHandler;
                this.pSetMessageStringHandler = ((SetMessageStringHandler)(System.Delegate.Remove(this.pSetMessageStringHandler, value)));
                if (this.pSetMessageStringHandler != setMessageStringHandler) Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
            }
        }
        
        public event SetHelpHandler OnSetHelp {
            add {
                this.pSetHelpHandler = ((SetHelpHandler)(System.Delegate.Combine(this.pSetHelpHandler, value)));
                Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
            }
            remove {
                SetHelpHandler setHelpHandler = this.pSetHelpHandler;
                this.pSetHelpHandler = ((SetHelpHandler)(System.Delegate.Remove(this.pSetHelpHandler, value)));
                if (this.pSetHelpHandler != setHelpHandler) Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
            }
        }
        
        public event SetToolTipHandler OnSetToolTip {
            add {
                this.pSetToolTipHandler = ((SetToolTipHandler)(System.Delegate.Combine(this.pSetToolTipHandler, value)));
                Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
            }
            remove {
                SetToolTipHandler setToolTipHandler = this.pSetToolTipHandler;
                this.pSetToolTipHandler = ((SetToolTipHandler)(System.Delegate.Remove(this.pSetToolTipHandler, value)));
                if (this.pSetToolTipHandler != setToolTipHandler) Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
            }
        }
        
        public event EnterModalHandler OnEnterModal {
            add {
                this.pEnterModalHandler = ((EnterModalHandler)(System.Delegate.Combine(this.pEnterModalHandler, value)));
                Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
            }
            remove {
                EnterModalHandler enterModalHandler = this.pEnterModalHandler;
                this.pEnterModalHandler = ((EnterModalHandler)(System.Delegate.Remove(this.pEnterModalHandler, value)));
                if (this.pEnterModalHandler != enterModalHandler) Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
            }
        }
        
        public event LeaveModalHandler OnLeaveModal {
            add {
                this.pLeaveModalHandler = ((LeaveModalHandler)(System.Delegate.Combine(this.pLeaveModalHandler, value)));
                Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
            }
            remove {
                LeaveModalHandler leaveModalHandler = this.pLeaveModalHandler;
                this.pLeaveModalHandler = ((LeaveModalHandler)(System.Delegate.Remove(this.pLeaveModalHandler, value)));
                if (this.pLeaveModalHandler != leaveModalHandler) Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
            }
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal void Advise(Type type, ref int iCookie, ref int iRefCount, object pEvents) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((iCookie == 0)) {
                    IConnectionPointContainer icpc = ((IConnectionPointContainer)(this.GetOcx()));
                    IConnectionPoint cp;
                    System.Guid myGuid = type.GUID;
                    icpc.FindConnectionPoint(ref myGuid, out cp);
                    cp.Advise(pEvents, out iCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(cp);
                    if ((iCookie != 0)) {
                        iRefCount = (iRefCount + 1);
                    }
                }
                else {
                    iRefCount = (iRefCount + 1);
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal void Unadvise(Type type, ref int iCookie, ref int iRefCount) {
            System.Threading.Monitor.Enter(this);
            try {
                if (((iCookie != 0) 
                            && (iRefCount == 1))) {
                    IConnectionPointContainer icpc = ((IConnectionPointContainer)(this.GetOcx()));
                    IConnectionPoint cp;
                    System.Guid myGuid = type.GUID;
                    icpc.FindConnectionPoint(ref myGuid, out cp);
                    cp.Unadvise(iCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(cp);
                    iCookie = 0;
                }
                if ((iRefCount > 0)) iRefCount = (iRefCount - 1);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal class IThumbnailViewEventsClass : IThumbnailViewEvents {
            public ThumbnailView pParent;
            
            public IThumbnailViewEventsClass(ThumbnailView pparent) {
                pParent = pparent;
            }
            public virtual void FireRemovePages(object Document, ref bool Cancel) {
                try {
                    if ((pParent.pRemovePagesHandler != null)) {
                        pParent.pRemovePagesHandler(IThumbnailViewEventsConvertOutParameter.ObjectToObject(Document), ref Cancel);
                    }
                    else {
                        if ((Document != null)) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(Document);
                        }
                    }
                }
                catch {
#if DEBUG
                    throw;
#endif
                }
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal class ICmnVisualUIHelperCallbackClass : ICmnVisualUIHelperCallback {
            public ThumbnailView pParent;
            
            public ICmnVisualUIHelperCallbackClass(ThumbnailView pparent) {
                pParent = pparent;
            }
            public virtual void FireSetMessageString(string MessageString) {
                try {
                    if ((pParent.pSetMessageStringHandler != null)) {
                        pParent.pSetMessageStringHandler(MessageString);
                    }
                }
                catch {
#if DEBUG
                    throw;
#endif
                }
            }
            
            public virtual void FireSetHelp(int ID) {
                try {
                    if ((pParent.pSetHelpHandler != null)) {
                        pParent.pSetHelpHandler(ID);
                    }
                }
                catch {
#if DEBUG
                    throw;
#endif
                }
            }
            
            public virtual void FireSetToolTip(int ID, ref string ToolTip) {
                try {
                    if ((pParent.pSetToolTipHandler != null)) {
                        pParent.pSetToolTipHandler(ID, ref ToolTip);
                    }
                }
                catch {
#if DEBUG
                    throw;
#endif
                }
            }
            
            public virtual void FireEnterModal(ref bool Cancel) {
                try {
                    if ((pParent.pEnterModalHandler != null)) {
                        pParent.pEnterModalHandler(ref Cancel);
                    }
                }
                catch {
#if DEBUG
                    throw;
#endif
                }
            }
            
            public virtual void FireLeaveModal() {
                try {
                    if ((pParent.pLeaveModalHandler != null)) {
                        pParent.pLeaveModalHandler();
                    }
                }
                catch {
#if DEBUG
                    throw;
#endif
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override object CreateInstanceCore(System.Guid clsid)
        {
            object ret;
            CActivationContext actCtx = new CActivationContext();
            bool created = false;
            try{
                ret = base.CreateInstanceCore(clsid);
                created = true;
            }finally{
                if (!created) ((IDisposable)actCtx).Dispose();
            }
            ((IDisposable)actCtx).Dispose();
            return ret;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void WndProc(ref Message m)
        {
            switch(m.Msg){
                case 44:
                case 78:
                    DefWndProc(ref m);
                break;
                default:
                    base.WndProc(ref m);
                break;
            }
        }
    }
}
#endregion
#pragma warning restore 1591
