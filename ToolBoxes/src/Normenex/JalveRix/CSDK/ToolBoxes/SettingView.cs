/*
 * Wraps an ActiveX settings-tree control for Windows Forms. Each property and method gets the live
 * control through GetOcx, throws InvalidActiveXStateException when no instance exists yet, and
 * otherwise forwards the call unchanged. Events are kept in private delegate fields. Adding a
 * handler calls Advise, which connects one of two sink objects to the control's connection point
 * on the first subscription and counts later ones. Removing a handler calls Unadvise, which
 * disconnects once the count falls from one. The sinks, built in the constructor, receive the
 * control's callbacks, invoke the stored delegates and swallow any exception.
 */
namespace Normenex.JalveRix.CSDK.ToolBoxes
{
	using System;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Runtime.InteropServices;
	
	[
	DesignTimeVisible(true),
	ToolboxItem(true),
	]
	public class SettingView : AxHost
	{
		#region Delegates
		/// <summary>
		/// The ref parameters alias the control's own variables, so a handler that sets DisplayName
		/// or Cancel hands those values back to the control after the call returns.
		/// </summary>
		public delegate void AddNodeHandler(object SettingNode, string NodeName, ref string DisplayName, ref Boolean Cancel);
		/// <summary>
		/// ValueNames is passed by ref so a handler can replace it with its own object, which the
		/// control then receives.
		/// </summary>
		public delegate void TranslateValuesHandler(object SettingNode, string NodeName, object Values, ref object ValueNames);
		public delegate void InputErrorHandler(object SettingNode, string NodeName, string FailedInput);
		public delegate void SetMessageStringHandler(string MessageString);
		public delegate void SetHelpHandler(Int32 ID);
		/// <summary>
		/// A handler supplies text by assigning ToolTip; if it leaves ToolTip alone, the control
		/// keeps whatever value it passed in.
		/// </summary>
		public delegate void SetToolTipHandler(Int32 ID, ref string ToolTip);
		/// <summary>
		/// Setting Cancel to true tells the control that the container should not show its own
		/// modal handling for this modal session.
		/// </summary>
		public delegate void EnterModalHandler(ref Boolean Cancel);
		public delegate void LeaveModalHandler();
		#endregion
		
		#region Local variables
		/// <summary>
		/// Connection cookie for the ISettingViewEvents sink. Zero means no connection is open; a
		/// nonzero value is what Unadvise passes back to the connection point.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal int iCookieISettingViewEvents;
		/// <summary>
		/// Number of handlers currently added across OnAddNode, OnTranslateValues and OnInputError,
		/// which all share one connection. For example, two OnAddNode handlers and one OnInputError
		/// handler give 3.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal int iCookieISettingViewEventsRefCount;
		/// <summary>
		/// Sink object handed to the connection point; its Fire methods dispatch to the handler
		/// fields below.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal ISettingViewEventsClass pISettingViewEventsClass;

		/// <summary>
		/// Cookie for the ICmnVisualUIHelperCallback connection, shared by the five message, help,
		/// tooltip and modal events; zero means not connected.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal int iCookieICmnVisualUIHelperCallback;
		[EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal int iCookieICmnVisualUIHelperCallbackRefCount;
		[EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal ICmnVisualUIHelperCallbackClass pICmnVisualUIHelperCallbackClass;

		/// <summary>
		/// Multicast delegate fields behind the public events. The sinks read these directly, so a
		/// null field means no one is listening.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal AddNodeHandler pAddNodeHandler;
		[EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal TranslateValuesHandler pTranslateValuesHandler;
		[EditorBrowsable(EditorBrowsableState.Never), DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal InputErrorHandler pInputErrorHandler;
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
		#endregion

		#region Constructor

		/// <summary>
		/// Default class constructor
		/// </summary>
		public SettingView () : 
			base("3C4CD65D-F4DA-4CDB-9DCD-B8322F172D9C")
		{
			// Records whether both sinks were built. If either constructor throws, the finally
			// block disposes the half-built host before the exception leaves.
			System.Boolean bInit = false;
			try
			{
				// The sinks must exist before any event subscription, because every add accessor
				// passes them to Advise.
				this.pISettingViewEventsClass = new ISettingViewEventsClass(this);
		
				this.pICmnVisualUIHelperCallbackClass = new ICmnVisualUIHelperCallbackClass(this);
				bInit = true;
			}
			finally
			{
				if (!bInit)
					Dispose(true);
			}
		}

		#endregion
		#region Properties
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Bindable(true), DispId(-519)]
		public System.Boolean BorderVisible
		{
			// The bool is marshalled as a single byte in both directions, so the getter's return
			// and the setter's value cross the interop boundary in that one-byte form.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// GetOcx yields null until the ActiveX instance has been created, for example
				// before the control's handle exists. The null check turns that case into a
				// descriptive exception instead of a null reference.
				ISettingView ocx = (ISettingView) GetOcx();
				if (ocx == null) throw new InvalidActiveXStateException("BorderVisible", ActiveXInvokeKind.PropertyGet);
				
				return ocx.BorderVisible;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				ISettingView ocx = (ISettingView) GetOcx();
				if (ocx == null) throw new InvalidActiveXStateException("BorderVisible", ActiveXInvokeKind.PropertySet);
				
				ocx.BorderVisible = (System.Boolean) value;
			}
		}
		
		#endregion

		#region Methods
		
		/// <summary>
		/// Method Attach
		/// </summary>
		public void Attach (object SettingManager)
		{
			ISettingView ocx = (ISettingView) GetOcx();
			if (ocx == null) throw new InvalidActiveXStateException("Attach", ActiveXInvokeKind.MethodInvoke);
				
			// The argument goes through ISettingViewConvertInParameter.ObjectToObject before it
			// reaches the control's Attach.
			ocx.Attach(ISettingViewConvertInParameter.ObjectToObject(SettingManager));
		}
		
		/// <summary>
		/// Method Detach
		/// </summary>
		public void Detach ()
		{
			ISettingView ocx = (ISettingView) GetOcx();
			if (ocx == null) throw new InvalidActiveXStateException("Detach", ActiveXInvokeKind.MethodInvoke);
				
			// Forwards to the control's Detach with no arguments; this wrapper keeps no attached
			// object of its own.
			ocx.Detach();
		}
		
		#endregion
		#region Properties
		
		/// <summary>
		/// This property is used by the control to decide whether or not to display numeric
		/// values in hexadecimal mode.
		/// </summary>
		[Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(24)]
		public System.Boolean Hexadecimal
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				ISettingView ocx = (ISettingView) GetOcx();
				if (ocx == null) throw new InvalidActiveXStateException("Hexadecimal", ActiveXInvokeKind.PropertyGet);
				
				return ocx.Hexadecimal;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				ISettingView ocx = (ISettingView) GetOcx();
				if (ocx == null) throw new InvalidActiveXStateException("Hexadecimal", ActiveXInvokeKind.PropertySet);
				
				ocx.Hexadecimal = (System.Boolean) value;
			}
		}
		
		/// <summary>
		/// When this property is TRUE, hidden nodes of the SettingManager will be
		/// displayed.  They will always be grayed-out. The user can change the values
		/// (unless they are disabled or readOnly).
		/// </summary>
		[Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(25)]
		public System.Boolean ShowHiddens
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				ISettingView ocx = (ISettingView) GetOcx();
				if (ocx == null) throw new InvalidActiveXStateException("ShowHiddens", ActiveXInvokeKind.PropertyGet);
				
				return ocx.ShowHiddens;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				ISettingView ocx = (ISettingView) GetOcx();
				if (ocx == null) throw new InvalidActiveXStateException("ShowHiddens", ActiveXInvokeKind.PropertySet);
				
				ocx.ShowHiddens = (System.Boolean) value;
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Bindable(true), DispId(26)]
		public System.Boolean UserShowHiddens
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				ISettingView ocx = (ISettingView) GetOcx();
				if (ocx == null) throw new InvalidActiveXStateException("UserShowHiddens", ActiveXInvokeKind.PropertyGet);
				
				return ocx.UserShowHiddens;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				ISettingView ocx = (ISettingView) GetOcx();
				if (ocx == null) throw new InvalidActiveXStateException("UserShowHiddens", ActiveXInvokeKind.PropertySet);
				
				ocx.UserShowHiddens = (System.Boolean) value;
			}
		}
		
		/// <summary>
		/// This indicates the name of the root node of the SettingManager to be displayed.
		/// </summary>
		[Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(27)]
		public System.String Root
		{
			// The string passes through unchanged in both directions; this wrapper does no
			// validation or null handling.
			get
			{
				ISettingView ocx = (ISettingView) GetOcx();
				if (ocx == null) throw new InvalidActiveXStateException("Root", ActiveXInvokeKind.PropertyGet);
				
				return ocx.Root;
			}
			set
			{
				ISettingView ocx = (ISettingView) GetOcx();
				if (ocx == null) throw new InvalidActiveXStateException("Root", ActiveXInvokeKind.PropertySet);
				
				ocx.Root = (System.String) value;
			}
		}
		
		#endregion

		#region Methods
		
		/// <summary>
		/// Method GetCommandState
		/// </summary>
		public void GetCommandState (SETTINGVIEWCOMMAND Command, ref bool Checked, ref bool Enabled)
		{
			// Same guard as the properties: the method is usable only while the underlying control
			// instance exists.
			ISettingView ocx = (ISettingView) GetOcx();
			if (ocx == null) throw new InvalidActiveXStateException("GetCommandState", ActiveXInvokeKind.MethodInvoke);
				
			// The caller's ref arguments are passed as out, so their starting values are ignored
			// and always overwritten. For example, Checked=true on entry becomes false if the
			// control reports an unchecked command.
			ocx.GetCommandState((SETTINGVIEWCOMMAND) Command, out Checked, out Enabled);
		}
		
		/// <summary>
		/// Method ExecuteCommand
		/// </summary>
		public void ExecuteCommand (SETTINGVIEWCOMMAND Command)
		{
			ISettingView ocx = (ISettingView) GetOcx();
			if (ocx == null) throw new InvalidActiveXStateException("ExecuteCommand", ActiveXInvokeKind.MethodInvoke);
				
			// The cast is to the parameter's own type and changes nothing; the enum value goes to
			// the control as is.
			ocx.ExecuteCommand((SETTINGVIEWCOMMAND) Command);
		}
		
		#endregion
		#region Properties
		
		/// <summary>
		/// This property is used by the control to decide whether to display numeric values
		/// for Enum types or to lookup the string tables.
		/// </summary>
		[Bindable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(28)]
		public System.Boolean ShowNumericEnums
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				ISettingView ocx = (ISettingView) GetOcx();
				if (ocx == null) throw new InvalidActiveXStateException("ShowNumericEnums", ActiveXInvokeKind.PropertyGet);
				
				return ocx.ShowNumericEnums;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				ISettingView ocx = (ISettingView) GetOcx();
				if (ocx == null) throw new InvalidActiveXStateException("ShowNumericEnums", ActiveXInvokeKind.PropertySet);
				
				ocx.ShowNumericEnums = (System.Boolean) value;
			}
		}
		
		#endregion

		#region Eventhandlers
		
		/// <summary>
		/// This event fires when a SettingNode is identified as standard, but not yet in the list.
		/// </summary>
		public event AddNodeHandler OnAddNode
		{
			add
			{
				// The delegate is combined before Advise runs. The connection therefore exists, or
				// the count is raised, only after the handler is in place to receive callbacks.
				this.pAddNodeHandler += value;
				Advise(typeof(ISettingViewEvents), ref this.iCookieISettingViewEvents, ref this.iCookieISettingViewEventsRefCount, this.pISettingViewEventsClass);
			}
			remove
			{
				AddNodeHandler addNodeHandler = this.pAddNodeHandler;
				this.pAddNodeHandler -= value;
				// Only a removal that takes the handler out lowers the shared count; removing a
				// handler that was never added leaves it alone.
				if (this.pAddNodeHandler != addNodeHandler) Unadvise(typeof(ISettingViewEvents), ref this.iCookieISettingViewEvents, ref this.iCookieISettingViewEventsRefCount);
			}
		}
	
		/// <summary>
		/// This event allows an application to provide string tags for specified enums.
		/// </summary>
		public event TranslateValuesHandler OnTranslateValues
		{
			add
			{
				this.pTranslateValuesHandler += value;
				Advise(typeof(ISettingViewEvents), ref this.iCookieISettingViewEvents, ref this.iCookieISettingViewEventsRefCount, this.pISettingViewEventsClass);
			}
			remove
			{
				TranslateValuesHandler translateValuesHandler = this.pTranslateValuesHandler;
				this.pTranslateValuesHandler -= value;
				if (this.pTranslateValuesHandler != translateValuesHandler) Unadvise(typeof(ISettingViewEvents), ref this.iCookieISettingViewEvents, ref this.iCookieISettingViewEventsRefCount);
			}
		}
	
		public event InputErrorHandler OnInputError
		{
			add
			{
				this.pInputErrorHandler += value;
				Advise(typeof(ISettingViewEvents), ref this.iCookieISettingViewEvents, ref this.iCookieISettingViewEventsRefCount, this.pISettingViewEventsClass);
			}
			remove
			{
				InputErrorHandler inputErrorHandler = this.pInputErrorHandler;
				this.pInputErrorHandler -= value;
				if (this.pInputErrorHandler != inputErrorHandler) Unadvise(typeof(ISettingViewEvents), ref this.iCookieISettingViewEvents, ref this.iCookieISettingViewEventsRefCount);
			}
		}
	
		public event SetMessageStringHandler OnSetMessageString
		{
			add
			{
				this.pSetMessageStringHandler += value;
				// This event uses the second sink and the second cookie, so subscribing here does
				// not affect the ISettingViewEvents connection.
				Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
			}
			remove
			{
				SetMessageStringHandler setMessageStringHandler = this.pSetMessageStringHandler;
				this.pSetMessageStringHandler -= value;
				if (this.pSetMessageStringHandler != setMessageStringHandler) Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
			}
		}
	
		public event SetHelpHandler OnSetHelp
		{
			add
			{
				this.pSetHelpHandler += value;
				Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
			}
			remove
			{
				SetHelpHandler setHelpHandler = this.pSetHelpHandler;
				this.pSetHelpHandler -= value;
				if (this.pSetHelpHandler != setHelpHandler) Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
			}
		}
	
		public event SetToolTipHandler OnSetToolTip
		{
			add
			{
				this.pSetToolTipHandler += value;
				Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
			}
			remove
			{
				SetToolTipHandler setToolTipHandler = this.pSetToolTipHandler;
				this.pSetToolTipHandler -= value;
				if (this.pSetToolTipHandler != setToolTipHandler) Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
			}
		}
	
		/// <summary>
		/// This event is fired whenever the control wants to enter its message loop. In
		/// some cases the control will use a custom message loop and may prefer that the
		/// container not display a modal form when this event fires.  In such cases, the
		/// application must cancel the event.
		/// </summary>
		public event EnterModalHandler OnEnterModal
		{
			add
			{
				this.pEnterModalHandler += value;
				// Whether a modal session is cancelled depends on the value the handler leaves in
				// Cancel. When no handler is attached, the control sees its own initial value.
				Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
			}
			remove
			{
				EnterModalHandler enterModalHandler = this.pEnterModalHandler;
				this.pEnterModalHandler -= value;
				if (this.pEnterModalHandler != enterModalHandler) Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
			}
		}
	
		/// <summary>
		/// When the control has finished using its message loop (for modal dialogs, for
		/// instance), it fires LeaveModal so that the owner can clean up.
		/// </summary>
		public event LeaveModalHandler OnLeaveModal
		{
			add
			{
				this.pLeaveModalHandler += value;
				Advise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount, this.pICmnVisualUIHelperCallbackClass);
			}
			remove
			{
				LeaveModalHandler leaveModalHandler = this.pLeaveModalHandler;
				this.pLeaveModalHandler -= value;
				if (this.pLeaveModalHandler != leaveModalHandler) Unadvise(typeof(ICmnVisualUIHelperCallback), ref this.iCookieICmnVisualUIHelperCallback, ref this.iCookieICmnVisualUIHelperCallbackRefCount);
			}
		}
		#endregion
		#region Help functions

		/// <summary>
		/// Reference-counted connection to a COM connection point. Only the first successful
		/// subscription opens a connection; later ones just bump the count. For example, three adds
		/// give one Advise call and a count of 3.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		internal void Advise(Type type, ref int iCookie, ref int iRefCount, object pEvents)
		{
			// Locking on the instance serializes Advise and Unadvise, so the shared cookie and
			// count cannot be updated by two subscriptions at once.
			System.Threading.Monitor.Enter(this);
			try
			{
				if (iCookie == 0)
				{
					// The result of GetOcx is cast and used directly, so this path requires the
					// underlying control instance to exist when a handler is added.
					System.Runtime.InteropServices.ComTypes.IConnectionPointContainer cpc = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) this.GetOcx();
					System.Runtime.InteropServices.ComTypes.IConnectionPoint cp;
					Guid g = type.GUID;
					cpc.FindConnectionPoint(ref g, out cp);
					// The connection point writes the cookie through the ref parameter, which
					// updates the caller's field directly.
					cp.Advise(pEvents, out iCookie);
					// Only the runtime wrapper of the connection point is released here; the
					// connection itself stays open and is identified by the cookie.
					System.Runtime.InteropServices.Marshal.ReleaseComObject(cp);
					// The count rises only if a cookie was actually issued. A zero cookie leaves
					// the count at 0, and the next add tries to connect again.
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
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Reverses Advise. Only when this is the last counted handler (count 1 with a live cookie)
		/// is the connection closed and the cookie reset to 0. For example, a count of 2 becomes 1
		/// with the connection still open, and the next call disconnects and leaves 0.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		internal void Unadvise(Type type, ref int iCookie, ref int iRefCount)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if((iCookie != 0) && (iRefCount == 1))
				{
					System.Runtime.InteropServices.ComTypes.IConnectionPointContainer cpc = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) this.GetOcx();
					System.Runtime.InteropServices.ComTypes.IConnectionPoint cp;
					Guid g = type.GUID;
					cpc.FindConnectionPoint(ref g, out cp);
					cp.Unadvise(iCookie);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(cp);
					iCookie = 0;
				}
				// The decrement happens on every call that finds a count above 0, including the one
				// that disconnects, which brings the count to 0.
				if (iRefCount > 0) iRefCount--;
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Creates the ActiveX instance inside a CActivationContext scope. The using block disposes
		/// that object as soon as the base creation call returns.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override object CreateInstanceCore(Guid clsid)
		{
			object objRet;
			using(CActivationContext ctx = new CActivationContext())
				objRet = base.CreateInstanceCore(clsid);
			return objRet;
		}

		/// <summary>
		/// These two messages bypass AxHost's own message handling and go straight to the default
		/// window procedure; all other messages take the normal base path.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			switch (m.Msg)
			{
					case 0x2c:	// WM_MEASUREITEM
					case 0x4e:	// WM_NOTIFY
						DefWndProc(ref m);
						break;
					default:
						base.WndProc (ref m);
						break;
			}
		}
		#endregion
		/// <summary>
		/// Callback sink for the control's node events. It holds the host so it can read the host's
		/// handler fields each time an event fires.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		internal class ISettingViewEventsClass : ISettingViewEvents
		{
			#region local variables

			public SettingView pParent;
			#endregion

			#region Constructors, Destructors

			public ISettingViewEventsClass (SettingView pparent)
			{
				this.pParent = pparent;
			}
			#endregion

			#region Event implementations
						
			/// <summary>
			/// When a handler exists, the node goes through
			/// ISettingViewEventsConvertOutParameter.ObjectToObject before the handler sees it.
			/// When none exists, the node's runtime wrapper is released at once instead of being
			/// left for finalization.
			/// </summary>
			public virtual void FireAddNode (object SettingNode, System.String NodeName, ref System.String DisplayName, ref System.Boolean Cancel)
			{
				try
				{
					if(pParent.pAddNodeHandler != null)
					{
						this.pParent.pAddNodeHandler (ISettingViewEventsConvertOutParameter.ObjectToObject(SettingNode), NodeName, ref DisplayName, ref Cancel);
					}
					else
					{
						if(SettingNode != null)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(SettingNode);
						}
					}
				}
				catch
				{
				}
			}
						
			/// <summary>
			/// Follows the same dispatch-or-release pattern as FireAddNode. Values is passed
			/// through as is, and only ValueNames can be replaced by the handler.
			/// </summary>
			public virtual void FireTranslateValues (object SettingNode, System.String NodeName, object Values, ref object ValueNames)
			{
				try
				{
					if(pParent.pTranslateValuesHandler != null)
					{
						this.pParent.pTranslateValuesHandler (ISettingViewEventsConvertOutParameter.ObjectToObject(SettingNode), NodeName, Values, ref ValueNames);
					}
					else
					{
						if(SettingNode != null)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(SettingNode);
						}
					}
				}
				catch
				{
				}
			}
						
			/// <summary>
			/// Unlike the other two node events, the node is handed to the handler without
			/// conversion. It is released only when no handler is attached.
			/// </summary>
			public virtual void FireInputError (object SettingNode, System.String NodeName, System.String FailedInput)
			{
				try
				{
					if(pParent.pInputErrorHandler != null)
					{
						this.pParent.pInputErrorHandler (SettingNode, NodeName, FailedInput);
					}
					else
					{
						if(SettingNode != null)
						{
							System.Runtime.InteropServices.Marshal.ReleaseComObject(SettingNode);
						}
					}
				}
				catch
				{
				}
			}
			#endregion
			
		}
		
		/// <summary>
		/// Callback sink for the status, help, tooltip and modal notifications. None of these carry
		/// COM objects, so nothing is released when no handler is present.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		internal class ICmnVisualUIHelperCallbackClass : ICmnVisualUIHelperCallback
		{
			#region local variables

			public SettingView pParent;
			#endregion

			#region Constructors, Destructors

			public ICmnVisualUIHelperCallbackClass (SettingView pparent)
			{
				this.pParent = pparent;
			}
			#endregion

			#region Event implementations
						
			/// <summary>
			/// The handler field is read from the host on every call, so handlers added or removed
			/// later take effect without reconnecting.
			/// </summary>
			public virtual void FireSetMessageString (System.String MessageString)
			{
				try
				{
					if(pParent.pSetMessageStringHandler != null)
					{
						this.pParent.pSetMessageStringHandler (MessageString);
					}
				}
				catch
				{
				}
			}
						
			public virtual void FireSetHelp (System.Int32 ID)
			{
				try
				{
					if(pParent.pSetHelpHandler != null)
					{
						this.pParent.pSetHelpHandler (ID);
					}
				}
				catch
				{
				}
			}
						
			/// <summary>
			/// With no handler attached, ToolTip is returned to the control untouched.
			/// </summary>
			public virtual void FireSetToolTip (System.Int32 ID, ref System.String ToolTip)
			{
				try
				{
					if(pParent.pSetToolTipHandler != null)
					{
						this.pParent.pSetToolTipHandler (ID, ref ToolTip);
					}
				}
				catch
				{
				}
			}
						
			/// <summary>
			/// If the handler throws, the catch swallows it, and Cancel keeps whatever value it had
			/// at that moment.
			/// </summary>
			public virtual void FireEnterModal (ref System.Boolean Cancel)
			{
				try
				{
					if(pParent.pEnterModalHandler != null)
					{
						this.pParent.pEnterModalHandler (ref Cancel);
					}
				}
				catch
				{
				}
			}
						
			/// <summary>
			/// Paired with FireEnterModal so the application can undo whatever it set up when a
			/// modal session began; exceptions are swallowed as elsewhere.
			/// </summary>
			public virtual void FireLeaveModal ()
			{
				try
				{
					if(pParent.pLeaveModalHandler != null)
					{
						this.pParent.pLeaveModalHandler ();
					}
				}
				catch
				{
				}
			}
			#endregion
			
		}
	}
}
