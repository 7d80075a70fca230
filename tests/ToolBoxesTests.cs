/*
 * Drives each ToolBoxes wrapper control against a StandInControl that ActiveXContainer.Place hosts
 * behind it. The tests check that properties round-trip, that method calls reach the control as
 * text records in call order, and that values the control answers come back as return values or
 * through ref parameters. Other tests raise calls on the sink interfaces the wrappers advise,
 * checking that the right handlers run and that their ref writes return to the caller. A wrapper
 * with no control placed must throw AxHost.InvalidActiveXStateException.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Normenex.JalveRix.CSDK;
using Normenex.JalveRix.CSDK.ToolBoxes;
using Xunit;

/// <summary>
/// The ToolBoxes wrappers run against the stand-in OCX placed where GetOcx() finds it. WinForms
/// controls need an X display, so these tests run under xvfb-run.
/// </summary>
public class ToolBoxesTests
{
	[Fact]
	public void CharacterBarSetsReadsAttachesAndRunsCommands()
	{
		CharacterBar bar = new CharacterBar();
		// Place has to come before any property or method use, since a wrapper without a control
		// throws, as the reflection theory below shows.
		StandInControl ocx = ActiveXContainer.Place(bar);
		bar.RecentCharacters = "äöü";
		bar.Attach("document");
		bar.ExecuteCommand(3);
		Assert.Equal("äöü", bar.RecentCharacters);
		// Calls records only method invocations, as name and arguments. Property sets and gets
		// never appear there, so each property is checked by reading it back.
		Assert.Equal(new[] { "Attach(document)", "ExecuteCommand(3)" }, ocx.Calls);
	}

	[Fact]
	public void ConverterViewSetsReadsAttachesAndResets()
	{
		ConverterView view = new ConverterView();
		StandInControl ocx = ActiveXContainer.Place(view);
		view.IncludeStandardProperties = true;
		view.Attach("converter");
		view.Reset();
		Assert.True(view.IncludeStandardProperties);
		Assert.Equal(new[] { "Attach(converter)", "Reset()" }, ocx.Calls);
	}

	[Fact]
	public void ConvertersViewAttachesAndHandsTheSelectedConverterBack()
	{
		ConvertersView view = new ConvertersView();
		StandInControl ocx = ActiveXContainer.Place(view);
		object converter = new object();
		view.Selected = "PDF";
		view.Attach("converters");
		// SelectedConverter is put into the control's Properties after Attach. The wrapper must
		// return that exact object, so identity is asserted with Same.
		ocx.Properties["SelectedConverter"] = converter;
		Assert.Equal("PDF", view.Selected);
		Assert.Same(converter, view.SelectedConverter);
		Assert.Equal(new[] { "Attach(converters)" }, ocx.Calls);
	}

	[Fact]
	public void DetailViewSetsReadsAttachesAndRunsCommands()
	{
		DetailView view = new DetailView();
		StandInControl ocx = ActiveXContainer.Place(view);
		view.EnableTooltips = true;
		view.Attach("document");
		// Casting an int to the command enum avoids member names, and the record shows the plain
		// numeric value 4.
		view.ExecuteCommand((DETAILVIEWCOMMAND)4);
		Assert.True(view.EnableTooltips);
		Assert.Equal(new[] { "Attach(document)", "ExecuteCommand(4)" }, ocx.Calls);
	}

	[Fact]
	public void DocumentViewAttachesAndHandsAnAddedDocumentBack()
	{
		DocumentView view = new DocumentView();
		StandInControl ocx = ActiveXContainer.Place(view);
		object document = new object();
		// Answer sets up what the control returns for a named call before that call happens, while
		// the call and its argument are still recorded.
		ocx.Answer("Add", document);
		view.EnableMulticolumn = true;
		view.Attach("document");
		Assert.Same(document, view.Add("Scan"));
		Assert.True(view.EnableMulticolumn);
		Assert.Equal(new[] { "Attach(document)", "Add(Scan)" }, ocx.Calls);
	}

	[Fact]
	public void FontViewSetsReadsAttachesAndRunsCommands()
	{
		FontView view = new FontView();
		StandInControl ocx = ActiveXContainer.Place(view);
		view.BorderVisible = true;
		view.Attach("setting manager");
		view.ExecuteCommand((FONTVIEWCOMMAND)1);
		Assert.True(view.BorderVisible);
		Assert.Equal(new[] { "Attach(setting manager)", "ExecuteCommand(1)" }, ocx.Calls);
	}

	[Fact]
	public void LanguageViewAttachesAndReturnsLanguageInformation()
	{
		LanguageView view = new LanguageView();
		StandInControl ocx = ActiveXContainer.Place(view);
		ocx.Answer("GetLanguageInformation", "English");
		view.ShowRecents = true;
		view.Attach("languages");
		string name = null;
		System.Runtime.InteropServices.ComTypes.IStream image = null;
		// name goes in as null and receives the control's answer through the ref. Only the first
		// record is asserted, so later entries in Calls are left unchecked.
		view.GetLanguageInformation(9, ref name, ref image);
		Assert.True(view.ShowRecents);
		Assert.Equal("English", name);
		Assert.Equal("Attach(languages)", ocx.Calls[0]);
	}

	[Fact]
	public void SettingViewSetsReadsAttachesAndRunsCommands()
	{
		SettingView view = new SettingView();
		StandInControl ocx = ActiveXContainer.Place(view);
		view.Root = "Kernel";
		view.Attach("setting manager");
		view.ExecuteCommand((SETTINGVIEWCOMMAND)3);
		Assert.Equal("Kernel", view.Root);
		Assert.Equal(new[] { "Attach(setting manager)", "ExecuteCommand(3)" }, ocx.Calls);
	}

	[Fact]
	public void ThumbnailViewSetsReadsAttachesAndUpdates()
	{
		ThumbnailView view = new ThumbnailView();
		StandInControl ocx = ActiveXContainer.Place(view);
		view.EnableAlphaBlend = true;
		view.Attach("document");
		view.UpdateCtrl();
		Assert.True(view.EnableAlphaBlend);
		Assert.Equal(new[] { "Attach(document)", "UpdateCtrl()" }, ocx.Calls);
	}

	[Fact]
	public void WFInfoViewSetsReadsAttachesAndRunsCommands()
	{
		WFInfoView view = new WFInfoView();
		StandInControl ocx = ActiveXContainer.Place(view);
		view.Errors = true;
		view.Attach("document");
		view.ExecuteCommand((WFINFOVIEWCOMMAND)2);
		Assert.True(view.Errors);
		Assert.Equal(new[] { "Attach(document)", "ExecuteCommand(2)" }, ocx.Calls);
	}

	[Fact]
	public void WorkflowAssistantDialogAttachesAndModifiesAWorkflow()
	{
		WorkflowAssistantDialog dialog = new WorkflowAssistantDialog();
		StandInControl ocx = ActiveXContainer.Place(dialog);
		dialog.ShowSave = true;
		dialog.Attach("engine");
		dialog.ModifyWorkflowEx("scan.wfl", 2);
		Assert.True(dialog.ShowSave);
		Assert.Equal(new[] { "Attach(engine)", "ModifyWorkflowEx(scan.wfl, 2)" }, ocx.Calls);
	}

	[Fact]
	public void WorkflowBarAttachesDocumentAndEngineAndReturnsItsIdealSize()
	{
		WorkflowBar bar = new WorkflowBar();
		StandInControl ocx = ActiveXContainer.Place(bar);
		// The two answers fill the two ref parameters in order. The record shows "0, 0" because it
		// logs the values passed in, which the answers then replace.
		ocx.Answer("GetIdealSize", 120, 40);
		bar.ButtonWidth = 64;
		bar.Attach("document");
		bar.AttachEngine("engine");
		int width = 0, height = 0;
		bar.GetIdealSize(ref width, ref height);
		Assert.Equal(64, bar.ButtonWidth);
		Assert.Equal(new[] { 120, 40 }, new[] { width, height });
		Assert.Equal(new[] { "Attach(document)", "AttachEngine(engine)", "GetIdealSize(0, 0)" }, ocx.Calls);
	}

	[Theory]
	[InlineData(typeof(CharacterBar))]
	[InlineData(typeof(ConverterView))]
	[InlineData(typeof(ConvertersView))]
	[InlineData(typeof(DetailView))]
	[InlineData(typeof(DocumentView))]
	[InlineData(typeof(FontView))]
	[InlineData(typeof(LanguageView))]
	[InlineData(typeof(SettingView))]
	[InlineData(typeof(ThumbnailView))]
	[InlineData(typeof(WFInfoView))]
	[InlineData(typeof(WorkflowAssistantDialog))]
	[InlineData(typeof(WorkflowBar))]
	public void WithoutAnOcxEveryWrapperThrowsInvalidActiveXState(Type control)
	{
		// No Place here, and Detach is invoked through reflection, so the wrapper's own exception
		// arrives as the InnerException of a TargetInvocationException.
		object wrapper = Activator.CreateInstance(control);
		TargetInvocationException e = Assert.Throws<TargetInvocationException>(() => control.GetMethod("Detach").Invoke(wrapper, null));
		Assert.IsType<AxHost.InvalidActiveXStateException>(e.InnerException);
	}

	[Fact]
	public void CommandStateOverloadsReturnTheirFlagsInTheirOwnOrder()
	{
		ConverterView view = new ConverterView();
		StandInControl ocx = ActiveXContainer.Place(view);
		// Answer values are positional: true goes to whichever ref parameter comes first.
		ocx.Answer("GetCommandState", true, false);
		bool enabled = false, isChecked = false;
		view.GetCommandState(1, ref enabled, ref isChecked);
		Assert.Equal(new[] { true, false }, new[] { enabled, isChecked });
		enabled = isChecked = false;
		// This overload is called with isChecked in the first position. The same answer lands true
		// there, showing that each overload fills its own parameter order.
		view.GetCommandState((CONVERTERVIEWCOMMAND)1, ref isChecked, ref enabled);
		Assert.Equal(new[] { true, false }, new[] { isChecked, enabled });
	}

	[Fact]
	public void ConverterEventsReachHandlersWithTheirRefValuesGoingBack()
	{
		ConvertersView view = new ConvertersView();
		StandInControl ocx = ActiveXContainer.Place(view);
		object converter = new object(), received = null;
		// The handler receives the converter and name by value and writes displayName and cancel
		// through ref. Those writes must reach shown and cancelled after the raise, turning "PDF"
		// into "PDF (mine)".
		Subscribe(() => view.OnAddConverter += (object c, string name, ref string displayName, ref bool cancel) =>
		{
			received = c;
			displayName = name + " (mine)";
			cancel = true;
		});
		string shown = "PDF";
		bool cancelled = false;
		// Raise calls the given method on the sink the wrapper advised for that interface, just as
		// the control would when firing the event.
		ocx.Raise<IConvertersViewEvents>(sink => sink.FireAddConverter(converter, "PDF", ref shown, ref cancelled));
		Assert.Same(converter, received);
		Assert.Equal("PDF (mine)", shown);
		Assert.True(cancelled);
	}

	[Fact]
	public void UIHelperCallbacksReachTheirOwnHandlersOnly()
	{
		ConverterView view = new ConverterView();
		StandInControl ocx = ActiveXContainer.Place(view);
		bool modified = false;
		Subscribe(() => view.OnSetToolTip += (int id, ref string toolTip) => toolTip = "tip " + id);
		Subscribe(() => view.OnModified += () => modified = true);
		string text = null;
		// A tooltip request on the UI helper callback must reach OnSetToolTip alone, giving "tip
		// 7" for id 7. modified staying false shows that OnModified did not run.
		ocx.Raise<ICmnVisualUIHelperCallback>(sink => sink.FireSetToolTip(7, ref text));
		Assert.Equal("tip 7", text);
		Assert.False(modified);
		ocx.Raise<IConverterViewEvents>(sink => sink.FireModified());
		Assert.True(modified);
	}

	[Fact]
	public void RemovingAHandlerThatWasNeverAddedKeepsTheDocumentSinkConnected()
	{
		DocumentView view = new DocumentView();
		StandInControl ocx = ActiveXContainer.Place(view);
		int selected = 0;
		Subscribe(() => view.OnSelectedDocumentChanged += (index, document) => selected = index);
		Subscribe(() => view.OnDocumentTitleChanged += (index, document, title) => { });
		// Removing a delegate that was never added must leave the sink connected, so the following
		// raise still sets selected to 3.
		view.OnCloseDocument -= (index, document) => { };
		ocx.Raise<IDocumentViewEvents>(sink => sink.FireSelectedDocumentChanged(3, null));
		Assert.Equal(3, selected);
	}

	[Fact]
	public void AnUnsubscribeBeforeAnySubscribeLetsNoLaterRemoveDisconnectTheOthers()
	{
		ConvertersView view = new ConvertersView();
		StandInControl ocx = ActiveXContainer.Place(view);
		string selected = null;
		ConvertersView.CloneConverterHandler clone = (object c, string name, ref bool cancel) => { };
		// A remove with nothing subscribed comes first. After the three adds below and the removal
		// of clone, the select handler must still be reached.
		view.OnSelectConverter -= (c, name) => { };
		Subscribe(() => view.OnSelectConverter += (c, name) => selected = name);
		Subscribe(() => view.OnRemoveConverter += (object c, string name, ref bool cancel) => { });
		Subscribe(() => view.OnCloneConverter += clone);
		// With the undercount described on Subscribe, this is the remove made when two
		// subscriptions are left.
		view.OnCloneConverter -= clone;
		ocx.Raise<IConvertersViewEvents>(sink => sink.FireSelectConverter(null, "PDF"));
		Assert.Equal("PDF", selected);
	}

	[Fact]
	public void WorkflowBarResourceRequestsAreAnsweredByTheHandler()
	{
		WorkflowBar bar = new WorkflowBar();
		StandInControl ocx = ActiveXContainer.Place(bar);
		object resources = new object();
		Subscribe(() => bar.OnGetResources += (RESOURCE_TYPE type, ref object answer) => answer = resources);
		object given = null;
		// The resource request comes through IResourceProvider rather than a view event interface.
		// The handler's ref answer is the object the caller gets back.
		ocx.Raise<IResourceProvider>(sink => sink.FireGetResources((RESOURCE_TYPE)0, ref given));
		Assert.Same(resources, given);
	}

	/// <summary>
	/// Under Mono the wrappers' Advise ends with Marshal.ReleaseComObject, which refuses the
	/// managed stand-in once the sink is advised and the handler kept.
	/// That refusal comes before the first Advise of a sink counts it, so the wrappers count one
	/// subscription fewer than there are, and a remove disconnects when two are left.
	/// </summary>
	private static void Subscribe(Action subscribe)
	{
		// Only ArgumentException is swallowed, so any other exception still fails the test, and
		// each later raise shows whether the handler took effect.
		try
		{
			subscribe();
		}
		catch (ArgumentException)
		{
		}
	}
}
