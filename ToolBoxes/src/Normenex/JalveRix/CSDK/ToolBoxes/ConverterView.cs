/*
 * Wraps an ActiveX control, created from a fixed class ID, as a Windows Forms control. Each
 * property and method fetches the live control through GetOcx, casts it to IConverterView or
 * ICmnVisualUIHelper and forwards the call, throwing InvalidActiveXStateException when no control
 * exists yet. Events run the other way: subscribing stores the handler in a private delegate field
 * and calls Advise, which connects one sink object per event interface to the control's connection
 * point. The sinks' Fire methods read those delegate fields and invoke them. Handlers of one
 * interface share a cookie and reference count, so the connection opens on the first subscription
 * and closes on the last removal.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
using System.Windows.Forms;
using AxHost = System.Windows.Forms.AxHost;

namespace Normenex.JalveRix.CSDK.ToolBoxes
{
	[DesignTimeVisible(true), ToolboxItem(true)]
	public class ConverterView : AxHost
	{
		/// <summary>
		/// Connection cookie for the IConverterViewEvents sink; zero means not connected, and
		/// Advise and Unadvise test it to decide whether to open or close the connection.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
		internal int iCookieIConverterViewEvents;
		/// <summary>
		/// Number of subscriptions counted against iCookieIConverterViewEvents, shared by
		/// OnModified and OnResetApplied.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal int iCookieIConverterViewEventsRefCount;
		/// <summary>
		/// Sink object handed to the control's connection point; created once in the constructor
		/// and reused for every Advise.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
		internal IConverterViewEventsClass pIConverterViewEventsClass;

		/// <summary>
		/// Same cookie, count and sink scheme as above, for ICmnVisualUIHelperCallback, shared by
		/// the five UI helper events.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
		internal int iCookieICmnVisualUIHelperCallback;
		[DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
		internal int iCookieICmnVisualUIHelperCallbackRefCount;
		[DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
		internal ICmnVisualUIHelperCallbackClass pICmnVisualUIHelperCallbackClass;

		/// <summary>
		/// Combined handlers per event; the sink classes invoke these fields directly, and a null
		/// field means that event is skipped.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal ModifiedHandler pModifiedHandler;
		[EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal ResetAppliedHandler pResetAppliedHandler;
		[EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal SetMessageStringHandler pSetMessageStringHandler;
		[DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
		internal SetHelpHandler pSetHelpHandler;
		[DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
		internal SetToolTipHandler pSetToolTipHandler;
		[DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
		internal EnterModalHandler pEnterModalHandler;
		[DebuggerBrowsable(DebuggerBrowsableState.Never), EditorBrowsable(EditorBrowsableState.Never)]
		internal LeaveModalHandler pLeaveModalHandler;

		/// <summary>
		/// Passes the class ID to AxHost and prepares both event sinks with no connection open;
		/// nothing is advised until a handler subscribes.
		/// </summary>
		public ConverterView() : base("1B751AF5-EDB3-407A-95BB-1357713B4089")
		{

			// Records whether setup finished; if any step throws, the finally block disposes the
			// AxHost before the exception continues to the caller.
			bool success = false;
			try
			{
				this.iCookieIConverterViewEvents = 0;
				this.iCookieIConverterViewEventsRefCount = 0;
				this.pIConverterViewEventsClass = new IConverterViewEventsClass(this);

				this.iCookieICmnVisualUIHelperCallback = 0;
				this.iCookieICmnVisualUIHelperCallbackRefCount = 0;
				this.pICmnVisualUIHelperCallbackClass = new ICmnVisualUIHelperCallbackClass(this);

				success = true;
			}
			finally
			{
				if (false == success)
				{
					base.Dispose(true);
				}
			}
		}

		#region IConverterView Wrapper
		#region IConverterView Properties

		/// <summary>
		/// Every member below reads GetOcx on each call instead of caching it, so it works only
		/// after the control has been created; before that GetOcx yields null and the call throws
		/// InvalidActiveXStateException naming the member and whether it was a get, set or method
		/// call.
		/// </summary>
		[DispId(-519), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Bindable(BindableSupport.Yes)]
		public bool BorderVisible
		{
			get
			{
				IConverterView cCoreOcx = (IConverterView)this.GetOcx();
				if (null == cCoreOcx)
				{
					throw new AxHost.InvalidActiveXStateException("BorderVisible", AxHost.ActiveXInvokeKind.PropertyGet);
				}

				return cCoreOcx.BorderVisible;
			}
			set
			{
				IConverterView cCoreOcx = (IConverterView)this.GetOcx();
				if (null == cCoreOcx)
				{
					throw new AxHost.InvalidActiveXStateException("BorderVisible", AxHost.ActiveXInvokeKind.PropertySet);
				}

				cCoreOcx.BorderVisible = value;
			}
		}

		/// <summary>
		/// Hidden from the property grid and not serialized by the designer; reads and writes go
		/// straight to the control's Dirty value.
		/// </summary>
		[DispId(22), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public bool Dirty
		{
			get
			{
				IConverterView cCoreOcx = (IConverterView)this.GetOcx();
				if (null == cCoreOcx)
				{
					throw new AxHost.InvalidActiveXStateException("Dirty", AxHost.ActiveXInvokeKind.PropertyGet);
				}

				return cCoreOcx.Dirty;
			}
			set
			{
				IConverterView cCoreOcx = (IConverterView)this.GetOcx();
				if (null == cCoreOcx)
				{
					throw new AxHost.InvalidActiveXStateException("Dirty", AxHost.ActiveXInvokeKind.PropertySet);
				}

				cCoreOcx.Dirty = value;
			}
		}

		[DispId(27), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Bindable(BindableSupport.Yes)]
		public bool IncludeStandardProperties
		{
			get
			{
				IConverterView cCoreOcx = (IConverterView)this.GetOcx();
				if (null == cCoreOcx)
				{
					throw new AxHost.InvalidActiveXStateException("IncludeStandardProperties", AxHost.ActiveXInvokeKind.PropertyGet);
				}

				return cCoreOcx.IncludeStandardProperties;
			}
			set
			{
				IConverterView cCoreOcx = (IConverterView)this.GetOcx();
				if (null == cCoreOcx)
				{
					throw new AxHost.InvalidActiveXStateException("IncludeStandardProperties", AxHost.ActiveXInvokeKind.PropertySet);
				}

				cCoreOcx.IncludeStandardProperties = value;
			}
		}
		#endregion

		#region IConverterView Methods
		/// <summary>
		/// Hands the converter to the control after passing it through
		/// IConverterViewConvertInParameter.ObjectToObject; the parameter is typed object, so any
		/// value reaches that conversion.
		/// </summary>
		public void Attach(object Converter)
		{
			IConverterView cCoreOcx = (IConverterView)this.GetOcx();
			if (null == cCoreOcx)
			{
				throw new AxHost.InvalidActiveXStateException("Attach", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			cCoreOcx.Attach(IConverterViewConvertInParameter.ObjectToObject(Converter));
		}

		public void Detach()
		{
			IConverterView cCoreOcx = (IConverterView)this.GetOcx();
			if (null == cCoreOcx)
			{
				throw new AxHost.InvalidActiveXStateException("Detach", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			cCoreOcx.Detach();
		}

		public void Reset()
		{
			IConverterView cCoreOcx = (IConverterView)this.GetOcx();
			if (null == cCoreOcx)
			{
				throw new AxHost.InvalidActiveXStateException("Reset", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			cCoreOcx.Reset();
		}

		public void Renew()
		{
			IConverterView cCoreOcx = (IConverterView)this.GetOcx();
			if (null == cCoreOcx)
			{
				throw new AxHost.InvalidActiveXStateException("Renew", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			cCoreOcx.Renew();
		}


		/// <summary>
		/// This overload and the int forms of ExecuteCommand and GetMenu go through
		/// ICmnVisualUIHelper, a second interface cast from the same control object, while the
		/// CONVERTERVIEWCOMMAND overloads use IConverterView.
		/// </summary>
		public void GetCommandState(int CommandID, ref bool Enabled, ref bool Checked)
		{
			ICmnVisualUIHelper cCoreOcx = (ICmnVisualUIHelper)this.GetOcx();
			if (null == cCoreOcx)
			{
				throw new AxHost.InvalidActiveXStateException("GetCommandState", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			// The ref arguments are forwarded as out, so their incoming values are not passed to
			// the control; they receive its answer.
			cCoreOcx.GetCommandState(CommandID, out Enabled, out Checked);
		}

		/// <summary>
		/// Parameter order here is Checked before Enabled, the reverse of the int overload, and
		/// they are passed on in that same order.
		/// </summary>
		public void GetCommandState(CONVERTERVIEWCOMMAND Command, ref bool Checked, ref bool Enabled)
		{
			IConverterView cCoreOcx = (IConverterView)this.GetOcx();
			if (null == cCoreOcx)
			{
				throw new AxHost.InvalidActiveXStateException("GetCommandState", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			cCoreOcx.GetCommandState(Command, out Checked, out Enabled);
		}


		public void ExecuteCommand(int CommandID)
		{
			ICmnVisualUIHelper cCoreOcx = (ICmnVisualUIHelper)this.GetOcx();
			if (null == cCoreOcx)
			{
				throw new AxHost.InvalidActiveXStateException("ExecuteCommand", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			cCoreOcx.ExecuteCommand(CommandID);
		}

		public void ExecuteCommand(CONVERTERVIEWCOMMAND Command)
		{
			IConverterView cCoreOcx = (IConverterView)this.GetOcx();
			if (null == cCoreOcx)
			{
				throw new AxHost.InvalidActiveXStateException("ExecuteCommand", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			cCoreOcx.ExecuteCommand(Command);
		}

		/// <summary>
		/// The handle is returned as the control gives it, with no further processing here.
		/// </summary>
		public IntPtr GetMenu(int CommandID)
		{
			ICmnVisualUIHelper cCoreOcx = (ICmnVisualUIHelper)this.GetOcx();
			if (null == cCoreOcx)
			{
				throw new AxHost.InvalidActiveXStateException("GetMenu", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			return cCoreOcx.GetMenu(CommandID);
		}

		public string GetMenuString(int CommandID)
		{
			ICmnVisualUIHelper cCoreOcx = (ICmnVisualUIHelper)this.GetOcx();
			if (null == cCoreOcx)
			{
				throw new AxHost.InvalidActiveXStateException("GetMenuString", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			return cCoreOcx.GetMenuString(CommandID);
		}

		public string GetMessageString(int CommandID)
		{
			ICmnVisualUIHelper cCoreOcx = (ICmnVisualUIHelper)this.GetOcx();
			if (null == cCoreOcx)
			{
				throw new AxHost.InvalidActiveXStateException("GetMessageString", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			return cCoreOcx.GetMessageString(CommandID);
		}

		public void SetUILang(int lID)
		{
			ICmnVisualUIHelper cCoreOcx = (ICmnVisualUIHelper)this.GetOcx();
			if (null == cCoreOcx)
			{
				throw new AxHost.InvalidActiveXStateException("SetUILang", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			cCoreOcx.SetUILang(lID);
		}

		public void SetCommandHelpID(int CommandID, int HelpID)
		{
			ICmnVisualUIHelper cCoreOcx = (ICmnVisualUIHelper)this.GetOcx();
			if (null == cCoreOcx)
			{
				throw new AxHost.InvalidActiveXStateException("SetCommandHelpID", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			cCoreOcx.SetCommandHelpID(CommandID, HelpID);
		}

		public void SetHelpID(int HelpID)
		{
			ICmnVisualUIHelper cCoreOcx = (ICmnVisualUIHelper)this.GetOcx();
			if (null == cCoreOcx)
			{
				throw new AxHost.InvalidActiveXStateException("SetHelpID", AxHost.ActiveXInvokeKind.MethodInvoke);
			}

			cCoreOcx.SetHelpID(HelpID);
		}
		#endregion

		#endregion

		#region IConverterViewEvents Event Wrapper
		public delegate void ModifiedHandler();
		public delegate void ResetAppliedHandler();

		/// <summary>
		/// Adding stores the handler first, then advises; removing takes it out and, if it was
		/// there, unadvises.
		/// Each add counts once in the shared reference count whatever handler is passed, even null
		/// or a duplicate, so adds and removes must be paired for the connection to close.
		/// </summary>
		public event ModifiedHandler OnModified
		{
			add
			{
				this.pModifiedHandler += value;
				this.Advise(typeof(IConverterViewEvents), ref this.iCookieIConverterViewEvents, ref this.iCookieIConverterViewEventsRefCount, this.pIConverterViewEventsClass);
			}
			remove
			{
				ModifiedHandler modifiedHandler = this.pModifiedHandler;
				this.pModifiedHandler -= value;
				if (this.pModifiedHandler != modifiedHandler) this.Unadvise(typeof(IConverterViewEvents), ref this.iCookieIConverterViewEvents, ref this.iCookieIConverterViewEventsRefCount);
			}
		}

		/// <summary>
		/// Shares cookie and count with OnModified, so subscribing here after OnModified only
		/// raises the count from 1 to 2 without a second connection.
		/// </summary>
		public event ResetAppliedHandler OnResetApplied
		{
			add
			{
				this.pResetAppliedHandler += value;
				this.Advise(typeof(IConverterViewEvents), ref this.iCookieIConverterViewEvents, ref this.iCookieIConverterViewEventsRefCount, this.pIConverterViewEventsClass);
			}
			remove
			{
				ResetAppliedHandler resetAppliedHandler = this.pResetAppliedHandler;
				this.pResetAppliedHandler -= value;
				if (this.pResetAppliedHandler != resetAppliedHandler) this.Unadvise(typeof(IConverterViewEvents), ref this.iCookieIConverterViewEvents, ref this.iCookieIConverterViewEventsRefCount);
			}
		}
		#endregion

		#region ICmnVisualUIHelperCallback Event Wrapper
		public delegate void SetMessageStringHandler(string MessageString);
		public delegate void SetHelpHandler(int ID);
		/// <summary>
		/// The handler may replace ToolTip; the sink passes it by ref, so the new text goes back to
		/// the control.
		/// </summary>
		public delegate void SetToolTipHandler(int ID, ref string ToolTip);
		/// <summary>
		/// Setting Cancel lets a handler answer the control's request; with several handlers each
		/// sees the value left by the one before, and the last value is returned.
		/// </summary>
		public delegate void EnterModalHandler(ref bool Cancel);
		public delegate void LeaveModalHandler();

		/// <summary>
		/// All five UI helper events share one cookie and count, so the callback connection stays
		/// open until every subscription across them is removed.
		/// </summary>
		public event SetMessageStringHandler OnSetMessageString
		{
			add
			{
				this.pSetMessageStringHandler += value;
				this.Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
			}
			remove
			{
				SetMessageStringHandler setMessageStringHandler = this.pSetMessageStringHandler;
				this.pSetMessageStringHandler -= value;
				if (this.pSetMessageStringHandler != setMessageStringHandler) this.Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
			}
		}

		public event SetHelpHandler OnSetHelp
		{
			add
			{
				this.pSetHelpHandler += value;
				this.Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
			}
			remove
			{
				SetHelpHandler setHelpHandler = this.pSetHelpHandler;
				this.pSetHelpHandler -= value;
				if (this.pSetHelpHandler != setHelpHandler) this.Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
			}
		}

		public event SetToolTipHandler OnSetToolTip
		{
			add
			{
				this.pSetToolTipHandler += value;
				this.Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
			}
			remove
			{
				SetToolTipHandler setToolTipHandler = this.pSetToolTipHandler;
				this.pSetToolTipHandler -= value;
				if (this.pSetToolTipHandler != setToolTipHandler) this.Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
			}
		}

		public event EnterModalHandler OnEnterModal
		{
			add
			{
				this.pEnterModalHandler += value;
				this.Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
			}
			remove
			{
				EnterModalHandler enterModalHandler = this.pEnterModalHandler;
				this.pEnterModalHandler -= value;
				if (this.pEnterModalHandler != enterModalHandler) this.Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
			}
		}

		public event LeaveModalHandler OnLeaveModal
		{
			add
			{
				this.pLeaveModalHandler += value;
				this.Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
			}
			remove
			{
				LeaveModalHandler leaveModalHandler = this.pLeaveModalHandler;
				this.pLeaveModalHandler -= value;
				if (this.pLeaveModalHandler != leaveModalHandler) this.Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
			}
		}
		#endregion

		#region Advise/Unadvise
		/// <summary>
		/// Opens the connection only when iCookie is zero: it finds the connection point by the
		/// GUID of the given interface type, advises the sink, releases the connection point object
		/// and counts the subscription only if a nonzero cookie came back. With a connection
		/// already open it just increments the count. Both refs point at this control's fields, so
		/// the lock on this serializes changes to them.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		internal void Advise(Type type, ref int iCookie, ref int iRefCount, object pEvents)
		{
			Monitor.Enter(this);
			try
			{
				if (iCookie == 0)
				{
					// The result is used directly, so subscribing requires the ActiveX control to
					// exist already.
					IConnectionPointContainer icpc = (IConnectionPointContainer)this.GetOcx();
					IConnectionPoint icp;
					Guid iid = type.GUID;
					icpc.FindConnectionPoint(ref iid, out icp);
					icp.Advise(pEvents, out iCookie);
					Marshal.ReleaseComObject(icp);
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
		/// Closes the connection only when a cookie is set and the count is 1, then clears the
		/// cookie; a count above zero drops by one. Trace: two handlers give count 2; the
		/// first removal leaves 1 with the sink still connected; the second unadvises, zeroes the
		/// cookie and leaves 0.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		internal void Unadvise(Type type, ref int iCookie, ref int iRefCount)
		{
			Monitor.Enter(this);
			try
			{
				if (iCookie != 0)
				{
					if (iRefCount == 1)
					{
						IConnectionPointContainer icpc = (IConnectionPointContainer)this.GetOcx();
						IConnectionPoint icp;
						Guid iid = type.GUID;
						icpc.FindConnectionPoint(ref iid, out icp);
						icp.Unadvise(iCookie);
						Marshal.ReleaseComObject(icp);
						iCookie = 0;
					}
				}
				if (iRefCount > 0) iRefCount--;
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		#endregion

		/// <summary>
		/// Creates the control while a CActivationContext instance is alive; the using block
		/// disposes it as soon as creation returns.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override object CreateInstanceCore(Guid clsid)
		{
			using (CActivationContext cActCtx = new CActivationContext())
			{
				return base.CreateInstanceCore(clsid);
			}
		}

		#region WndProc
		/// <summary>
		/// These two message numbers go to the default window procedure, bypassing AxHost's own
		/// handling; all other messages take the normal AxHost path.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override void WndProc(ref Message m)
		{
			switch (m.Msg)
			{
				case 0x2c:
				case 0x4e:
					base.DefWndProc(ref m);
					break;
				default:
					base.WndProc(ref m);
					break;
			}
		}
		#endregion

		#region Event Classes
		/// <summary>
		/// Sink registered for IConverterViewEvents; the control calls its Fire methods, which
		/// forward to the parent's delegate fields.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		internal class IConverterViewEventsClass : IConverterViewEvents
		{
			public ConverterView pParent;
			public IConverterViewEventsClass(ConverterView pparent)
			{
				this.pParent = pparent;
			}

			/// <summary>
			/// Reads the delegate at call time, so handlers added or removed after advising are
			/// seen; any exception from a handler is caught and discarded, so none reaches the
			/// control that raised the event.
			/// </summary>
			public virtual void FireModified()
			{
				try
				{
					if (pParent.pModifiedHandler != null)
					{
						pParent.pModifiedHandler();
					}
				}
				catch
				{
				}
			}

			public virtual void FireResetApplied()
			{
				try
				{
					if (pParent.pResetAppliedHandler != null)
					{
						pParent.pResetAppliedHandler();
					}
				}
				catch
				{
				}
			}

		}

		/// <summary>
		/// Sink for ICmnVisualUIHelperCallback, with the same forwarding and exception rule as
		/// IConverterViewEventsClass.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		internal class ICmnVisualUIHelperCallbackClass : ICmnVisualUIHelperCallback
		{
			public ConverterView pParent;
			public ICmnVisualUIHelperCallbackClass(ConverterView pparent)
			{
				this.pParent = pparent;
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
			/// ToolTip is passed through by ref, so a handler's new text, or the unchanged text
			/// when no handler is set, is what the control receives back.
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
			/// If a handler throws, the exception is discarded and Cancel keeps whatever value it
			/// held at that point.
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
		#endregion
	}
}
