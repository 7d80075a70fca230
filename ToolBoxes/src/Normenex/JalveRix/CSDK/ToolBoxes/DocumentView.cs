/*
 * Hosts an ActiveX document list control in Windows Forms and forwards calls to it. Each public
 * method and property fetches the live control through GetOcx, casts it to IDocumentView or
 * ICmnVisualUIHelper, and throws InvalidActiveXStateException when no control exists yet.
 * Otherwise it passes the call through, converting colors and some document arguments on the way.
 * Events run the other way: subscribing stores the handler in a delegate field and connects one of
 * two nested sink objects to the control's connection point, counting references so each sink is
 * connected only once. When the control raises an event, the sink's Fire methods call the stored
 * delegates.
 */
namespace Normenex.JalveRix.CSDK.ToolBoxes
{
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Threading;
    using System.Windows.Forms;
    using System.Drawing;

    /// <summary>
    /// ToolboxItem and DesignTimeVisible let the control be dragged from the toolbox and shown on a
    /// form in the designer.
    /// </summary>
    [ToolboxItem(true),
    DesignTimeVisible(true)]

    public class DocumentView : AxHost
    {
        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise for the IDocumentViewEvents sink. Zero means
        /// not connected, and Unadvise puts it back to zero when it disconnects.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int iCookieIDocumentViewEvents;
        /// <summary>
        /// Number of live subscriptions sharing the IDocumentViewEvents connection. The six
        /// document events all raise and lower this one count.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int iCookieIDocumentViewEventsRefCount;
        /// <summary>
        /// Sink handed to the control's connection point for document events. It is built once in
        /// the constructor so every add accessor can pass the same instance.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal IDocumentViewEventsClass pIDocumentViewEventsClass;
        /// <summary>
        /// Cookie for the ICmnVisualUIHelperCallback connection, kept separately from the
        /// document-event cookie so the two connections come and go independently.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]        
        internal int iCookieICmnVisualUIHelperCallback;
        /// <summary>
        /// Number of live subscriptions sharing the ICmnVisualUIHelperCallback connection. The five
        /// UI-helper events raise and lower it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]        
        internal int iCookieICmnVisualUIHelperCallbackRefCount;
        /// <summary>
        /// Sink handed to the control's connection point for UI-helper callbacks. Like the document
        /// sink, it holds a back-reference to this control.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]        
        internal ICmnVisualUIHelperCallbackClass pICmnVisualUIHelperCallbackClass;
        /// <summary>
        /// Subscriber lists for the events below, read directly by the sink classes. A null field
        /// means nobody is listening, and for events that carry a Document the sink then releases
        /// that object itself.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]        
        internal SelectedDocumentChangedHandler pSelectedDocumentChangedHandler;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]        
        internal DocumentTitleChangedHandler pDocumentTitleChangedHandler;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]        
        internal CloseDocumentHandler pCloseDocumentHandler;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]        
        internal RegisterDocumentHandler pRegisterDocumentHandler;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]        
        internal UnregisterDocumentHandler pUnregisterDocumentHandler;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]        
        internal RemovePagesHandler pRemovePagesHandler;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]        
        internal SetMessageStringHandler pSetMessageStringHandler;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]        
        internal SetHelpHandler pSetHelpHandler;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]        
        internal SetToolTipHandler pSetToolTipHandler;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]        
        internal EnterModalHandler pEnterModalHandler;
        [EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]        
        internal LeaveModalHandler pLeaveModalHandler;

        /// <summary>
        /// The GUID string goes to AxHost, which uses it as the class ID when creating the ActiveX
        /// control. The constructor only prepares the two event sinks and zeroes the cookies and
        /// counts. If any step throws, the success flag stays false and Dispose(true) runs before
        /// the exception leaves, so a half-built host is torn down.
        /// </summary>
        public DocumentView(): base("FDDBA2C9-81EA-40EF-AA5D-872559A8A7F7")
        {
            bool success = false;
            try
            {
                iCookieIDocumentViewEvents = 0;
                iCookieIDocumentViewEventsRefCount = 0;
                pIDocumentViewEventsClass = new IDocumentViewEventsClass(this);
                iCookieICmnVisualUIHelperCallback = 0;
                iCookieICmnVisualUIHelperCallbackRefCount = 0;
                pICmnVisualUIHelperCallbackClass = new ICmnVisualUIHelperCallbackClass(this);
                success = true;
            }
            finally
            {
                // Runs only on the failure path; after a normal return success is true and nothing
                // is disposed.
                if (!success) Dispose(true);
            }
        }


        /// <summary>
        /// The IDispatch argument is routed through IDocumentViewConvertInParameter before it
        /// reaches the control. Remove, Select, GetTitle and SetTitle instead hand their Document
        /// straight over.
        /// </summary>
        public void Attach([In, MarshalAs(UnmanagedType.IDispatch)] object IproObject)
        {
            // GetOcx yields null until the underlying control instance exists, for example before
            // the handle is created. Casting null gives null, which the next check turns into
            // InvalidActiveXStateException. A non-null control that lacks the interface would make
            // this cast throw InvalidCastException instead.
            IDocumentView _Ocx = (IDocumentView)(this.GetOcx());
            if (_Ocx == null)
            {
                // The exception names the member and whether it was a method call, property get or
                // property set. Every wrapper below follows this same pattern.
                throw new AxHost.InvalidActiveXStateException("Attach", ActiveXInvokeKind.MethodInvoke);
            }
            _Ocx.Attach(IDocumentViewConvertInParameter.ObjectToObject(IproObject));
        }

        public void Detach()
        {
            IDocumentView _Ocx = (IDocumentView)(this.GetOcx());
            if (_Ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Detach", ActiveXInvokeKind.MethodInvoke);
            }
            _Ocx.Detach();
        }

        public void UpdateCtrl()
        {
            IDocumentView _Ocx = (IDocumentView)(this.GetOcx());
            if (_Ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("UpdateCtrl", ActiveXInvokeKind.MethodInvoke);
            }
            _Ocx.UpdateCtrl();
        }

        /// <summary>
        /// The integer-command overload goes through ICmnVisualUIHelper and fills Enabled first,
        /// then Checked. The ref arguments are forwarded as out, so whatever the caller passes in
        /// is ignored and overwritten.
        /// </summary>
        public void GetCommandState(int CommandID, ref bool Enabled, ref bool Checked)
        {
            ICmnVisualUIHelper _Ocx = (ICmnVisualUIHelper)(this.GetOcx());
            if (_Ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetCommandState", ActiveXInvokeKind.MethodInvoke);
            }
            _Ocx.GetCommandState(CommandID, out Enabled, out Checked);
        }

        /// <summary>
        /// The THUMBNAILVIEWCOMMAND overload goes through IDocumentView and takes Checked before
        /// Enabled, the reverse of the integer overload. A caller switching between the overloads
        /// must therefore swap the argument positions.
        /// </summary>
        public void GetCommandState(THUMBNAILVIEWCOMMAND Command, ref bool Checked, ref bool Enabled)
        {
            IDocumentView _Ocx = (IDocumentView)(this.GetOcx());
            if (_Ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetCommandState", ActiveXInvokeKind.MethodInvoke);
            }
            _Ocx.GetCommandState(Command, out Checked, out Enabled);
        }

        /// <summary>
        /// Runs a command by numeric ID through the UI-helper interface.
        /// </summary>
        public void ExecuteCommand(int CommandID)
        {
            ICmnVisualUIHelper _Ocx = (ICmnVisualUIHelper)(this.GetOcx());
            if (_Ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ExecuteCommand", ActiveXInvokeKind.MethodInvoke);
            }
            _Ocx.ExecuteCommand(CommandID);
        }

        /// <summary>
        /// Runs a command by THUMBNAILVIEWCOMMAND through the document view interface, a different
        /// COM interface on the same control object.
        /// </summary>
        public void ExecuteCommand(THUMBNAILVIEWCOMMAND Command)
        {
            IDocumentView _Ocx = (IDocumentView)(this.GetOcx());
            if (_Ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ExecuteCommand", ActiveXInvokeKind.MethodInvoke);
            }
            _Ocx.ExecuteCommand(Command);
        }

        /// <summary>
        /// DispId binds the property to the control's dispatch member. Hidden serialization keeps
        /// the designer from writing the value into generated code, so it takes effect only when
        /// set at run time. That matters because the getter and setter both throw while the control
        /// does not yet exist.
        /// </summary>
        [DispId(105),System.ComponentModel.Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UNITTYPE MeasurementUnits
        {
            get
            {                
                IDocumentView _Ocx = (IDocumentView)(this.GetOcx());
                if (_Ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MeasurementUnits", ActiveXInvokeKind.PropertyGet);
                }
                return _Ocx.MeasurementUnits;
            }

            set
            {                
                IDocumentView _Ocx = (IDocumentView)(this.GetOcx());
                if (_Ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MeasurementUnits", ActiveXInvokeKind.PropertySet);
                }
                _Ocx.MeasurementUnits = value;
            }
        }

        /// <summary>
        /// Browsable(false) hides this property from the property grid, unlike the neighbouring
        /// Enable options, which still appear there.
        /// </summary>
        [DispId(106), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EnableAlphaBlend
        {
            // The getter's result is marshalled as a VARIANT_BOOL to match the automation boolean
            // the control exposes.
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get
            {                
                IDocumentView _Ocx = (IDocumentView)(this.GetOcx());
                if (_Ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("EnableAlphaBlend", ActiveXInvokeKind.PropertyGet);
                }
                return _Ocx.EnableAlphaBlend;
            }

            set
            {                
                IDocumentView _Ocx = (IDocumentView)(this.GetOcx());
                if (_Ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("EnableAlphaBlend", ActiveXInvokeKind.PropertySet);
                }
                _Ocx.EnableAlphaBlend = value;
            }
        }

        [DispId(107), System.ComponentModel.Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EnableTooltips
        {
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get
            {                
                IDocumentView _Ocx = (IDocumentView)(this.GetOcx());
                if (_Ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("EnableTooltips", ActiveXInvokeKind.PropertyGet);
                }
                return _Ocx.EnableTooltips;
            }

            set
            {                
                IDocumentView _Ocx = (IDocumentView)(this.GetOcx());
                if (_Ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("EnableTooltips", ActiveXInvokeKind.PropertySet);
                }
                _Ocx.EnableTooltips = value;
            }
        }

        /// <summary>
        /// Negative dispatch IDs such as this one and -501 lie in the range OLE reserves for stock
        /// properties, rather than among the control's own numbered members.
        /// </summary>
        [DispId(-519), System.ComponentModel.Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool BorderVisible
        {
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get
            {                
                IDocumentView _Ocx = (IDocumentView)(this.GetOcx());
                if (_Ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("BorderVisible", ActiveXInvokeKind.PropertyGet);
                }
                return _Ocx.BorderVisible;
            }

            set
            {                
                IDocumentView _Ocx = (IDocumentView)(this.GetOcx());
                if (_Ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("BorderVisible", ActiveXInvokeKind.PropertySet);
                }
                _Ocx.BorderVisible = value;
            }
        }

        [DispId(-501), System.ComponentModel.Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color BackgroundColor
        {
            get
            {                
                IDocumentView _Ocx = (IDocumentView)(this.GetOcx());
                if (_Ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("BackgroundColor", ActiveXInvokeKind.PropertyGet);
                }
                // The control stores an OLE color, and the AxHost helper converts it to a
                // System.Drawing.Color. The setter applies the reverse conversion before
                // assigning.
                return GetColorFromOleColor(_Ocx.BackgroundColor);
            }

            set
            {                
                IDocumentView _Ocx = (IDocumentView)(this.GetOcx());
                if (_Ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("BackgroundColor", ActiveXInvokeKind.PropertySet);
                }
                _Ocx.BackgroundColor = GetOleColorFromColor(value);
            }
        }

        [DispId(108), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), System.ComponentModel.Bindable(true)]
        public bool EnableMulticolumn
        {
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get
            {                
                IDocumentView _Ocx = (IDocumentView)(this.GetOcx());
                if (_Ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("EnableMulticolumn", ActiveXInvokeKind.PropertyGet);
                }
                return _Ocx.EnableMulticolumn;
            }

            set
            {                
                IDocumentView _Ocx = (IDocumentView)(this.GetOcx());
                if (_Ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("EnableMulticolumn", ActiveXInvokeKind.PropertySet);
                }
                _Ocx.EnableMulticolumn = value;
            }
        }

        [DispId(109),System.ComponentModel.Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EnablePageDrag
        {
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get
            {                
                IDocumentView _Ocx = (IDocumentView)(this.GetOcx());
                if (_Ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("EnablePageDrag", ActiveXInvokeKind.PropertyGet);
                }
                return _Ocx.EnablePageDrag;
            }

            set
            {                
                IDocumentView _Ocx = (IDocumentView)(this.GetOcx());
                if (_Ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("EnablePageDrag", ActiveXInvokeKind.PropertySet);
                }
                _Ocx.EnablePageDrag = value;
            }
        }

        [DispId(110),System.ComponentModel.Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EnablePageDropFromSameDocument
        {
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get
            {                
                IDocumentView _Ocx = (IDocumentView)(this.GetOcx());
                if (_Ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("EnablePageDropFromSameDocument", ActiveXInvokeKind.PropertyGet);
                }
                return _Ocx.EnablePageDropFromSameDocument;
            }

            set
            {                
                IDocumentView _Ocx = (IDocumentView)(this.GetOcx());
                if (_Ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("EnablePageDropFromSameDocument", ActiveXInvokeKind.PropertySet);
                }
                _Ocx.EnablePageDropFromSameDocument = value;
            }
        }

        [DispId(111),System.ComponentModel.Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EnablePageDropFromOtherDocument
        {
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get
            {                
                IDocumentView _Ocx = (IDocumentView)(this.GetOcx());
                if (_Ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("EnablePageDropFromOtherDocument", ActiveXInvokeKind.PropertyGet);
                }
                return _Ocx.EnablePageDropFromOtherDocument;
            }

            set
            {                
                IDocumentView _Ocx = (IDocumentView)(this.GetOcx());
                if (_Ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("EnablePageDropFromOtherDocument", ActiveXInvokeKind.PropertySet);
                }
                _Ocx.EnablePageDropFromOtherDocument = value;
            }
        }

        /// <summary>
        /// Converted the same way as BackgroundColor, in both directions.
        /// </summary>
        [DispId(112),System.ComponentModel.Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color IconBackgroundColor
        {
            get
            {                
                IDocumentView _Ocx = (IDocumentView)(this.GetOcx());
                if (_Ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("IconBackgroundColor", ActiveXInvokeKind.PropertyGet);
                }
                return GetColorFromOleColor(_Ocx.IconBackgroundColor);
            }

            set
            {                
                IDocumentView _Ocx = (IDocumentView)(this.GetOcx());
                if (_Ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("IconBackgroundColor", ActiveXInvokeKind.PropertySet);
                }
                _Ocx.IconBackgroundColor = GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// Forwarded to the control unchanged. The wrapper adds no behaviour of its own for click
        /// handling.
        /// </summary>
        [DispId(113),System.ComponentModel.Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool OneClickActivate
        {
            [return: MarshalAs(UnmanagedType.VariantBool)]
            get
            {                
                IDocumentView _Ocx = (IDocumentView)(this.GetOcx());
                if (_Ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("OneClickActivate", ActiveXInvokeKind.PropertyGet);
                }
                return _Ocx.OneClickActivate;
            }

            set
            {                
                IDocumentView _Ocx = (IDocumentView)(this.GetOcx());
                if (_Ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("OneClickActivate", ActiveXInvokeKind.PropertySet);
                }
                _Ocx.OneClickActivate = value;
            }
        }

        /// <summary>
        /// The CloseAll flag is marshalled as a VARIANT_BOOL and passed on unchanged.
        /// </summary>
        public void DetachAll([In, MarshalAs(UnmanagedType.VariantBool)]bool CloseAll)
        {
            IDocumentView _Ocx = (IDocumentView)(this.GetOcx());
            if (_Ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("DetachAll", ActiveXInvokeKind.MethodInvoke);
            }
            _Ocx.DetachAll(CloseAll);
        }

        /// <summary>
        /// Name is sent as a BSTR. The control's return value passes through
        /// IDocumentViewConvertOutParameter before it reaches the caller.
        /// </summary>
        public object Add([In, MarshalAs(UnmanagedType.BStr)] string Name)
        {
            IDocumentView _Ocx = (IDocumentView)(this.GetOcx());
            if (_Ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Add", ActiveXInvokeKind.MethodInvoke);
            }
            return IDocumentViewConvertOutParameter.ObjectToObject(_Ocx.Add(Name));
        }

        /// <summary>
        /// Document is passed without conversion, unlike the argument Attach receives. Close is
        /// marshalled as a VARIANT_BOOL.
        /// </summary>
        public void Remove([In, MarshalAs(UnmanagedType.IDispatch)] object Document, [In, MarshalAs(UnmanagedType.VariantBool)]bool Close)
        {
            IDocumentView _Ocx = (IDocumentView)(this.GetOcx());
            if (_Ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Remove", ActiveXInvokeKind.MethodInvoke);
            }
            _Ocx.Remove(Document, Close);
        }

        public void Select([In, MarshalAs(UnmanagedType.IDispatch)] object Document)
        {
            IDocumentView _Ocx = (IDocumentView)(this.GetOcx());
            if (_Ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Select", ActiveXInvokeKind.MethodInvoke);
            }
            _Ocx.Select(Document);
        }

        /// <summary>
        /// The title string comes back from the control as is.
        /// </summary>
        public string GetTitle([In, MarshalAs(UnmanagedType.IDispatch)] object Document)
        {
            IDocumentView _Ocx = (IDocumentView)(this.GetOcx());
            if (_Ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetTitle", ActiveXInvokeKind.MethodInvoke);
            }
            return _Ocx.GetTitle(Document);
        }

        public void SetTitle([In, MarshalAs(UnmanagedType.IDispatch)] object Document, [In, MarshalAs(UnmanagedType.BStr)] string Title)
        {
            IDocumentView _Ocx = (IDocumentView)(this.GetOcx());
            if (_Ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetTitle", ActiveXInvokeKind.MethodInvoke);
            }
            _Ocx.SetTitle(Document, Title);
        }

        /// <summary>
        /// Read-only, with no setter. It is hidden from the property grid and from designer
        /// serialization because it exists only at run time.
        /// </summary>
        [DispId(232), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Count
        {
            get
            {                
                IDocumentView _Ocx = (IDocumentView)(this.GetOcx());
                if (_Ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Count", ActiveXInvokeKind.PropertyGet);
                }
                return _Ocx.Count;
            }
        }

        /// <summary>
        /// An integer read straight from the control. The wrapper does no range check and does not
        /// map it to a document object.
        /// </summary>
        [DispId(233), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Current
        {
            get
            {                
                IDocumentView _Ocx = (IDocumentView)(this.GetOcx());
                if (_Ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Current", ActiveXInvokeKind.PropertyGet);
                }
                return _Ocx.Current;
            }
        }

        /// <summary>
        /// The handle comes back exactly as the control returned it. The wrapper neither copies nor
        /// destroys it.
        /// </summary>
        public IntPtr GetMenu(int CommandID)
        {
            ICmnVisualUIHelper _Ocx = (ICmnVisualUIHelper)(this.GetOcx());
            if (_Ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetMenu", ActiveXInvokeKind.MethodInvoke);
            }
            return _Ocx.GetMenu(CommandID);
        }

        public string GetMenuString(int CommandID)
        {
            ICmnVisualUIHelper _Ocx = (ICmnVisualUIHelper)(this.GetOcx());
            if (_Ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetMenuString", ActiveXInvokeKind.MethodInvoke);
            }
            return _Ocx.GetMenuString(CommandID);
        }

        public string GetMessageString(int CommandID)
        {
            ICmnVisualUIHelper _Ocx = (ICmnVisualUIHelper)(this.GetOcx());
            if (_Ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetMessageString", ActiveXInvokeKind.MethodInvoke);
            }
            return _Ocx.GetMessageString(CommandID);
        }

        /// <summary>
        /// The language ID is forwarded without validation.
        /// </summary>
        public void SetUILang(int lID)
        {
            ICmnVisualUIHelper _Ocx = (ICmnVisualUIHelper)(this.GetOcx());
            if (_Ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetUILang", ActiveXInvokeKind.MethodInvoke);
            }
            _Ocx.SetUILang(lID);
        }

        /// <summary>
        /// Stores a help ID against a command ID on the control. SetHelpID below takes a single ID
        /// with no command.
        /// </summary>
        public void SetCommandHelpID(int CommandID, int HelpID)
        {
            ICmnVisualUIHelper _Ocx = (ICmnVisualUIHelper)(this.GetOcx());
            if (_Ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetCommandHelpID", ActiveXInvokeKind.MethodInvoke);
            }
            _Ocx.SetCommandHelpID(CommandID, HelpID);
        }

        public void SetHelpID(int HelpID)
        {
            ICmnVisualUIHelper _Ocx = (ICmnVisualUIHelper)(this.GetOcx());
            if (_Ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetHelpID", ActiveXInvokeKind.MethodInvoke);
            }
            _Ocx.SetHelpID(HelpID);
        }

        /// <summary>
        /// Subscribing combines the handler into the delegate field, then calls Advise. The first
        /// document-event subscription connects the sink, and later ones only raise the shared
        /// count. Removing a subscribed handler calls Unadvise, which disconnects only when the
        /// count drops from one.
        /// For example, adding this event and OnCloseDocument takes the count from 0 to 1 and then
        /// to 2. Removing one leaves the count at 1 and the connection intact. Removing the other
        /// disconnects the sink and zeroes the cookie.
        /// </summary>
        public event SelectedDocumentChangedHandler OnSelectedDocumentChanged
        {
            add
            {
                // The handler is stored before Advise runs. If Advise throws, the delegate remains
                // in the field but the reference count was not raised.
                pSelectedDocumentChangedHandler += value;
                Advise(typeof(IDocumentViewEvents), ref iCookieIDocumentViewEvents, ref iCookieIDocumentViewEventsRefCount, pIDocumentViewEventsClass);
            }
            remove
            {
                // Only a remove that takes a handler out calls Unadvise and lowers the shared count.
                SelectedDocumentChangedHandler selectedDocumentChangedHandler = pSelectedDocumentChangedHandler;
                pSelectedDocumentChangedHandler -= value;
                if (pSelectedDocumentChangedHandler != selectedDocumentChangedHandler) Unadvise(typeof(IDocumentViewEvents), ref iCookieIDocumentViewEvents, ref iCookieIDocumentViewEventsRefCount);
            }
        }


        /// <summary>
        /// Shares the IDocumentViewEvents cookie and count with the other five document events.
        /// Subscribing here after another document event only bumps the count.
        /// </summary>
        public event DocumentTitleChangedHandler OnDocumentTitleChanged
        {
            add
            {
                pDocumentTitleChangedHandler += value;
                Advise(typeof(IDocumentViewEvents), ref iCookieIDocumentViewEvents, ref iCookieIDocumentViewEventsRefCount, pIDocumentViewEventsClass);
            }
            remove
            {
                DocumentTitleChangedHandler documentTitleChangedHandler = pDocumentTitleChangedHandler;
                pDocumentTitleChangedHandler -= value;
                if (pDocumentTitleChangedHandler != documentTitleChangedHandler) Unadvise(typeof(IDocumentViewEvents), ref iCookieIDocumentViewEvents, ref iCookieIDocumentViewEventsRefCount);
            }
        }


        public event CloseDocumentHandler OnCloseDocument
        {
            add
            {
                pCloseDocumentHandler += value;
                Advise(typeof(IDocumentViewEvents), ref iCookieIDocumentViewEvents, ref iCookieIDocumentViewEventsRefCount, pIDocumentViewEventsClass);
            }
            remove
            {
                CloseDocumentHandler closeDocumentHandler = pCloseDocumentHandler;
                pCloseDocumentHandler -= value;
                if (pCloseDocumentHandler != closeDocumentHandler) Unadvise(typeof(IDocumentViewEvents), ref iCookieIDocumentViewEvents, ref iCookieIDocumentViewEventsRefCount);
            }
        }


        public event RegisterDocumentHandler OnRegisterDocument
        {
            add
            {
                pRegisterDocumentHandler += value;
                Advise(typeof(IDocumentViewEvents), ref iCookieIDocumentViewEvents, ref iCookieIDocumentViewEventsRefCount, pIDocumentViewEventsClass);
            }
            remove
            {
                RegisterDocumentHandler registerDocumentHandler = pRegisterDocumentHandler;
                pRegisterDocumentHandler -= value;
                if (pRegisterDocumentHandler != registerDocumentHandler) Unadvise(typeof(IDocumentViewEvents), ref iCookieIDocumentViewEvents, ref iCookieIDocumentViewEventsRefCount);
            }
        }


        public event UnregisterDocumentHandler OnUnregisterDocument
        {
            add
            {
                pUnregisterDocumentHandler += value;
                Advise(typeof(IDocumentViewEvents), ref iCookieIDocumentViewEvents, ref iCookieIDocumentViewEventsRefCount, pIDocumentViewEventsClass);
            }
            remove
            {
                UnregisterDocumentHandler unregisterDocumentHandler = pUnregisterDocumentHandler;
                pUnregisterDocumentHandler -= value;
                if (pUnregisterDocumentHandler != unregisterDocumentHandler) Unadvise(typeof(IDocumentViewEvents), ref iCookieIDocumentViewEvents, ref iCookieIDocumentViewEventsRefCount);
            }
        }


        /// <summary>
        /// The sink passes a Cancel flag through to these handlers, so a subscriber can veto the
        /// removal by setting it.
        /// </summary>
        public event RemovePagesHandler OnRemovePages
        {
            add
            {
                pRemovePagesHandler += value;
                Advise(typeof(IDocumentViewEvents), ref iCookieIDocumentViewEvents, ref iCookieIDocumentViewEventsRefCount, pIDocumentViewEventsClass);
            }
            remove
            {
                RemovePagesHandler removePagesHandler = pRemovePagesHandler;
                pRemovePagesHandler -= value;
                if (pRemovePagesHandler != removePagesHandler) Unadvise(typeof(IDocumentViewEvents), ref iCookieIDocumentViewEvents, ref iCookieIDocumentViewEventsRefCount);
            }
        }


        /// <summary>
        /// From here on the events use the ICmnVisualUIHelperCallback sink, with its own cookie and
        /// count. Subscribing to any of these five connects that sink even if the document-event
        /// sink is already connected.
        /// </summary>
        public event SetMessageStringHandler OnSetMessageString
        {
            add
            {
                pSetMessageStringHandler += value;
                Advise(typeof(ICmnVisualUIHelperCallback), ref iCookieICmnVisualUIHelperCallback, ref iCookieICmnVisualUIHelperCallbackRefCount, pICmnVisualUIHelperCallbackClass);
            }
            remove
            {
                SetMessageStringHandler setMessageStringHandler = pSetMessageStringHandler;
                pSetMessageStringHandler -= value;
                if (pSetMessageStringHandler != setMessageStringHandler) Unadvise(typeof(ICmnVisualUIHelperCallback), ref iCookieICmnVisualUIHelperCallback, ref iCookieICmnVisualUIHelperCallbackRefCount);
            }
        }


        public event SetHelpHandler OnSetHelp
        {
            add
            {
                pSetHelpHandler += value;
                Advise(typeof(ICmnVisualUIHelperCallback), ref iCookieICmnVisualUIHelperCallback, ref iCookieICmnVisualUIHelperCallbackRefCount, pICmnVisualUIHelperCallbackClass);
            }
            remove
            {
                SetHelpHandler setHelpHandler = pSetHelpHandler;
                pSetHelpHandler -= value;
                if (pSetHelpHandler != setHelpHandler) Unadvise(typeof(ICmnVisualUIHelperCallback), ref iCookieICmnVisualUIHelperCallback, ref iCookieICmnVisualUIHelperCallbackRefCount);
            }
        }


        /// <summary>
        /// Handlers receive the tooltip text by reference and can replace it before it goes back to
        /// the control.
        /// </summary>
        public event SetToolTipHandler OnSetToolTip
        {
            add
            {
                pSetToolTipHandler += value;
                Advise(typeof(ICmnVisualUIHelperCallback), ref iCookieICmnVisualUIHelperCallback, ref iCookieICmnVisualUIHelperCallbackRefCount, pICmnVisualUIHelperCallbackClass);
            }
            remove
            {
                SetToolTipHandler setToolTipHandler = pSetToolTipHandler;
                pSetToolTipHandler -= value;
                if (pSetToolTipHandler != setToolTipHandler) Unadvise(typeof(ICmnVisualUIHelperCallback), ref iCookieICmnVisualUIHelperCallback, ref iCookieICmnVisualUIHelperCallbackRefCount);
            }
        }


        /// <summary>
        /// Handlers receive a Cancel flag by reference, and the sink passes their value back to the
        /// control.
        /// </summary>
        public event EnterModalHandler OnEnterModal
        {
            add
            {
                pEnterModalHandler += value;
                Advise(typeof(ICmnVisualUIHelperCallback), ref iCookieICmnVisualUIHelperCallback, ref iCookieICmnVisualUIHelperCallbackRefCount, pICmnVisualUIHelperCallbackClass);
            }
            remove
            {
                EnterModalHandler enterModalHandler = pEnterModalHandler;
                pEnterModalHandler -= value;
                if (pEnterModalHandler != enterModalHandler) Unadvise(typeof(ICmnVisualUIHelperCallback), ref iCookieICmnVisualUIHelperCallback, ref iCookieICmnVisualUIHelperCallbackRefCount);
            }
        }


        public event LeaveModalHandler OnLeaveModal
        {
            add
            {
                pLeaveModalHandler += value;
                Advise(typeof(ICmnVisualUIHelperCallback), ref iCookieICmnVisualUIHelperCallback, ref iCookieICmnVisualUIHelperCallbackRefCount, pICmnVisualUIHelperCallbackClass);
            }
            remove
            {
                LeaveModalHandler leaveModalHandler = pLeaveModalHandler;
                pLeaveModalHandler -= value;
                if (pLeaveModalHandler != leaveModalHandler) Unadvise(typeof(ICmnVisualUIHelperCallback), ref iCookieICmnVisualUIHelperCallback, ref iCookieICmnVisualUIHelperCallbackRefCount);
            }
        }


        /// <summary>
        /// Connects pEvents to the control's connection point for the given interface, or only
        /// counts another user if it is already connected. The lock on this instance serializes
        /// every Advise and Unadvise call, across both sinks. That keeps the check of the cookie
        /// and the change to the count from interleaving between threads.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal void Advise(Type type, ref int iCookie, ref int iRefCount, object pEvents)
        {
            Monitor.Enter(this);
            try
            {
                // A zero cookie means no connection yet, so this subscription must create it.
                if (iCookie == 0)
                {
                    System.Runtime.InteropServices.ComTypes.IConnectionPointContainer cpContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.GetOcx());
                    System.Runtime.InteropServices.ComTypes.IConnectionPoint cp;
                    Guid iid = type.GUID;
                    // The interface GUID is taken from the event interface's type, so the
                    // container can find the matching connection point on the control.
                    cpContainer.FindConnectionPoint(ref iid, out cp);
                    cp.Advise(pEvents, out iCookie);
                    // Releases only the runtime wrapper for the connection point. The connection
                    // itself stays registered on the control under the cookie.
                    Marshal.ReleaseComObject(cp);
                    // The count is raised only when the control actually handed back a cookie. A
                    // zero cookie leaves both values unchanged.
                    if (iCookie != 0)
                    {
                        iRefCount++;
                    }
                }
                else
                {
                    // Already connected, so this subscription just joins the existing connection.
                    iRefCount++;
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Reverses Advise under the same lock. The connection is torn down only when this is the
        /// last subscriber. For example, with a count of 3, two calls lower it to 1, and the third
        /// disconnects, zeroes the cookie and lowers the count to 0.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal void Unadvise(Type type, ref int iCookie, ref int iRefCount)
        {
            Monitor.Enter(this);
            try
            {
                // Disconnects only when a connection exists and exactly one subscriber remains.
                if (iCookie != 0 && iRefCount == 1)
                {
                    System.Runtime.InteropServices.ComTypes.IConnectionPointContainer cpContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.GetOcx());
                    System.Runtime.InteropServices.ComTypes.IConnectionPoint cp;
                    Guid iid = type.GUID;
                    cpContainer.FindConnectionPoint(ref iid, out cp);
                    cp.Unadvise(iCookie);
                    Marshal.ReleaseComObject(cp);
                    // Resetting the cookie lets the next Advise reconnect from scratch.
                    iCookie = 0;
                }
                // Runs whenever a subscription is counted, whether or not the connection was just torn down.
                if (iRefCount > 0) iRefCount--;
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Creates the control inside the using scope of a CActivationContext object. That object
        /// is disposed as soon as base creation returns or throws.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override object CreateInstanceCore(Guid clsid)
        {
            using (CActivationContext actctx = new CActivationContext())
            {
                return base.CreateInstanceCore(clsid);
            }
        }

        /// <summary>
        /// WM_MEASUREITEM and WM_NOTIFY go straight to the default window procedure, skipping
        /// AxHost's own handling. All other messages take the normal AxHost path.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case 0x2C:    // WM_MEASUREITEM
                case 0x4E:    // WM_NOTIFY
                    DefWndProc(ref m);
                    return;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// The COM event sink registered through Advise for document events. The control calls its
        /// Fire methods, and each one forwards to the matching delegate field on pParent, the
        /// hosting control.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal class IDocumentViewEventsClass : IDocumentViewEvents
        {
            public DocumentView pParent;
            public IDocumentViewEventsClass(DocumentView pparent)
            {
                pParent = pparent;
            }

            /// <summary>
            /// When a subscriber exists, the Document goes through
            /// IDocumentViewEventsConvertOutParameter to the handler, and this method does not
            /// release it. With no subscriber, the COM wrapper is released at once instead of
            /// waiting for garbage collection. The empty catch keeps a handler's exception from
            /// flowing back to the control. It also means a throwing subscriber stops later
            /// handlers in the same multicast list from running.
            /// </summary>
            public virtual void FireSelectedDocumentChanged(int Index, [In, MarshalAs(UnmanagedType.IDispatch)] object Document)
            {
                try
                {
                    if (pParent.pSelectedDocumentChangedHandler != null)
                    {
                        pParent.pSelectedDocumentChangedHandler(Index, IDocumentViewEventsConvertOutParameter.ObjectToObject(Document));
                    }
                    else if (Document != null)
                    {
                        Marshal.ReleaseComObject(Document);
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// Same release and swallow pattern as above. The new title string is passed to the
            /// handler unchanged.
            /// </summary>
            public virtual void FireDocumentTitleChanged(int Index, [In, MarshalAs(UnmanagedType.IDispatch)] object Document, [In, MarshalAs(UnmanagedType.BStr)] string Title)
            {
                try
                {
                    if (pParent.pDocumentTitleChangedHandler != null)
                    {
                        pParent.pDocumentTitleChangedHandler(Index, IDocumentViewEventsConvertOutParameter.ObjectToObject(Document), Title);
                    }
                    else if (Document != null)
                    {
                        Marshal.ReleaseComObject(Document);
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// Same pattern: with no subscriber the Document wrapper is released, and with one it
            /// is handed over after conversion.
            /// </summary>
            public virtual void FireCloseDocument(int Index, [In, MarshalAs(UnmanagedType.IDispatch)] object Document)
            {
                try
                {
                    if (pParent.pCloseDocumentHandler != null)
                    {
                        pParent.pCloseDocumentHandler(Index, IDocumentViewEventsConvertOutParameter.ObjectToObject(Document));
                    }
                    else if (Document != null)
                    {
                        Marshal.ReleaseComObject(Document);
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// Only a string arrives here, so there is no COM object to release when nobody is
            /// subscribed.
            /// </summary>
            public virtual void FireRegisterDocument([In, MarshalAs(UnmanagedType.BStr)] string WorkingFileName)
            {
                try
                {
                    if (pParent.pRegisterDocumentHandler != null)
                    {
                        pParent.pRegisterDocumentHandler(WorkingFileName);
                    }
                }
                catch
                {
                }
            }

            public virtual void FireUnregisterDocument([In, MarshalAs(UnmanagedType.BStr)] string WorkingFileName)
            {
                try
                {
                    if (pParent.pUnregisterDocumentHandler != null)
                    {
                        pParent.pUnregisterDocumentHandler(WorkingFileName);
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// Cancel is passed by reference through to the handler, so whatever the handler leaves
            /// in it goes back to the control. That includes a value it set before throwing, since
            /// the exception is swallowed. When nobody is subscribed, Cancel is left as the control
            /// sent it.
            /// </summary>
            public virtual void FireRemovePages([In, MarshalAs(UnmanagedType.IDispatch)] object Document, ref bool Cancel)
            {
                try
                {
                    if (pParent.pRemovePagesHandler != null)
                    {
                        pParent.pRemovePagesHandler(IDocumentViewEventsConvertOutParameter.ObjectToObject(Document), ref Cancel);
                    }
                    else if (Document != null)
                    {
                        Marshal.ReleaseComObject(Document);
                    }
                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// The sink for the UI-helper callbacks, registered through the second cookie. None of its
        /// events carry a COM object, so these Fire methods only forward and swallow exceptions.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal class ICmnVisualUIHelperCallbackClass : ICmnVisualUIHelperCallback
        {
            public DocumentView pParent;
            public ICmnVisualUIHelperCallbackClass(DocumentView pparent)
            {
                pParent = pparent;
            }

            public virtual void FireSetMessageString([In, MarshalAs(UnmanagedType.BStr)] string MessageString)
            {
                try
                {
                    if (pParent.pSetMessageStringHandler != null)
                    {
                        pParent.pSetMessageStringHandler(MessageString);
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// Passes the help ID to subscribers unchanged. Without a subscriber the call does
            /// nothing.
            /// </summary>
            public virtual void FireSetHelp(int ID)
            {
                try
                {
                    if (pParent.pSetHelpHandler != null)
                    {
                        pParent.pSetHelpHandler(ID);
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// The tooltip string is In/Out. A handler can replace it, and with no handler the
            /// control gets back the text it sent.
            /// </summary>
            public virtual void FireSetToolTip(int ID, ref string ToolTip)
            {
                try
                {
                    if (pParent.pSetToolTipHandler != null)
                    {
                        pParent.pSetToolTipHandler(ID, ref ToolTip);
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// A subscriber can set Cancel to refuse the modal state. With no subscriber it returns
            /// as the control passed it.
            /// </summary>
            public virtual void FireEnterModal(ref bool Cancel)
            {
                try
                {
                    if (pParent.pEnterModalHandler != null)
                    {
                        pParent.pEnterModalHandler(ref Cancel);
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// Carries no arguments. It just notifies subscribers, and any exception they throw is
            /// swallowed.
            /// </summary>
            public virtual void FireLeaveModal()
            {
                try
                {
                    if (pParent.pLeaveModalHandler != null)
                    {
                        pParent.pLeaveModalHandler();
                    }
                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// The delegate signatures carry the same marshalling attributes as the COM event methods,
        /// so the sinks can pass their arguments straight through.
        /// </summary>
        public delegate void SelectedDocumentChangedHandler([In, MarshalAs(UnmanagedType.I4)] int Index, [In, MarshalAs(UnmanagedType.IDispatch)] object Document);
        public delegate void DocumentTitleChangedHandler([In, MarshalAs(UnmanagedType.I4)] int Index, [In, MarshalAs(UnmanagedType.IDispatch)] object Document, [In, MarshalAs(UnmanagedType.BStr)] string Title);
        public delegate void CloseDocumentHandler([In, MarshalAs(UnmanagedType.I4)] int Index, [In, MarshalAs(UnmanagedType.IDispatch)] object Document);
        public delegate void RegisterDocumentHandler([In, MarshalAs(UnmanagedType.BStr)] string WorkingFileName);
        public delegate void UnregisterDocumentHandler([In, MarshalAs(UnmanagedType.BStr)] string WorkingFileName);
        /// <summary>
        /// Cancel is a VARIANT_BOOL by reference, so a handler's change reaches the control.
        /// </summary>
        public delegate void RemovePagesHandler([In, MarshalAs(UnmanagedType.IDispatch)] object Document, [MarshalAs(UnmanagedType.VariantBool)] ref bool Cancel);
        public delegate void SetMessageStringHandler([In, MarshalAs(UnmanagedType.BStr)] string MessageString);
        public delegate void SetHelpHandler([In, MarshalAs(UnmanagedType.I4)] int ID);
        /// <summary>
        /// In and Out on a BSTR reference let the tooltip text travel into the handler and back out
        /// again.
        /// </summary>
        public delegate void SetToolTipHandler([In, MarshalAs(UnmanagedType.I4)] int ID, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string ToolTip);
        public delegate void EnterModalHandler([MarshalAs(UnmanagedType.VariantBool)] ref bool Cancel);
        public delegate void LeaveModalHandler();
    }
}
