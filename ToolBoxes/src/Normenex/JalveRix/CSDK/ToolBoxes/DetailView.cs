/*
 * Hosts an ActiveX control in Windows Forms and exposes it as .NET methods, properties and events.
 * Each method and property gets the live control through GetOcx and casts it to the interface it
 * needs. If there is no control yet, it throws InvalidActiveXStateException; otherwise it forwards
 * the call. Events run the other way: subscribing stores a delegate and uses Advise to connect one
 * of two sink objects to the control's connection point, and the control calls that sink, which
 * invokes the stored delegate. Connections are counted per sink interface under a lock on this
 * instance, so the five callback events share one connection.
 */
using Normenex.JalveRix.CSDK;
using Normenex.JalveRix.CSDK.ToolBoxes;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;

namespace Normenex.JalveRix.CSDK.ToolBoxes
{
	/// <summary>
	/// Wraps one ActiveX control. The class id string given to the base constructor decides which
	/// control AxHost creates, so members that call GetOcx work only after the control has been
	/// created.
	/// </summary>
	[ToolboxItem(true), DesignTimeVisible(true)]
	public class DetailView : AxHost
	{
		/// <summary>
		/// Cookie returned by the connection point for the page-event sink. Zero means no
		/// connection exists, and Advise and Unadvise test that value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal int iCookieIDetailViewEvents;

		/// <summary>
		/// Number of event subscriptions sharing the page-event connection. The connection is torn
		/// down only when this drops from 1.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
		internal int iCookieIDetailViewEventsRefCount;

		/// <summary>
		/// Sink object handed to the control for page events. It is created once in the constructor
		/// and reused by every Advise call.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal DetailView.IDetailViewEventsClass pIDetailViewEventsClass;

		/// <summary>
		/// Cookie for the callback sink's connection. The five callback events share it, so one
		/// connection serves all of them.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
		internal int iCookieICmnVisualUIHelperCallback;

		/// <summary>
		/// Subscription count for the shared callback connection. For example, adding OnSetHelp and
		/// OnSetToolTip makes it 2 over one connection.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
		internal int iCookieICmnVisualUIHelperCallbackRefCount;

		[DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
		internal DetailView.ICmnVisualUIHelperCallbackClass pICmnVisualUIHelperCallbackClass;

		[DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
		internal DetailView.RemovePagesHandler pRemovePagesHandler;

		[DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
		internal DetailView.SetMessageStringHandler pSetMessageStringHandler;

		[EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal DetailView.SetHelpHandler pSetHelpHandler;

		[EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal DetailView.SetToolTipHandler pSetToolTipHandler;

		[EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal DetailView.EnterModalHandler pEnterModalHandler;

		[DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
		internal DetailView.LeaveModalHandler pLeaveModalHandler;

		public DetailView() : base("5F03E4DD-584D-4E84-815D-583F3C4E5218")
		{
			// The success flag stays false if creating either sink throws, so the finally block
			// disposes the half-built control before the exception propagates.
			bool success = false;
			try
			{
				// Cookies start at zero so that the first Advise call knows it must create a
				// connection.
				this.iCookieIDetailViewEvents = 0;
				this.iCookieIDetailViewEventsRefCount = 0;
				this.pIDetailViewEventsClass = new DetailView.IDetailViewEventsClass(this);
				this.iCookieICmnVisualUIHelperCallback = 0;
				this.iCookieICmnVisualUIHelperCallbackRefCount = 0;
				this.pICmnVisualUIHelperCallbackClass = new DetailView.ICmnVisualUIHelperCallbackClass(this);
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
		/// Forwards a document to the control's Attach after converting it with
		/// IDetailViewConvertInParameter.ObjectToObject. It throws if the control has not been
		/// created.
		/// </summary>
		public void Attach(object Document)
		{
			IDetailView ocx = (IDetailView)this.GetOcx();
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("Attach", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// The converted object, not the caller's reference, is what reaches the control.
			ocx.Attach(IDetailViewConvertInParameter.ObjectToObject(Document));
		}

		public void Detach()
		{
			IDetailView ocx = (IDetailView)this.GetOcx();
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("Detach", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.Detach();
		}

		[DispId(102)]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DETAILVIEWCOLUMNORDER Columns
		{
			get
			{
				IDetailView ocx = (IDetailView)this.GetOcx();
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Columns", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Columns;
			}
			set
			{
				IDetailView ocx = (IDetailView)this.GetOcx();
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Columns", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.Columns = value;
			}
		}

		/// <summary>
		/// This overload asks the general UI-helper interface for a numeric command. Note that the
		/// ref parameters come in the order Enabled, Checked.
		/// </summary>
		public void GetCommandState(int CommandID, ref bool Enabled, ref bool Checked)
		{
			ICmnVisualUIHelper ocx = (ICmnVisualUIHelper)this.GetOcx();
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("GetCommandState", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// The control's out values overwrite whatever the caller passed in the ref arguments.
			ocx.GetCommandState(CommandID, out Enabled, out Checked);
		}

		/// <summary>
		/// This overload uses the typed command enum on IDetailView, and its ref parameters come in
		/// the reverse order, Checked then Enabled. Callers switching overloads must swap their
		/// arguments.
		/// </summary>
		public void GetCommandState(DETAILVIEWCOMMAND Command, ref bool Checked, ref bool Enabled)
		{
			IDetailView ocx = (IDetailView)this.GetOcx();
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("GetCommandState", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.GetCommandState(Command, out Checked, out Enabled);
		}

		/// <summary>
		/// The numeric-ID overload goes through ICmnVisualUIHelper, while the enum overload below
		/// goes through IDetailView. Both use the same control instance.
		/// </summary>
		public void ExecuteCommand(int CommandID)
		{
			ICmnVisualUIHelper ocx = (ICmnVisualUIHelper)this.GetOcx();
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("ExecuteCommand", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.ExecuteCommand(CommandID);
		}

		public void ExecuteCommand(DETAILVIEWCOMMAND Command)
		{
			IDetailView ocx = (IDetailView)this.GetOcx();
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("ExecuteCommand", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.ExecuteCommand(Command);
		}

		[DispId(105)]
		[Bindable(BindableSupport.Yes), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool EnablePageDrag
		{
			// Bool accessors are marshaled as a one-byte value on both get and set.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				IDetailView ocx = (IDetailView)this.GetOcx();
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("EnablePageDrag", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.EnablePageDrag;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				IDetailView ocx = (IDetailView)this.GetOcx();
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("EnablePageDrag", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.EnablePageDrag = value;
			}
		}

		[Bindable(BindableSupport.Yes), DispId(106), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool EnablePageDropSameDoc
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				IDetailView ocx = (IDetailView)this.GetOcx();
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("EnablePageDropSameDoc", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.EnablePageDropSameDoc;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				IDetailView ocx = (IDetailView)this.GetOcx();
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("EnablePageDropSameDoc", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.EnablePageDropSameDoc = value;
			}
		}

		[Bindable(BindableSupport.Yes), DispId(107), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool EnablePageDropOtherDoc
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				IDetailView ocx = (IDetailView)this.GetOcx();
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("EnablePageDropOtherDoc", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.EnablePageDropOtherDoc;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				IDetailView ocx = (IDetailView)this.GetOcx();
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("EnablePageDropOtherDoc", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.EnablePageDropOtherDoc = value;
			}
		}

		[DispId(-501), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Bindable(BindableSupport.Yes)]
		public Color BackColor
		{
			get
			{
				IDetailView ocx = (IDetailView)this.GetOcx();
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("BackColor", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				// The control stores colours in OLE form, so each read converts to
				// System.Drawing.Color and each write converts back through the AxHost helpers.
				return AxHost.GetColorFromOleColor(ocx.BackColor);
			}
			set
			{
				IDetailView ocx = (IDetailView)this.GetOcx();
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("BackColor", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.BackColor = AxHost.GetOleColorFromColor(value);
			}
		}

		[DispId(-513), Bindable(BindableSupport.Yes), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color TextColor
		{
			get
			{
				IDetailView ocx = (IDetailView)this.GetOcx();
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("TextColor", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return AxHost.GetColorFromOleColor(ocx.TextColor);
			}
			set
			{
				IDetailView ocx = (IDetailView)this.GetOcx();
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("TextColor", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.TextColor = AxHost.GetOleColorFromColor(value);
			}
		}

		[DispId(-519), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Bindable(BindableSupport.Yes)]
		public bool BorderVisible
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				IDetailView ocx = (IDetailView)this.GetOcx();
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("BorderVisible", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.BorderVisible;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				IDetailView ocx = (IDetailView)this.GetOcx();
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("BorderVisible", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.BorderVisible = value;
			}
		}

		[DispId(108), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Bindable(BindableSupport.Yes)]
		public bool EnableTooltips
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				IDetailView ocx = (IDetailView)this.GetOcx();
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("EnableTooltips", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.EnableTooltips;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				IDetailView ocx = (IDetailView)this.GetOcx();
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("EnableTooltips", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.EnableTooltips = value;
			}
		}

		/// <summary>
		/// Returns the raw handle the control supplies for a command's menu. Nothing here wraps it
		/// or frees it.
		/// </summary>
		public IntPtr GetMenu(int CommandID)
		{
			ICmnVisualUIHelper ocx = (ICmnVisualUIHelper)this.GetOcx();
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("GetMenu", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.GetMenu(CommandID);
		}

		public string GetMenuString(int CommandID)
		{
			ICmnVisualUIHelper ocx = (ICmnVisualUIHelper)this.GetOcx();
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("GetMenuString", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.GetMenuString(CommandID);
		}

		public string GetMessageString(int CommandID)
		{
			ICmnVisualUIHelper ocx = (ICmnVisualUIHelper)this.GetOcx();
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("GetMessageString", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.GetMessageString(CommandID);
		}

		/// <summary>
		/// Passes the language id straight to the control; no check is made here.
		/// </summary>
		public void SetUILang(int lID)
		{
			ICmnVisualUIHelper ocx = (ICmnVisualUIHelper)this.GetOcx();
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("SetUILang", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.SetUILang(lID);
		}

		public void SetCommandHelpID(int CommandID, int HelpID)
		{
			ICmnVisualUIHelper ocx = (ICmnVisualUIHelper)this.GetOcx();
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("SetCommandHelpID", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.SetCommandHelpID(CommandID, HelpID);
		}

		public void SetHelpID(int HelpID)
		{
			ICmnVisualUIHelper ocx = (ICmnVisualUIHelper)this.GetOcx();
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("SetHelpID", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.SetHelpID(HelpID);
		}

		/// <summary>
		/// Each add combines the delegate and then calls Advise. The first subscriber on this
		/// interface opens the connection, and later ones only raise the count.
		/// </summary>
		public event DetailView.RemovePagesHandler OnRemovePages
		{
			add
			{
				this.pRemovePagesHandler = (DetailView.RemovePagesHandler)Delegate.Combine(this.pRemovePagesHandler, value);
				// Advise runs even when the same delegate is added twice, so every add must be
				// matched by a remove before the connection closes.
				this.Advise(typeof(IDetailViewEvents), ref this.iCookieIDetailViewEvents, ref this.iCookieIDetailViewEventsRefCount, this.pIDetailViewEventsClass);
			}
			remove
			{
				DetailView.RemovePagesHandler removePagesHandler = this.pRemovePagesHandler;
				this.pRemovePagesHandler = (DetailView.RemovePagesHandler)Delegate.Remove(removePagesHandler, value);
				// Unadvise closes the connection only when this is the last counted subscriber.
				if (this.pRemovePagesHandler != removePagesHandler) this.Unadvise(typeof(IDetailViewEvents), ref this.iCookieIDetailViewEvents, ref this.iCookieIDetailViewEventsRefCount);
			}
		}

		public event DetailView.SetMessageStringHandler OnSetMessageString
		{
			add
			{
				this.pSetMessageStringHandler = (DetailView.SetMessageStringHandler)Delegate.Combine(this.pSetMessageStringHandler, value);
				// All five callback events pass the same cookie and count, so removing one of them
				// leaves the connection open while others remain subscribed.
				this.Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
			}
			remove
			{
				DetailView.SetMessageStringHandler setMessageStringHandler = this.pSetMessageStringHandler;
				this.pSetMessageStringHandler = (DetailView.SetMessageStringHandler)Delegate.Remove(setMessageStringHandler, value);
				if (this.pSetMessageStringHandler != setMessageStringHandler) this.Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
			}
		}

		public event DetailView.SetHelpHandler OnSetHelp
		{
			add
			{
				this.pSetHelpHandler = (DetailView.SetHelpHandler)Delegate.Combine(this.pSetHelpHandler, value);
				this.Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
			}
			remove
			{
				DetailView.SetHelpHandler setHelpHandler = this.pSetHelpHandler;
				this.pSetHelpHandler = (DetailView.SetHelpHandler)Delegate.Remove(setHelpHandler, value);
				if (this.pSetHelpHandler != setHelpHandler) this.Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
			}
		}

		public event DetailView.SetToolTipHandler OnSetToolTip
		{
			add
			{
				this.pSetToolTipHandler = (DetailView.SetToolTipHandler)Delegate.Combine(this.pSetToolTipHandler, value);
				this.Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
			}
			remove
			{
				DetailView.SetToolTipHandler setToolTipHandler = this.pSetToolTipHandler;
				this.pSetToolTipHandler = (DetailView.SetToolTipHandler)Delegate.Remove(setToolTipHandler, value);
				if (this.pSetToolTipHandler != setToolTipHandler) this.Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
			}
		}

		public event DetailView.EnterModalHandler OnEnterModal
		{
			add
			{
				this.pEnterModalHandler = (DetailView.EnterModalHandler)Delegate.Combine(this.pEnterModalHandler, value);
				this.Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
			}
			remove
			{
				DetailView.EnterModalHandler enterModalHandler = this.pEnterModalHandler;
				this.pEnterModalHandler = (DetailView.EnterModalHandler)Delegate.Remove(enterModalHandler, value);
				if (this.pEnterModalHandler != enterModalHandler) this.Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
			}
		}

		public event DetailView.LeaveModalHandler OnLeaveModal
		{
			add
			{
				this.pLeaveModalHandler = (DetailView.LeaveModalHandler)Delegate.Combine(this.pLeaveModalHandler, value);
				this.Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
			}
			remove
			{
				DetailView.LeaveModalHandler leaveModalHandler = this.pLeaveModalHandler;
				this.pLeaveModalHandler = (DetailView.LeaveModalHandler)Delegate.Remove(leaveModalHandler, value);
				if (this.pLeaveModalHandler != leaveModalHandler) this.Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
			}
		}

		/// <summary>
		/// Keeps one connection per sink interface and counts its subscribers. The body runs under
		/// a lock on this instance, so concurrent subscriptions cannot open two connections.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		internal void Advise(Type type, ref int iCookie, ref int iRefCount, object pEvents)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				// A zero cookie means no connection yet: the method looks up the connection point
				// by the interface GUID and connects the sink.
				if (iCookie == 0)
				{
					IConnectionPointContainer ocx = (IConnectionPointContainer)this.GetOcx();
					IConnectionPoint connectionPoint;
					Guid guid = type.GUID;
					ocx.FindConnectionPoint(ref guid, out connectionPoint);
					connectionPoint.Advise(pEvents, out iCookie);
					// The connection point is released at once, since only the cookie is needed to
					// disconnect later.
					Marshal.ReleaseComObject(connectionPoint);
					// The count rises only when the control returned a non-zero cookie, so a
					// failed connection is not counted.
					if (iCookie != 0)
					{
						iRefCount++;
					}
				}
				else
				{
					// A connection already exists, so this subscriber just adds to its count.
					iRefCount++;
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Undoes one Advise. With a count of 1, it disconnects the sink and resets the cookie to
		/// zero so that the next Advise reconnects. For example, a count of 2 becomes 1 and stays
		/// connected, and the next call disconnects.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		internal void Unadvise(Type type, ref int iCookie, ref int iRefCount)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (iCookie != 0)
				{
					if (iRefCount == 1)
					{
						IConnectionPointContainer ocx = (IConnectionPointContainer)this.GetOcx();
						IConnectionPoint connectionPoint;
						Guid guid = type.GUID;
						ocx.FindConnectionPoint(ref guid, out connectionPoint);
						connectionPoint.Unadvise(iCookie);
						Marshal.ReleaseComObject(connectionPoint);
						// Resetting the cookie is what makes a later Advise open a new connection
						// instead of just counting.
						iCookie = 0;
					}
				}
				// The count is decremented only while a subscription is counted, so it stays at 0 or above.
				if (iRefCount > 0) iRefCount--;
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Wraps the base control creation in a CActivationContext object that lives only for that
		/// call.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override object CreateInstanceCore(Guid clsid)
		{
			CActivationContext cActivationContext = new CActivationContext();
			object result = null;
			bool created = false;
			try
			{
				// The context is disposed exactly once either way: in the finally block if
				// creation throws, or after the block if it succeeds.
				result = base.CreateInstanceCore(clsid);
				created = true;
			}
			finally
			{
				if (!created)
				{
					((IDisposable)cActivationContext).Dispose();
				}
			}
			((IDisposable)cActivationContext).Dispose();
			return result;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override void WndProc(ref Message m)
		{
			// Messages 44 and 78 skip AxHost's handling and go straight to the default window
			// procedure; all other messages take the normal base path.
			int msg = m.Msg;
			if (msg != 44)
			{
				if (msg != 78)
				{
					base.WndProc(ref m);
					return;
				}
			}
			this.DefWndProc(ref m);
		}

		/// <summary>
		/// Sink the control calls for page events. It forwards each call to the parent's stored
		/// delegate.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		internal class IDetailViewEventsClass : IDetailViewEvents
		{
			public DetailView pParent;

			public IDetailViewEventsClass(DetailView pparent)
			{
				this.pParent = pparent;
			}

			/// <summary>
			/// Runs the subscribers when pages are removed, passing the converted document along
			/// with the Cancel flag by reference.
			/// </summary>
			public virtual void FireRemovePages(object Document, ref bool Cancel)
			{
				try
				{
					// With no subscriber, the sink still releases the COM reference to the
					// document it was handed, as long as one was passed.
					if (this.pParent.pRemovePagesHandler != null)
					{
						// Cancel is passed by reference, so a value a handler sets goes back to
						// the control through this sink's parameter.
						this.pParent.pRemovePagesHandler(IDetailViewEventsConvertOutParameter.ObjectToObject(Document), ref Cancel);
					}
					else
					{
						if (Document != null)
						{
							Marshal.ReleaseComObject(Document);
						}
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Sink for the UI-helper callbacks. One instance serves all five callback events through a
		/// single connection.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		internal class ICmnVisualUIHelperCallbackClass : ICmnVisualUIHelperCallback
		{
			public DetailView pParent;

			public ICmnVisualUIHelperCallbackClass(DetailView pparent)
			{
				this.pParent = pparent;
			}

			public virtual void FireSetMessageString(string MessageString)
			{
				// A handler exception is caught here and discarded, so it never returns to the
				// control that raised the callback.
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

			public virtual void FireSetToolTip(int ID, ref string ToolTip)
			{
				try
				{
					if (this.pParent.pSetToolTipHandler != null)
					{
						// A handler can replace the ToolTip string. The new text goes back to the
						// control through the ref parameter.
						this.pParent.pSetToolTipHandler(ID, ref ToolTip);
					}
				}
				catch
				{
				}
			}

			public virtual void FireEnterModal(ref bool Cancel)
			{
				try
				{
					if (this.pParent.pEnterModalHandler != null)
					{
						// A handler can change Cancel, and the control receives the updated value
						// when this method returns.
						this.pParent.pEnterModalHandler(ref Cancel);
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

		/// <summary>
		/// Handler signature for OnEnterModal. The ref Cancel lets subscribers write a value back
		/// to the control.
		/// </summary>
		public delegate void EnterModalHandler(ref bool Cancel);

		public delegate void LeaveModalHandler();

		/// <summary>
		/// Handler signature for OnRemovePages. Document is the object produced by
		/// IDetailViewEventsConvertOutParameter, and Cancel is written back to the control.
		/// </summary>
		public delegate void RemovePagesHandler(object Document, ref bool Cancel);

		public delegate void SetHelpHandler(int ID);

		public delegate void SetMessageStringHandler(string MessageString);

		/// <summary>
		/// Handler signature for OnSetToolTip. The ID identifies the item, and ToolTip may be
		/// rewritten by the handler.
		/// </summary>
		public delegate void SetToolTipHandler(int ID, ref string ToolTip);
	}
}
