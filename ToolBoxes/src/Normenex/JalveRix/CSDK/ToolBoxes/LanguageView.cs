/*
 * Wraps an ActiveX language picker in an AxHost so .NET code can drive it. Each public property
 * and method gets the live control through GetOcx, casts it to ILanguageView or ICmnVisualUIHelper
 * and forwards the call. Events run the other way: the control calls one of two sink objects built
 * in the constructor, and each sink invokes the matching delegate field on this wrapper.
 * Subscribing or unsubscribing a .NET event also calls Advise or Unadvise. These keep one cookie
 * and one count per connection point, so the sink connects once and disconnects when its last
 * subscriber leaves.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
using System.Windows.Forms;

namespace Normenex.JalveRix.CSDK.ToolBoxes
{
	using Normenex.JalveRix.CSDK.ComponentFramework;
	using Normenex.JalveRix.CSDK.Common;

    /// <summary>
    /// These attributes make the control visible in the designer toolbox and at design time. Every
    /// member below needs the ActiveX instance to exist before it can do any work.
    /// </summary>
    [ToolboxItem(true), DesignTimeVisibleAttribute(true)]
    public class LanguageView : AxHost
    {
#region Public method and properties for IL
        #region ILanguageView methods.
        /// <summary>
        /// Gets or sets whether the border of the control is visible.
        /// </summary>
        [DispId(-519)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Bindable(BindableSupport.Yes)]
        public bool BorderVisible
        {
            // U1 marks the boolean as a one-byte value, as on every other boolean accessor and
            // delegate parameter in this class.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // GetOcx gives null until the ActiveX instance has been created. Every member here
                // checks for that and throws InvalidActiveXStateException, naming itself and the
                // kind of access (get, set or method call).
                var ocx = (ILanguageView)GetOcx();
                if (null == ocx)
                    throw new AxHost.InvalidActiveXStateException("BorderVisible", AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.BorderVisible;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var ocx = (ILanguageView)GetOcx();
                if (null == ocx)
                    throw new AxHost.InvalidActiveXStateException("BorderVisible", AxHost.ActiveXInvokeKind.PropertySet);
                ocx.BorderVisible = value;
            }
        }
        /// <summary>
        /// Called by the language View interface when AttachObject is called in the LanguageView object. It cancels any previous connections to the LanguageView and makes a new one.
        ///</summary>
        /// <param name="RecognitionLanguages">The address of the recognition object.</param>
        public void Attach(object RecognitionLanguages)
        {
            var ocx = (ILanguageView)GetOcx();
            if (null == ocx)
                throw new AxHost.InvalidActiveXStateException("Attach", AxHost.ActiveXInvokeKind.MethodInvoke);
            // The argument goes through ILanguageViewConvertInParameter.ObjectToObject before the
            // control receives it.
            ocx.Attach(ILanguageViewConvertInParameter.ObjectToObject(RecognitionLanguages));
        }
        /// <summary>
        /// Called by the Component framework interface when DetachObject is called in the LanguageView component object. It cancels any previous connections to the LanguageView.
        /// </summary>
        public void Detach()
        {
            var ocx = (ILanguageView)GetOcx();
            if (null == ocx)
                throw new AxHost.InvalidActiveXStateException("Detach", AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.Detach();
        }
        /// <summary>
        /// Obtains the enabled and checked state of a command.
        /// </summary>
        /// <param name="CommandID">The unique identifier associated with a command in a control.</param>
        /// <param name="Enabled">True(Enabled) |False(Disabled)</param>
        /// <param name="Checked">True(Checked)|False(Not Checked)</param>
        public void GetCommandState(int CommandID, ref bool Enabled, ref bool Checked)
        {
            // This overload takes the command as a raw integer and goes through the control's
            // ICmnVisualUIHelper interface. The LANGUAGEVIEWCOMMAND overload goes through
            // ILanguageView on the same object.
            var ocx = (ICmnVisualUIHelper)GetOcx();
            if (null == ocx) throw new AxHost.InvalidActiveXStateException("GetCommandState", AxHost.ActiveXInvokeKind.MethodInvoke);
            // The ref parameters are handed on as out, so any values the caller put in are
            // overwritten by what the control returns.
            ocx.GetCommandState(CommandID, out Enabled, out Checked);
        }
        /// <summary>
        /// Obtains the enabled and checked state of a command.
        /// </summary>
        /// <param name="Command">The LANGUAGEVIEWCOMMAND whose state to retrieve</param>
        /// <param name="Enabled">True(Enabled) |False(Disabled)</param>
        /// <param name="Checked">True(Checked)|False(Not Checked)</param>
        public void GetCommandState(LANGUAGEVIEWCOMMAND Command, ref bool Checked, ref bool Enabled)
        {
            // Unlike the integer overload, the arguments here come in the order Checked, then
            // Enabled, so positional calls must follow that order.
            var ocx = (ILanguageView)GetOcx();
            if (null == ocx)
                throw new AxHost.InvalidActiveXStateException("GetCommandState", AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.GetCommandState(Command, out Checked, out Enabled);
        }

        /// <summary>
        /// Executes the command with the specified identifier.
        /// </summary>
        /// <param name="CommandID">The unique identifier associated with a command in a control.</param>
        public void ExecuteCommand(int CommandID)
        {
            var ocx = (ICmnVisualUIHelper)GetOcx();
            if (null == ocx)
                throw new AxHost.InvalidActiveXStateException("ExecuteCommand", AxHost.ActiveXInvokeKind.MethodInvoke);
            // The integer goes through unchanged; this side does no range or validity check.
            ocx.ExecuteCommand(CommandID);
        }
        /// <summary>
        /// Executes the specified command.
        /// </summary>
        /// <param name="Command">The LANGUAGEVIEWCOMMAND to execute</param>
        public void ExecuteCommand(LANGUAGEVIEWCOMMAND Command)
        {
            var ocx = (ILanguageView)GetOcx();
            if (null == ocx)
                throw new AxHost.InvalidActiveXStateException("ExecuteCommand", AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.ExecuteCommand(Command);
        }

        /// <summary>
        /// Gets or sets whether recently used languages are shown.
        /// </summary>
        [Bindable(BindableSupport.Yes)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(23)]
        public bool ShowRecents
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The value exists only in the control. Because the designer serialization is
                // hidden, the value is not written into generated code. It must therefore be set
                // at run time, after the control exists, or the setter throws.
                var ocx = (ILanguageView)GetOcx();
                if (null == ocx)
                    throw new AxHost.InvalidActiveXStateException("ShowRecents", AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.ShowRecents;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var ocx = (ILanguageView)GetOcx();
                if (null == ocx)
                    throw new AxHost.InvalidActiveXStateException("ShowRecents", AxHost.ActiveXInvokeKind.PropertySet);
                ocx.ShowRecents = value;
            }
        }

        /// <summary>
        /// Gets or sets whether recently used languages are highlighted.
        /// </summary>
        [DispId(24)]
        [Bindable(BindableSupport.Yes)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HighlightRecents
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var ocx = (ILanguageView)GetOcx();
                if (null == ocx)
                    throw new AxHost.InvalidActiveXStateException("HighlightRecents", AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.HighlightRecents;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                var ocx = (ILanguageView)GetOcx();
                if (null == ocx)
                    throw new AxHost.InvalidActiveXStateException("HighlightRecents", AxHost.ActiveXInvokeKind.PropertySet);
                ocx.HighlightRecents = value;
            }
        }

        /// <summary>
        /// Gets the name and image of the specified language.
        /// </summary>
        /// <param name="Language">The language identifier.</param>
        /// <param name="LanguageName">Receives the name of the language.</param>
        /// <param name="LanguageImage">Receives the image of the language.</param>
        public void GetLanguageInformation(int Language, ref string LanguageName, ref IStream LanguageImage)
        {
            var ocx = (ILanguageView)GetOcx();
            if (null == ocx)
                throw new AxHost.InvalidActiveXStateException("GetLanguageInformation", AxHost.ActiveXInvokeKind.MethodInvoke);
            // Both outputs come straight from the control. LanguageImage arrives as a COM IStream
            // that the caller reads itself.
            ocx.GetLanguageInformation(Language, out LanguageName, out LanguageImage);
        }
        #endregion

        #region ICmnVisualUIHelper Methods
        /// <summary>
        /// Gets the handle of the menu item with the specified command ID.
        /// </summary>
        /// <param name="CommandID">The unique identifier associated with a command in a control. </param>
        /// <returns>The handle of the menu item with the specifed command ID. If the unique ID is not known, the method returns 0. </returns>
        public IntPtr GetMenu(int CommandID)
        {
            var ocx = (ICmnVisualUIHelper)GetOcx();
            if (null == ocx)
                throw new AxHost.InvalidActiveXStateException("GetMenu", AxHost.ActiveXInvokeKind.MethodInvoke);
            // The handle is passed back unchanged; compare it with IntPtr.Zero to spot an unknown
            // command ID.
            return ocx.GetMenu(CommandID);
        }
        /// <summary>
        /// Gets the text of the menu item with the specified command ID.
        /// </summary>
        /// <param name="CommandID">The unique identifier associated with a command in a control.</param>
        /// <returns>The text of the menu item. If the unique ID is not known, the method returns empty value. </returns>
        public String GetMenuString(int CommandID)
        {
            var ocx = (ICmnVisualUIHelper)GetOcx();
            if (null == ocx)
                throw new AxHost.InvalidActiveXStateException("GetMenuString", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.GetMenuString(CommandID);
        }
        /// <summary>
        /// Gets the message associated with the specified command ID.
        /// </summary>
        /// <param name="CommandID">The unique identifier associated with a command in a control.</param>
        /// <returns>A message associated with the command.</returns>
        public String GetMessageString(int CommandID)
        {
            var ocx = (ICmnVisualUIHelper)GetOcx();
            if (null == ocx)
                throw new AxHost.InvalidActiveXStateException("GetMessageString", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.GetMessageString(CommandID);
        }
        /// <summary>
        /// Sets the active locale and associated language so a component can associate the component's control user interface with a new locale. 
        /// </summary>
        /// <param name="lID">The new locale identifier.</param>
        public void SetUILang(int lID)
        {
            var ocx = (ICmnVisualUIHelper)GetOcx();
            if (null == ocx)
                throw new AxHost.InvalidActiveXStateException("SetUILang", AxHost.ActiveXInvokeKind.MethodInvoke);
            // The locale ID is forwarded as it is; any refresh of the control's menu and message
            // texts happens inside the control.
            ocx.SetUILang(lID);
        }

        /// <summary>
        /// Sets the commandID to return a valid HelpID for the component environment.
        /// </summary>
        /// <param name="CommandID">The unique identifier associated with a command in a control.</param>
		/// <param name="HelpID">The help context identifier.</param>
        public void SetCommandHelpID(int CommandID, int HelpID)
        {
            var ocx = (ICmnVisualUIHelper)GetOcx();
            if (null == ocx)
                throw new AxHost.InvalidActiveXStateException("SetCommandHelpID", AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.SetCommandHelpID(CommandID, HelpID);
        }

        /// <summary>
        /// Sets the help context identifier for the component.
        /// </summary>
        /// <param name="HelpID">The help context identifier.</param>
        public void SetHelpID(int HelpID)
        {
            var ocx = (ICmnVisualUIHelper)GetOcx();
            if (null == ocx)
                throw new AxHost.InvalidActiveXStateException("SetHelpID", AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.SetHelpID(HelpID);
        }
        #endregion
#endregion

        /// <summary>
        /// Adding a handler combines it into the delegate field and calls Advise. Advise connects
        /// the UI helper sink on first use and otherwise only raises the shared count. Removing a
        /// handler calls Unadvise, which disconnects once the count reaches one. All five UI helper
        /// events share one cookie and count, and the three language events share another.
        /// </summary>
        public event EnterModalHandler OnEnterModal
        {
            add { this.pEnterModalHandler += value; Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass); }
            remove { EnterModalHandler enterModalHandler = this.pEnterModalHandler; this.pEnterModalHandler -= value; if (this.pEnterModalHandler != enterModalHandler) Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount); }
        }
        public event LeaveModalHandler OnLeaveModal
        {
            add { this.pLeaveModalHandler += value; Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass); }
            remove { LeaveModalHandler leaveModalHandler = this.pLeaveModalHandler; this.pLeaveModalHandler -= value; if (this.pLeaveModalHandler != leaveModalHandler) Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount); }
        }

        /// <summary>
        /// Example: with the count at 0, adding an OnLanguageChanged handler connects the language
        /// sink and sets the count to 1. Adding an OnAddLanguage handler then only raises it to 2.
        /// Removing one drops it to 1 without disconnecting. Removing the other finds the count at
        /// 1, disconnects and resets the cookie to 0.
        /// </summary>
        public event AddLanguageHandler OnAddLanguage
        {
            add { this.pAddLanguageHandler += value; Advise(typeof(ILanguageViewEvents), ref this.iCookieILanguageViewEvents, ref this.iCookieILanguageViewEventsRefCount, this.pILanguageViewEventsClass); }
            remove { AddLanguageHandler addLanguageHandler = this.pAddLanguageHandler; this.pAddLanguageHandler -= value; if (this.pAddLanguageHandler != addLanguageHandler) Unadvise(typeof(ILanguageViewEvents), ref this.iCookieILanguageViewEvents, ref this.iCookieILanguageViewEventsRefCount); }
        }
        public event LanguageChangedHandler OnLanguageChanged
        {
            add { this.pLanguageChangedHandler += value; Advise(typeof(ILanguageViewEvents), ref this.iCookieILanguageViewEvents, ref this.iCookieILanguageViewEventsRefCount, this.pILanguageViewEventsClass); }
            remove { LanguageChangedHandler languageChangedHandler = this.pLanguageChangedHandler; this.pLanguageChangedHandler -= value; if (this.pLanguageChangedHandler != languageChangedHandler) Unadvise(typeof(ILanguageViewEvents), ref this.iCookieILanguageViewEvents, ref this.iCookieILanguageViewEventsRefCount); }
        }
        public event LanguageChangingHandler OnLanguageChanging
        {
            add { this.pLanguageChangingHandler += value; Advise(typeof(ILanguageViewEvents), ref this.iCookieILanguageViewEvents, ref this.iCookieILanguageViewEventsRefCount, this.pILanguageViewEventsClass); }
            remove { LanguageChangingHandler languageChangingHandler = this.pLanguageChangingHandler; this.pLanguageChangingHandler -= value; if (this.pLanguageChangingHandler != languageChangingHandler) Unadvise(typeof(ILanguageViewEvents), ref this.iCookieILanguageViewEvents, ref this.iCookieILanguageViewEventsRefCount); }
        }
        /// <summary>
        /// The count goes up on every add, even for a null or repeated handler, and down on every
        /// remove that takes a handler out. Adds and removes must therefore be paired to keep the
        /// count in step with the real connection.
        /// </summary>
        public event SetMessageStringHandler OnSetMessageString
        {
            add { this.pSetMessageStringHandler += value; Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass); }
            remove { SetMessageStringHandler setMessageStringHandler = this.pSetMessageStringHandler; this.pSetMessageStringHandler -= value; if (this.pSetMessageStringHandler != setMessageStringHandler) Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount); }
        }
        public event SetHelpHandler OnSetHelp
        {
            add { this.pSetHelpHandler += value; Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass); }
            remove { SetHelpHandler setHelpHandler = this.pSetHelpHandler; this.pSetHelpHandler -= value; if (this.pSetHelpHandler != setHelpHandler) Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount); }
        }
        public event SetToolTipHandler OnSetToolTip
        {
            add { this.pSetToolTipHandler += value; Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass); }
            remove { SetToolTipHandler setToolTipHandler = this.pSetToolTipHandler; this.pSetToolTipHandler -= value; if (this.pSetToolTipHandler != setToolTipHandler) Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount); }
        }
		
        /// <summary>
        /// AxHost uses the string passed to the base constructor as the class identifier when it
        /// creates the ActiveX object.
        /// </summary>
        public LanguageView() : base("B0C3B886-F3E3-4417-BF94-DFF3A0BDFE72")
        {
            bool createdOk = false;
            try
            {
                // A cookie of 0 means the connection point is not connected. Advise and Unadvise
                // both test for it.
                this.iCookieILanguageViewEvents = 0;
                this.iCookieILanguageViewEventsRefCount = 0;
                // Both sinks are built here, before any event can be subscribed, because every
                // event add accessor passes one of them to Advise.
                this.pILanguageViewEventsClass = new ILanguageViewEventsClass(this);
                this.iCookieICmnVisualUIHelperCallback = 0;
                this.iCookieICmnVisualUIHelperCallbackRefCount = 0;
                this.pICmnVisualUIHelperCallbackClass = new ICmnVisualUIHelperCallbackClass(this);
                createdOk = true;
            }
            finally
            {
                // If a sink constructor throws, createdOk stays false, so Dispose(true) runs
                // before the exception leaves the constructor.
                if (!createdOk) this.Dispose(true); // Release unmanaged resources.
            }
        }
        /// <summary>
        /// Cookie the control's language-event connection point returned from Advise; 0 while no
        /// sink is connected.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int iCookieILanguageViewEvents;
        /// <summary>
        /// Number of subscriptions counted across OnAddLanguage, OnLanguageChanged and
        /// OnLanguageChanging.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int iCookieILanguageViewEventsRefCount;
        /// <summary>
        /// Sink object handed to the language-event connection point; it lives as long as this
        /// control.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal ILanguageViewEventsClass pILanguageViewEventsClass;
        /// <summary>
        /// Cookie for the UI helper callback connection point, with the same 0-means-disconnected
        /// rule.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int iCookieICmnVisualUIHelperCallback;
        /// <summary>
        /// Number of subscriptions counted across the five UI helper events: enter and leave modal,
        /// message string, help and tooltip.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal int iCookieICmnVisualUIHelperCallbackRefCount;
        /// <summary>
        /// Sink object handed to the UI helper callback connection point.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal ICmnVisualUIHelperCallbackClass pICmnVisualUIHelperCallbackClass;

        /// <summary>
        /// The control calls this sink through its ILanguageViewEvents connection point. Each
        /// method forwards the call to the matching delegate field on pParent and does nothing when
        /// no handler is subscribed.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal class ILanguageViewEventsClass : ILanguageViewEvents
        {
            public LanguageView pParent;

            public ILanguageViewEventsClass(LanguageView pparent)
            {
                pParent = pparent;
            }

            /// <summary>
            /// Cancel is passed by reference, so a value a handler sets goes back to the control.
            /// With several handlers the same reference is shared, so each handler sees what the
            /// one before it left.
            /// </summary>
            public virtual void FireAddLanguage(int Language,
                                               ref bool Cancel)
            {
                // Any exception a handler throws is caught and dropped, so it never reaches the
                // control that raised the event; every Fire method below does the same.
                try
                {
                    if (pParent.pAddLanguageHandler != null)
                    {
                        pParent.pAddLanguageHandler((Int32)(Language), ref Cancel);
                    }
                }
                catch
                {
                }
            }
            /// <summary>
            /// Passes the language ID and its enabled flag; nothing goes back to the control.
            /// </summary>
            public virtual void FireLanguageChanged(int Language,
                                                    [MarshalAs(UnmanagedType.U1)] bool Enabled)
            {
                try
                {
                    if (pParent.pLanguageChangedHandler != null)
                    {
                        pParent.pLanguageChangedHandler((Int32)(Language),
                                                        Enabled);
                    }
                }
                catch
                {
                }
            }
            /// <summary>
            /// Cancel goes back to the control by reference, the same way as in FireAddLanguage.
            /// </summary>
            public virtual void FireLanguageChanging(int Language,
                                                     [MarshalAs(UnmanagedType.U1)] bool Enabled,
                                                     ref bool Cancel)
            {
                try
                {
                    if (pParent.pLanguageChangingHandler != null)
                    {
                        pParent.pLanguageChangingHandler((Int32)(Language),
                                                         Enabled,
                                                         ref Cancel);
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// The control calls this sink through its ICmnVisualUIHelperCallback connection point,
        /// forwarding to the five UI helper delegate fields on pParent in the same way.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal class ICmnVisualUIHelperCallbackClass : ICmnVisualUIHelperCallback
        {
            public LanguageView pParent;

            public ICmnVisualUIHelperCallbackClass(LanguageView pparent)
            {
                pParent = pparent;
            }

            /// <summary>
            /// The string reaches the handler unchanged, and nothing goes back to the control.
            /// </summary>
            public virtual void FireSetMessageString(string MessageString)
            {
                try
                {
                    if (pParent.pSetMessageStringHandler != null)
                    {
                        pParent.pSetMessageStringHandler(MessageString);
                    }
                }
                catch { }
            }
            public virtual void FireSetHelp(int ID)
            {
                try
                {
                    if (pParent.pSetHelpHandler != null)
                    {
                        pParent.pSetHelpHandler((Int32)(ID));
                    }
                }
                catch { }
            }
            /// <summary>
            /// ToolTip is passed by reference, so any text a handler assigns is what the control
            /// gets back. With no handler, the text is returned unchanged.
            /// </summary>
            public virtual void FireSetToolTip(int ID,
                                              ref string ToolTip)
            {
                try
                {
                    if (pParent.pSetToolTipHandler != null)
                    {
                        pParent.pSetToolTipHandler((Int32)(ID), ref ToolTip);
                    }
                }
                catch { }
            }
            /// <summary>
            /// Cancel flows back to the control by reference, so a handler can change the value the
            /// control sees.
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
                catch { }
            }
            /// <summary>
            /// Has no arguments and returns nothing; it only notifies the subscribed handlers.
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
                catch { }
            }
        }
        /// <summary>
        /// Each public delegate type below pairs with an internal field that holds the combined
        /// handlers of one event. The event accessors write these fields, and the sink classes read
        /// them.
        /// </summary>
        public delegate void AddLanguageHandler(int Language, ref bool Cancel);
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal AddLanguageHandler pAddLanguageHandler;
        public delegate void LanguageChangedHandler(int Language, [MarshalAs(UnmanagedType.U1)] bool Enabled);
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal LanguageChangedHandler pLanguageChangedHandler;
        public delegate void LanguageChangingHandler(int Language, [MarshalAs(UnmanagedType.U1)] bool Enabled, ref bool Cancel);
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal LanguageChangingHandler pLanguageChangingHandler;
        public delegate void SetMessageStringHandler(string MessageString);
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal SetMessageStringHandler pSetMessageStringHandler;
        public delegate void SetHelpHandler(int ID);
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal SetHelpHandler pSetHelpHandler;
        public delegate void SetToolTipHandler(int ID,
                                              ref string ToolTip);
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal SetToolTipHandler pSetToolTipHandler;
        public delegate void EnterModalHandler(ref bool Cancel);
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal EnterModalHandler pEnterModalHandler;
        public delegate void LeaveModalHandler();
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal LeaveModalHandler pLeaveModalHandler;

        /// <summary>
        /// Called from every event add accessor. When the cookie is 0, it finds the connection
        /// point whose ID is the GUID of the given interface type, advises pEvents there and stores
        /// the returned cookie. When a cookie is already held, it only raises the count.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal void Advise(Type type, ref int iCookie, ref int iRefCount, object pEvents)
        {
            // Locking on this instance makes Advise and Unadvise run one at a time, so the cookie
            // test and the count update happen together.
            Monitor.Enter(this);
            try
            {
                if (iCookie == 0)
                {
                    // The ActiveX instance must exist when an event is subscribed, because its
                    // connection point container is used directly.
                    IConnectionPointContainer icpc = (IConnectionPointContainer)GetOcx();
                    IConnectionPoint icp;
                    Guid guid = type.GUID;
                    icpc.FindConnectionPoint(ref guid, out icp);
                    icp.Advise(pEvents, out iCookie);
                    // The connection point object is released at once; Unadvise looks it up again
                    // by GUID and needs only the stored cookie.
                    Marshal.ReleaseComObject(icp);
                    // If the control hands back a cookie of 0, the count stays as it was and the
                    // next add tries to connect again.
                    if (iCookie != 0) iRefCount++;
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
        /// Disconnects only when a cookie is held and this is the last counted subscriber, finding
        /// the connection point again by the type's GUID. The count is decremented while it is above 0.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal void Unadvise(Type type, ref int iCookie, ref int iRefCount)
        {
            Monitor.Enter(this);
            try
            {
                if (iCookie != 0 && iRefCount == 1)
                {
                    IConnectionPointContainer icpc = (IConnectionPointContainer)GetOcx();
                    IConnectionPoint icp;
                    Guid guid = type.GUID;
                    icpc.FindConnectionPoint(ref guid, out icp);
                    icp.Unadvise(iCookie);
                    Marshal.ReleaseComObject(icp);
                    // Resetting the cookie to 0 lets the next Advise connect again.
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
        /// The base class creates the ActiveX object inside the using scope of a
        /// CActivationContext, which is disposed as soon as that object is returned.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override object CreateInstanceCore(Guid clsid)
        {
            using (new CActivationContext())
            {
                return base.CreateInstanceCore(clsid);
            }
        }

        /// <summary>
        /// The two messages matched below go straight to DefWndProc and stop there, so AxHost's own
        /// handling of them is skipped. Every other message takes the normal AxHost path.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void WndProc(ref Message m) {
            switch(m.Msg) {
                case 0x002c:	// WM_MEASUREITEM
                case 0x004e:	// WM_NOTIFY
                    DefWndProc(ref m);
                    return;
            }
            base.WndProc(ref m);
        }

    }
}
