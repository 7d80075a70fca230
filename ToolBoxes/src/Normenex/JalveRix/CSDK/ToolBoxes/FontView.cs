/*
 * Wraps a native ActiveX font-list control for Windows Forms. Each property and method fetches the
 * live control through GetOcx, casts it to the needed interface, throws
 * InvalidActiveXStateException when it is absent, and otherwise forwards the call. Native
 * callbacks arrive at two nested sink objects, which invoke the delegate fields that the public
 * events maintain. Subscribing to any event connects the matching sink once through Advise and
 * counts further subscriptions. Unadvise disconnects the sink when the last counted subscription
 * goes away.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
using System.Windows.Forms;

namespace Normenex.JalveRix.CSDK.ToolBoxes
{
	[ToolboxItem(true)]
	[DesignTimeVisible(true)]
	public class FontView : AxHost
	{
		/// <summary>
		/// Cancel is passed by reference, so whatever the handler assigns is visible to
		/// FireAddFont's caller after the call returns.
		/// </summary>
		public delegate void AddFontHandler(string FontName, ref bool Cancel);

		public delegate void EnterModalHandler(ref bool Cancel);

		/// <summary>
		/// U1 marshals Enabled as a single byte.
		/// </summary>
		public delegate void FontChangedHandler(string FontName, [MarshalAs(UnmanagedType.U1)] bool Enabled);

		public delegate void FontChangingHandler(string FontName, [MarshalAs(UnmanagedType.U1)] bool Enabled, ref bool Cancel);

		public delegate void LeaveModalHandler();

		public delegate void SetHelpHandler(int ID);

		public delegate void SetMessageStringHandler(string MessageString);

		public delegate void SetToolTipHandler(int ID, ref string ToolTip);

		/// <summary>
		/// Cookie returned by the IFontViewEvents connection point; zero means the sink is not
		/// connected, which is the test Advise and Unadvise use.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		internal int iCookieIFontViewEvents;

		/// <summary>
		/// Counts subscriptions to OnAddFont, OnFontChanged and OnFontChanging together, because
		/// all three share this one connection.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		internal int iCookieIFontViewEventsRefCount;

		/// <summary>
		/// Sink created once in the constructor and handed to every Advise call for
		/// IFontViewEvents.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal IFontViewEventsClass pIFontViewEventsClass;

		/// <summary>
		/// Cookie for the ICmnVisualUIHelperCallback connection, shared by the five UI-helper
		/// events; zero means not connected.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		internal int iCookieICmnVisualUIHelperCallback;

		/// <summary>
		/// Subscription count summed over OnSetMessageString, OnSetHelp, OnSetToolTip, OnEnterModal
		/// and OnLeaveModal.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal int iCookieICmnVisualUIHelperCallbackRefCount;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal ICmnVisualUIHelperCallbackClass pICmnVisualUIHelperCallbackClass;

		/// <summary>
		/// Multicast delegate built by the event accessors; it is null when nothing is subscribed,
		/// and the sinks check for that before invoking.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		internal AddFontHandler pAddFontHandler;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal FontChangedHandler pFontChangedHandler;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal FontChangingHandler pFontChangingHandler;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		internal SetMessageStringHandler pSetMessageStringHandler;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		internal SetHelpHandler pSetHelpHandler;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal SetToolTipHandler pSetToolTipHandler;

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal EnterModalHandler pEnterModalHandler;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		internal LeaveModalHandler pLeaveModalHandler;

		/// <summary>
		/// Receives IFontViewEvents callbacks from the native control and relays each one to the
		/// matching delegate on the owning FontView.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		internal class IFontViewEventsClass : IFontViewEvents
		{
			public FontView pParent;

			public IFontViewEventsClass(FontView pparent)
			{
				pParent = pparent;
			}

			/// <summary>
			/// When no handler is subscribed, Cancel keeps the value the caller passed in.
			/// </summary>
			public virtual void FireAddFont(string FontName, ref bool Cancel)
			{
				try
				{
					if (pParent.pAddFontHandler != null)
					{
						pParent.pAddFontHandler(FontName, ref Cancel);
					}
				}
				catch
				{
				}
			}

			public virtual void FireFontChanged(string FontName, [MarshalAs(UnmanagedType.U1)] bool Enabled)
			{
				try
				{
					if (pParent.pFontChangedHandler != null)
					{
						pParent.pFontChangedHandler(FontName, Enabled);
					}
				}
				catch
				{
				}
			}

			/// <summary>
			/// Raised before a font's state changes; setting Cancel to true lets a handler report a
			/// veto back through the ref parameter.
			/// </summary>
			public virtual void FireFontChanging(string FontName, [MarshalAs(UnmanagedType.U1)] bool Enabled, ref bool Cancel)
			{
				try
				{
					if (pParent.pFontChangingHandler != null)
					{
						pParent.pFontChangingHandler(FontName, Enabled, ref Cancel);
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Relays status text, help, tooltip and modal-state callbacks to the delegate fields of
		/// the owning FontView.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		internal class ICmnVisualUIHelperCallbackClass : ICmnVisualUIHelperCallback
		{
			public FontView pParent;

			public ICmnVisualUIHelperCallbackClass(FontView pparent)
			{
				pParent = pparent;
			}

			public virtual void FireSetMessageString(string MessageString)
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
			/// A handler may assign a new string to ToolTip, and that string is returned to the
			/// caller through the ref parameter.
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
			/// Cancel follows the same ref pattern as FireAddFont and is left untouched when no
			/// handler is set.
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
		/// Reads and writes go straight to the native control, so no value is stored in this
		/// wrapper.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Bindable(BindableSupport.Yes)]
		[DispId(-519)]
		public bool BorderVisible
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// GetOcx returns null while no native instance exists, and the property then
				// throws rather than returning a default.
				IFontView ocx = (IFontView)base.GetOcx();
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("BorderVisible", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.BorderVisible;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				IFontView ocx = (IFontView)base.GetOcx();
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("BorderVisible", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.BorderVisible = value;
			}
		}

		/// <summary>
		/// The GUID string passed to the base constructor selects the native class to create.
		/// </summary>
		public FontView()
			: base("ED66C332-5CDA-442B-B174-CFFB1C8B739B")
		{
			// The success flag becomes true only after every field is initialised, so an exception
			// partway through disposes the base host instead of leaving it half-built.
			bool success = false;
			try
			{
				iCookieIFontViewEvents = 0;
				iCookieIFontViewEventsRefCount = 0;
				pIFontViewEventsClass = new IFontViewEventsClass(this);
				iCookieICmnVisualUIHelperCallback = 0;
				iCookieICmnVisualUIHelperCallbackRefCount = 0;
				pICmnVisualUIHelperCallbackClass = new ICmnVisualUIHelperCallbackClass(this);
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
		/// The settings manager is first passed through IFontViewConvertInParameter.ObjectToObject,
		/// and its result is what reaches the native Attach.
		/// </summary>
		public void Attach(object SettingManager)
		{
			IFontView ocx = (IFontView)GetOcx();
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("Attach", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.Attach(IFontViewConvertInParameter.ObjectToObject(SettingManager));
		}

		public void Detach()
		{
			IFontView ocx = (IFontView)GetOcx();
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("Detach", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.Detach();
		}

		/// <summary>
		/// The incoming values of Enabled and Checked are ignored, because the native call writes
		/// both as out parameters.
		/// </summary>
		public void GetCommandState(int CommandID, ref bool Enabled, ref bool Checked)
		{
			ICmnVisualUIHelper ocx = (ICmnVisualUIHelper)GetOcx();
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("GetCommandState", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.GetCommandState(CommandID, out Enabled, out Checked);
		}

		/// <summary>
		/// This overload goes through IFontView and takes Checked before Enabled, the reverse of
		/// the integer overload, so swapping arguments here silently swaps the results.
		/// </summary>
		public void GetCommandState(FONTVIEWCOMMAND Command, ref bool Checked, ref bool Enabled)
		{
			IFontView ocx = (IFontView)GetOcx();
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("GetCommandState", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.GetCommandState(Command, out Checked, out Enabled);
		}

		/// <summary>
		/// The integer overload goes through ICmnVisualUIHelper, while the FONTVIEWCOMMAND overload
		/// below goes through IFontView.
		/// </summary>
		public void ExecuteCommand(int CommandID)
		{
			ICmnVisualUIHelper ocx = (ICmnVisualUIHelper)GetOcx();
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("ExecuteCommand", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.ExecuteCommand(CommandID);
		}

		public void ExecuteCommand(FONTVIEWCOMMAND Command)
		{
			IFontView ocx = (IFontView)GetOcx();
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("ExecuteCommand", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.ExecuteCommand(Command);
		}

		/// <summary>
		/// Returns the native handle unchanged.
		/// </summary>
		public IntPtr GetMenu(int CommandID)
		{
			ICmnVisualUIHelper ocx = (ICmnVisualUIHelper)GetOcx();
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("GetMenu", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.GetMenu(CommandID);
		}

		public string GetMenuString(int CommandID)
		{
			ICmnVisualUIHelper ocx = (ICmnVisualUIHelper)GetOcx();
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("GetMenuString", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.GetMenuString(CommandID);
		}

		public string GetMessageString(int CommandID)
		{
			ICmnVisualUIHelper ocx = (ICmnVisualUIHelper)GetOcx();
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("GetMessageString", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.GetMessageString(CommandID);
		}

		/// <summary>
		/// Forwards the language identifier unchanged to the native helper.
		/// </summary>
		public void SetUILang(int lID)
		{
			ICmnVisualUIHelper ocx = (ICmnVisualUIHelper)GetOcx();
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("SetUILang", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.SetUILang(lID);
		}

		public void SetCommandHelpID(int CommandID, int HelpID)
		{
			ICmnVisualUIHelper ocx = (ICmnVisualUIHelper)GetOcx();
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("SetCommandHelpID", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.SetCommandHelpID(CommandID, HelpID);
		}

		public void SetHelpID(int HelpID)
		{
			ICmnVisualUIHelper ocx = (ICmnVisualUIHelper)GetOcx();
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("SetHelpID", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.SetHelpID(HelpID);
		}

		/// <summary>
		/// Each add increments the shared count, even when the same delegate is added twice. For
		/// example, adding OnAddFont and then OnFontChanged connects once and leaves the count at
		/// 2. Removing one of them drops the count to 1 and keeps the connection. Removing the
		/// other disconnects and drops the count to 0.
		/// </summary>
		public event AddFontHandler OnAddFont
		{
			add
			{
				pAddFontHandler = (AddFontHandler)Delegate.Combine(pAddFontHandler, value);
				Advise(typeof(IFontViewEvents), ref iCookieIFontViewEvents, ref iCookieIFontViewEventsRefCount, pIFontViewEventsClass);
			}
			// The count is decremented only when Delegate.Remove found the delegate.
			remove
			{
				AddFontHandler addFontHandler = pAddFontHandler;
				pAddFontHandler = (AddFontHandler)Delegate.Remove(pAddFontHandler, value);
				if (pAddFontHandler != addFontHandler) Unadvise(typeof(IFontViewEvents), ref iCookieIFontViewEvents, ref iCookieIFontViewEventsRefCount);
			}
		}

		public event FontChangedHandler OnFontChanged
		{
			add
			{
				pFontChangedHandler = (FontChangedHandler)Delegate.Combine(pFontChangedHandler, value);
				Advise(typeof(IFontViewEvents), ref iCookieIFontViewEvents, ref iCookieIFontViewEventsRefCount, pIFontViewEventsClass);
			}
			remove
			{
				FontChangedHandler fontChangedHandler = pFontChangedHandler;
				pFontChangedHandler = (FontChangedHandler)Delegate.Remove(pFontChangedHandler, value);
				if (pFontChangedHandler != fontChangedHandler) Unadvise(typeof(IFontViewEvents), ref iCookieIFontViewEvents, ref iCookieIFontViewEventsRefCount);
			}
		}

		public event FontChangingHandler OnFontChanging
		{
			add
			{
				pFontChangingHandler = (FontChangingHandler)Delegate.Combine(pFontChangingHandler, value);
				Advise(typeof(IFontViewEvents), ref iCookieIFontViewEvents, ref iCookieIFontViewEventsRefCount, pIFontViewEventsClass);
			}
			remove
			{
				FontChangingHandler fontChangingHandler = pFontChangingHandler;
				pFontChangingHandler = (FontChangingHandler)Delegate.Remove(pFontChangingHandler, value);
				if (pFontChangingHandler != fontChangingHandler) Unadvise(typeof(IFontViewEvents), ref iCookieIFontViewEvents, ref iCookieIFontViewEventsRefCount);
			}
		}

		/// <summary>
		/// These five events share the ICmnVisualUIHelperCallback cookie and count, so they follow
		/// the same single-connection counting as the font events.
		/// </summary>
		public event SetMessageStringHandler OnSetMessageString
		{
			add
			{
				pSetMessageStringHandler = (SetMessageStringHandler)Delegate.Combine(pSetMessageStringHandler, value);
				Advise(typeof(ICmnVisualUIHelperCallback), ref iCookieICmnVisualUIHelperCallback, ref iCookieICmnVisualUIHelperCallbackRefCount, pICmnVisualUIHelperCallbackClass);
			}
			remove
			{
				SetMessageStringHandler setMessageStringHandler = pSetMessageStringHandler;
				pSetMessageStringHandler = (SetMessageStringHandler)Delegate.Remove(pSetMessageStringHandler, value);
				if (pSetMessageStringHandler != setMessageStringHandler) Unadvise(typeof(ICmnVisualUIHelperCallback), ref iCookieICmnVisualUIHelperCallback, ref iCookieICmnVisualUIHelperCallbackRefCount);
			}
		}

		public event SetHelpHandler OnSetHelp
		{
			add
			{
				pSetHelpHandler = (SetHelpHandler)Delegate.Combine(pSetHelpHandler, value);
				Advise(typeof(ICmnVisualUIHelperCallback), ref iCookieICmnVisualUIHelperCallback, ref iCookieICmnVisualUIHelperCallbackRefCount, pICmnVisualUIHelperCallbackClass);
			}
			remove
			{
				SetHelpHandler setHelpHandler = pSetHelpHandler;
				pSetHelpHandler = (SetHelpHandler)Delegate.Remove(pSetHelpHandler, value);
				if (pSetHelpHandler != setHelpHandler) Unadvise(typeof(ICmnVisualUIHelperCallback), ref iCookieICmnVisualUIHelperCallback, ref iCookieICmnVisualUIHelperCallbackRefCount);
			}
		}

		public event SetToolTipHandler OnSetToolTip
		{
			add
			{
				pSetToolTipHandler = (SetToolTipHandler)Delegate.Combine(pSetToolTipHandler, value);
				Advise(typeof(ICmnVisualUIHelperCallback), ref iCookieICmnVisualUIHelperCallback, ref iCookieICmnVisualUIHelperCallbackRefCount, pICmnVisualUIHelperCallbackClass);
			}
			remove
			{
				SetToolTipHandler setToolTipHandler = pSetToolTipHandler;
				pSetToolTipHandler = (SetToolTipHandler)Delegate.Remove(pSetToolTipHandler, value);
				if (pSetToolTipHandler != setToolTipHandler) Unadvise(typeof(ICmnVisualUIHelperCallback), ref iCookieICmnVisualUIHelperCallback, ref iCookieICmnVisualUIHelperCallbackRefCount);
			}
		}

		public event EnterModalHandler OnEnterModal
		{
			add
			{
				pEnterModalHandler = (EnterModalHandler)Delegate.Combine(pEnterModalHandler, value);
				Advise(typeof(ICmnVisualUIHelperCallback), ref iCookieICmnVisualUIHelperCallback, ref iCookieICmnVisualUIHelperCallbackRefCount, pICmnVisualUIHelperCallbackClass);
			}
			remove
			{
				EnterModalHandler enterModalHandler = pEnterModalHandler;
				pEnterModalHandler = (EnterModalHandler)Delegate.Remove(pEnterModalHandler, value);
				if (pEnterModalHandler != enterModalHandler) Unadvise(typeof(ICmnVisualUIHelperCallback), ref iCookieICmnVisualUIHelperCallback, ref iCookieICmnVisualUIHelperCallbackRefCount);
			}
		}

		public event LeaveModalHandler OnLeaveModal
		{
			add
			{
				pLeaveModalHandler = (LeaveModalHandler)Delegate.Combine(pLeaveModalHandler, value);
				Advise(typeof(ICmnVisualUIHelperCallback), ref iCookieICmnVisualUIHelperCallback, ref iCookieICmnVisualUIHelperCallbackRefCount, pICmnVisualUIHelperCallbackClass);
			}
			remove
			{
				LeaveModalHandler leaveModalHandler = pLeaveModalHandler;
				pLeaveModalHandler = (LeaveModalHandler)Delegate.Remove(pLeaveModalHandler, value);
				if (pLeaveModalHandler != leaveModalHandler) Unadvise(typeof(ICmnVisualUIHelperCallback), ref iCookieICmnVisualUIHelperCallback, ref iCookieICmnVisualUIHelperCallbackRefCount);
			}
		}

		/// <summary>
		/// Connects pEvents to the connection point on the first subscription and only increments
		/// iRefCount on later ones. The cookie and count are passed by ref so that each interface
		/// keeps its own pair of fields.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		internal void Advise(Type type, ref int iCookie, ref int iRefCount, object pEvents)
		{
			// The lock on this serialises subscriptions, so two threads cannot both see a zero
			// cookie and connect twice.
			Monitor.Enter(this);
			try
			{
				if (iCookie == 0)
				{
					IConnectionPointContainer connectionPointContainer = (IConnectionPointContainer)GetOcx();
					IConnectionPoint ppCP;
					// The interface type's GUID selects which connection point of the native
					// control to use.
					Guid guid = type.GUID;
					connectionPointContainer.FindConnectionPoint(ref guid, out ppCP);
					ppCP.Advise(pEvents, out iCookie);
					// Only the cookie is needed afterwards, so the connection point wrapper is
					// released immediately.
					Marshal.ReleaseComObject(ppCP);
					// A zero cookie from Advise leaves the count unchanged, so a later
					// subscription retries the connection.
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
		/// Mirrors Advise: the connection is torn down only when exactly one counted subscription
		/// remains.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		internal void Unadvise(Type type, ref int iCookie, ref int iRefCount)
		{
			Monitor.Enter(this);
			try
			{
				if (iCookie != 0 && iRefCount == 1)
				{
					IConnectionPointContainer connectionPointContainer = (IConnectionPointContainer)GetOcx();
					IConnectionPoint ppCP;
					Guid guid = type.GUID;
					connectionPointContainer.FindConnectionPoint(ref guid, out ppCP);
					ppCP.Unadvise(iCookie);
					Marshal.ReleaseComObject(ppCP);
					// Resetting the cookie to zero lets the next Advise reconnect from scratch.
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
		/// The base creation runs inside a CActivationContext scope that is disposed as soon as the
		/// instance is returned.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override object CreateInstanceCore(Guid clsid)
		{
			using (CActivationContext cActivationContext = new CActivationContext())
			{
				return base.CreateInstanceCore(clsid);
			}
		}

		/// <summary>
		/// Messages 44 and 78 go straight to DefWndProc and skip AxHost's own processing; every
		/// other message goes through base.WndProc.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override void WndProc(ref Message m)
		{
			switch (m.Msg)
			{
			case 44:
			case 78:
				base.DefWndProc(ref m);
				return;
			}
			base.WndProc(ref m);
		}
	}
}
