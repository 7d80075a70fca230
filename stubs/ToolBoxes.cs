/*
 * Stand-in declarations for the imaging SDK's toolbox type library, which can't be had here: the
 * interface each ActiveX control answers, its event interface and the enums they use. Only the
 * members the wrappers in ToolBoxes call or implement are declared, with the types those calls
 * need; OLE colours are uint, as AxHost's colour helpers take them. Event interfaces list the Fire
 * methods their sink classes implement, so a control (or the stand-in control) raises events
 * through them. The language picker's types stand in the two namespaces that LanguageView imports.
 */
using System;
using System.Runtime.InteropServices.ComTypes;

namespace Normenex.JalveRix.CSDK.ToolBoxes
{
	public enum CHARACTERBARCOMMAND { }
	public enum CHARACTERBARALIGNMENT { }
	public enum CHARACTERBARVISIBILITY { }
	public enum CHARACTERBARLOCK { }
	public enum CHARACTERBARRANGE { }
	public enum CONVERTERVIEWCOMMAND { }
	public enum CONVERTERSVIEWCOMMAND { }
	public enum DETAILVIEWCOMMAND { }
	public enum DETAILVIEWCOLUMNORDER { }
	public enum FONTVIEWCOMMAND { }
	public enum SETTINGVIEWCOMMAND { }
	public enum THUMBNAILVIEWCOMMAND { }
	public enum WFINFOVIEWCOMMAND { }
	public enum WFINFOVIEWCOLUMNORDER { }
	public enum WFINFOVIEWSEVERITY { }
	public enum WORKFLOWBARCOMMAND { }
	public enum WORKFLOWBARMODE { }

	public interface ICharacterBar
	{
		void Attach(object Document);
		void Detach();
		void GetCommandState(CHARACTERBARCOMMAND Command, out bool Checked, out bool Enabled);
		void ExecuteCommand(CHARACTERBARCOMMAND Command);
		int LineHeight(int LineCount, CHARACTERBARALIGNMENT Alignment);
		bool Bar { get; set; }
		int BarLineCount { get; set; }
		CHARACTERBARVISIBILITY Visibility { get; set; }
		CHARACTERBARLOCK Lock { get; set; }
		bool SupportedCharactersOnly { get; set; }
		void GetBarSize(ref int Width, ref int Height, CHARACTERBARALIGNMENT Alignment, bool Commit);
		CHARACTERBARRANGE[] CharacterSets { get; set; }
		string RecentCharacters { get; set; }
		void RefreshCharacters();
	}

	public interface ICharacterBarEvents
	{
		void FireSetLineCount(int Count);
		void FireCharacter(ushort Character);
		void FireAddRange(CHARACTERBARRANGE Range, ref bool Cancel);
		void FireRangeChanged(CHARACTERBARRANGE Range, bool Enabled);
		void FireRangeChanging(CHARACTERBARRANGE Range, bool Enabled, ref bool Cancel);
		void FireOfflineSupportedCharacters(ushort[] Characters, ref bool[] Supported);
		void FireOfflineEnabledCharacters(ushort[] Characters, ref bool[] Enabled);
	}

	public interface IConverterView
	{
		bool BorderVisible { get; set; }
		bool Dirty { get; set; }
		bool IncludeStandardProperties { get; set; }
		void Attach(object Converter);
		void Detach();
		void Reset();
		void Renew();
		void GetCommandState(CONVERTERVIEWCOMMAND Command, out bool Checked, out bool Enabled);
		void ExecuteCommand(CONVERTERVIEWCOMMAND Command);
	}

	public interface IConverterViewEvents
	{
		void FireModified();
		void FireResetApplied();
	}

	public interface IConvertersView
	{
		bool BorderVisible { get; set; }
		void Attach(object Converters);
		void Detach();
		string Selected { get; set; }
		object SelectedConverter { get; }
		void GetCommandState(CONVERTERSVIEWCOMMAND Command, out bool Checked, out bool Enabled);
		void ExecuteCommand(CONVERTERSVIEWCOMMAND Command);
	}

	public interface IConvertersViewEvents
	{
		void FireAddConverter(object Converter, string ConverterName, ref string DisplayName, ref bool Cancel);
		void FireSelectConverter(object Converter, string ConverterName);
		void FireCloneConverter(object Converter, string ConverterName, ref bool Cancel);
		void FireRemoveConverter(object Converter, string ConverterName, ref bool Cancel);
		void FireEditConverter(object Converter, string ConverterName, ref bool Cancel);
	}

	public interface IDetailView
	{
		void Attach(object Document);
		void Detach();
		DETAILVIEWCOLUMNORDER Columns { get; set; }
		void GetCommandState(DETAILVIEWCOMMAND Command, out bool Checked, out bool Enabled);
		void ExecuteCommand(DETAILVIEWCOMMAND Command);
		bool EnablePageDrag { get; set; }
		bool EnablePageDropSameDoc { get; set; }
		bool EnablePageDropOtherDoc { get; set; }
		uint BackColor { get; set; }
		uint TextColor { get; set; }
		bool BorderVisible { get; set; }
		bool EnableTooltips { get; set; }
	}

	public interface IDetailViewEvents
	{
		void FireRemovePages(object Document, ref bool Cancel);
	}

	public interface IDocumentView
	{
		void Attach(object IproObject);
		void Detach();
		void UpdateCtrl();
		void GetCommandState(THUMBNAILVIEWCOMMAND Command, out bool Checked, out bool Enabled);
		void ExecuteCommand(THUMBNAILVIEWCOMMAND Command);
		UNITTYPE MeasurementUnits { get; set; }
		bool EnableAlphaBlend { get; set; }
		bool EnableTooltips { get; set; }
		bool BorderVisible { get; set; }
		uint BackgroundColor { get; set; }
		bool EnableMulticolumn { get; set; }
		bool EnablePageDrag { get; set; }
		bool EnablePageDropFromSameDocument { get; set; }
		bool EnablePageDropFromOtherDocument { get; set; }
		uint IconBackgroundColor { get; set; }
		bool OneClickActivate { get; set; }
		void DetachAll(bool CloseAll);
		object Add(string Name);
		void Remove(object Document, bool Close);
		void Select(object Document);
		string GetTitle(object Document);
		void SetTitle(object Document, string Title);
		int Count { get; }
		int Current { get; }
	}

	public interface IDocumentViewEvents
	{
		void FireSelectedDocumentChanged(int Index, object Document);
		void FireDocumentTitleChanged(int Index, object Document, string Title);
		void FireCloseDocument(int Index, object Document);
		void FireRegisterDocument(string WorkingFileName);
		void FireUnregisterDocument(string WorkingFileName);
		void FireRemovePages(object Document, ref bool Cancel);
	}

	public interface IFontView
	{
		bool BorderVisible { get; set; }
		void Attach(object SettingManager);
		void Detach();
		void GetCommandState(FONTVIEWCOMMAND Command, out bool Checked, out bool Enabled);
		void ExecuteCommand(FONTVIEWCOMMAND Command);
	}

	public interface IFontViewEvents
	{
		void FireAddFont(string FontName, ref bool Cancel);
		void FireFontChanged(string FontName, bool Enabled);
		void FireFontChanging(string FontName, bool Enabled, ref bool Cancel);
	}

	public interface ISettingView
	{
		bool BorderVisible { get; set; }
		void Attach(object SettingManager);
		void Detach();
		bool Hexadecimal { get; set; }
		bool ShowHiddens { get; set; }
		bool UserShowHiddens { get; set; }
		string Root { get; set; }
		void GetCommandState(SETTINGVIEWCOMMAND Command, out bool Checked, out bool Enabled);
		void ExecuteCommand(SETTINGVIEWCOMMAND Command);
		bool ShowNumericEnums { get; set; }
	}

	public interface ISettingViewEvents
	{
		void FireAddNode(object SettingNode, string NodeName, ref string DisplayName, ref bool Cancel);
		void FireTranslateValues(object SettingNode, string NodeName, object Values, ref object ValueNames);
		void FireInputError(object SettingNode, string NodeName, string FailedInput);
	}

	public interface IThumbnailView
	{
		void Attach(object IproObject);
		void Detach();
		void UpdateCtrl();
		void GetCommandState(THUMBNAILVIEWCOMMAND Command, out bool Checked, out bool Enabled);
		void ExecuteCommand(THUMBNAILVIEWCOMMAND Command);
		UNITTYPE MeasurementUnits { get; set; }
		bool EnableAlphaBlend { get; set; }
		bool EnableTooltips { get; set; }
		bool BorderVisible { get; set; }
		uint BackgroundColor { get; set; }
		bool EnableMulticolumn { get; set; }
		bool EnablePageDrag { get; set; }
		bool EnablePageDropFromSameDocument { get; set; }
		bool EnablePageDropFromOtherDocument { get; set; }
		uint IconBackgroundColor { get; set; }
		bool OneClickActivate { get; set; }
	}

	public interface IThumbnailViewEvents
	{
		void FireRemovePages(object Document, ref bool Cancel);
	}

	public interface IWFInfoView
	{
		bool BorderVisible { get; set; }
		void Attach(object Document);
		void Detach();
		WFINFOVIEWCOLUMNORDER Columns { get; set; }
		bool Errors { get; set; }
		bool Warnings { get; set; }
		bool Info { get; set; }
		bool Buttons { get; set; }
		bool Progress { get; set; }
		WFINFOVIEWSEVERITY Severity { get; }
		void GetCommandState(WFINFOVIEWCOMMAND Command, out bool Checked, out bool Enabled);
		void ExecuteCommand(WFINFOVIEWCOMMAND Command);
	}

	public interface IWFInfoViewEvents
	{
		void FireSetSeverity(WFINFOVIEWSEVERITY Severity);
		void FireDisplayString(int Code, ref string Text);
	}

	public interface IWorkflowAssistantDialog
	{
		void Attach(object Engine);
		void Detach();
		void CreateWorkflow(string WFFile);
		void ModifyWorkflow(string WFFile);
		void ModifyWorkflowEx(string WFFile, int lFirstStepIndex);
		IntPtr ParentWindowHandle { set; }
		bool ShowLoadFiles { get; set; }
		bool ShowScanImages { get; set; }
		bool ShowLoadFromSharePoint { get; set; }
		bool ShowLoadFromFTP { get; set; }
		bool ShowLoadFromODMA { get; set; }
		bool ShowLoadFromLotusNotes { get; set; }
		bool ShowOpenOPD { get; set; }
		bool ShowEnhanceImages { get; set; }
		bool ShowZoneImages { get; set; }
		bool ShowRecognize { get; set; }
		bool ShowCorrectResult { get; set; }
		bool ShowSaveToSharePoint { get; set; }
		bool ShowSendInMail { get; set; }
		bool ShowSaveToFTP { get; set; }
		bool ShowSave { get; set; }
		bool ShowSaveToODMA { get; set; }
		bool ShowSaveToClipboard { get; set; }
		bool ShowSaveAsOPD { get; set; }
		bool ShowLoadDigitalCameraFiles { get; set; }
		bool ShowMarkText { get; set; }
		bool ShowExtractFormData { get; set; }
		int EditMode { get; set; }
		bool ShowSaveToDropbox { get; set; }
		bool ShowLoadFromDropbox { get; set; }
		bool ShowSaveToEvernote { get; set; }
		bool ShowLoadFromEvernote { get; set; }
	}

	public interface IWorkflowBar
	{
		void Attach(object Document);
		void Detach();
		void AttachEngine(object Engine);
		void DetachEngine();
		void GetIdealSize(out int Width, out int Height);
		void AdviseSize(int Width, int Height);
		void ExecuteCommand(WORKFLOWBARCOMMAND Command);
		void GetCommandState(WORKFLOWBARCOMMAND Command, out bool Checked, out bool Enabled);
		WORKFLOWBARMODE Mode { get; set; }
		bool Compact { get; set; }
		int ButtonWidth { get; set; }
		bool CompactButton { get; set; }
		string Workflow { get; }
	}

	public interface IWorkflowBarEvents
	{
		void FireAdviseSize(int Width, int Height);
		void FireAddingCommand(WORKFLOWBARCOMMAND Command, ref bool Cancel);
		void FireCommandSelected(WORKFLOWBARCOMMAND Command);
		void FireStartingWorkflow(object WFHandler, WORKFLOWBARMODE Mode, object Type, bool Continued, ref bool SkipDefault, ref bool Cancel);
	}
}

namespace Normenex.JalveRix.CSDK.ComponentFramework
{
	public interface ILanguageView
	{
		bool BorderVisible { get; set; }
		void Attach(object RecognitionLanguages);
		void Detach();
		void GetCommandState(Normenex.JalveRix.CSDK.Common.LANGUAGEVIEWCOMMAND Command, out bool Checked, out bool Enabled);
		void ExecuteCommand(Normenex.JalveRix.CSDK.Common.LANGUAGEVIEWCOMMAND Command);
		bool ShowRecents { get; set; }
		bool HighlightRecents { get; set; }
		void GetLanguageInformation(int Language, out string LanguageName, out IStream LanguageImage);
	}

	public interface ILanguageViewEvents
	{
		void FireAddLanguage(int Language, ref bool Cancel);
		void FireLanguageChanged(int Language, bool Enabled);
		void FireLanguageChanging(int Language, bool Enabled, ref bool Cancel);
	}
}

namespace Normenex.JalveRix.CSDK.Common
{
	public enum LANGUAGEVIEWCOMMAND { }
}
