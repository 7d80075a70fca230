using System;
using System.Windows.Forms;
using Normenex.JalveRix.CSDK;
using Normenex.JalveRix.CSDK.ToolBoxes;

/// <summary>
/// Creates each of the twelve toolbox controls, gives it the stand-in OCX in place of the SDK's
/// control, sets and reads a property, runs a command and an Attach that passes through the
/// converters, and prints what the stand-in received and returned.
/// </summary>
internal class Program
{
	/// <summary>
	/// AxHost refuses to create a control on a thread that is not a single-threaded apartment, so
	/// Main must run in STA.
	/// </summary>
	[STAThread]
	private static void Main()
	{
		Run(new CharacterBar(), (bar, ocx) =>
		{
			bar.RecentCharacters = "äöü";
			Console.WriteLine("RecentCharacters = " + bar.RecentCharacters);
			bar.Attach("document");
			bar.ExecuteCommand(3);
			// GetCommandState returns void, so both values fill the by-ref parameters of
			// ICharacterBar.GetCommandState in declaration order: true goes to Checked and false
			// to Enabled.
			ocx.Answer("GetCommandState", true, false);
			bool enabled = false, isChecked = false;
			bar.GetCommandState(3, ref enabled, ref isChecked);
			Console.WriteLine("GetCommandState(3) -> Enabled=" + enabled + " Checked=" + isChecked);
		});
		Run(new ConverterView(), (view, ocx) =>
		{
			view.IncludeStandardProperties = true;
			Console.WriteLine("IncludeStandardProperties = " + view.IncludeStandardProperties);
			view.Attach("converter");
			view.ExecuteCommand((CONVERTERVIEWCOMMAND)1);
		});
		Run(new ConvertersView(), (view, ocx) =>
		{
			view.Selected = "PDF";
			Console.WriteLine("Selected = " + view.Selected);
			view.Attach("converters");
			view.ExecuteCommand((CONVERTERSVIEWCOMMAND)2);
			ocx.Properties["SelectedConverter"] = "PDF converter";
			Console.WriteLine("SelectedConverter = " + view.SelectedConverter);
		});
		Run(new DetailView(), (view, ocx) =>
		{
			view.EnableTooltips = true;
			Console.WriteLine("EnableTooltips = " + view.EnableTooltips);
			view.Attach("document");
			view.ExecuteCommand((DETAILVIEWCOMMAND)4);
		});
		Run(new DocumentView(), (view, ocx) =>
		{
			view.EnableMulticolumn = true;
			Console.WriteLine("EnableMulticolumn = " + view.EnableMulticolumn);
			view.Attach("document");
			view.ExecuteCommand(5);
			// Answers are keyed by method name alone, so every later Add call, whatever its
			// argument, returns "new document".
			ocx.Answer("Add", "new document");
			Console.WriteLine("Add(\"Scan\") -> " + view.Add("Scan"));
		});
		Run(new FontView(), (view, ocx) =>
		{
			view.BorderVisible = true;
			Console.WriteLine("BorderVisible = " + view.BorderVisible);
			view.Attach("setting manager");
			view.ExecuteCommand((FONTVIEWCOMMAND)1);
		});
		Run(new LanguageView(), (view, ocx) =>
		{
			view.ShowRecents = true;
			Console.WriteLine("ShowRecents = " + view.ShowRecents);
			view.Attach("recognition languages");
			view.ExecuteCommand(2);
			ocx.Answer("GetLanguageInformation", "English", null);
			string name = null;
			System.Runtime.InteropServices.ComTypes.IStream image = null;
			view.GetLanguageInformation(9, ref name, ref image);
			Console.WriteLine("GetLanguageInformation(9) -> " + name);
		});
		Run(new SettingView(), (view, ocx) =>
		{
			view.Root = "Kernel";
			Console.WriteLine("Root = " + view.Root);
			view.Attach("setting manager");
			view.ExecuteCommand((SETTINGVIEWCOMMAND)3);
		});
		Run(new ThumbnailView(), (view, ocx) =>
		{
			view.EnableAlphaBlend = true;
			Console.WriteLine("EnableAlphaBlend = " + view.EnableAlphaBlend);
			view.Attach("document");
			view.ExecuteCommand((THUMBNAILVIEWCOMMAND)1);
		});
		Run(new WFInfoView(), (view, ocx) =>
		{
			view.Errors = true;
			Console.WriteLine("Errors = " + view.Errors);
			view.Attach("document");
			view.ExecuteCommand((WFINFOVIEWCOMMAND)2);
		});
		Run(new WorkflowAssistantDialog(), (dialog, ocx) =>
		{
			dialog.ShowSave = true;
			Console.WriteLine("ShowSave = " + dialog.ShowSave);
			dialog.Attach("engine");
			dialog.CreateWorkflow("new.wfl");
		});
		Run(new WorkflowBar(), (bar, ocx) =>
		{
			bar.ButtonWidth = 64;
			Console.WriteLine("ButtonWidth = " + bar.ButtonWidth);
			bar.Attach("document");
			bar.AttachEngine("engine");
			bar.ExecuteCommand((WORKFLOWBARCOMMAND)1);
		});
	}

	private static void Run<T>(T control, Action<T, StandInControl> use) where T : AxHost
	{
		Console.WriteLine("== " + typeof(T).Name);
		StandInControl ocx = ActiveXContainer.Place(control);
		use(control, ocx);
		foreach (var property in ocx.Properties)
			Console.WriteLine("  stand-in property " + property.Key + " = " + property.Value);
		// Each entry is the method name followed by its arguments joined with commas, for example
		// ExecuteCommand(1). Property gets and sets and connection-point calls are not logged
		// here.
		foreach (string call in ocx.Calls)
			Console.WriteLine("  stand-in call " + call);
	}
}
