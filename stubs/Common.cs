/*
 * Stand-in declarations for the shared part of the imaging SDK's type library, which can't be had
 * here: the UI helper every control answers, its callback, the resource interfaces and the workflow
 * bar's creator, closer, importer and modifier callbacks. Only the members the wrappers in
 * ToolBoxes call or implement are declared. Callback interfaces list the Fire methods their sink
 * classes implement, so a control (or the stand-in control) raises events through them.
 */
using System;

namespace Normenex.JalveRix.CSDK
{
	public interface ICmnVisualUIHelper
	{
		void GetCommandState(int CommandID, out bool Enabled, out bool Checked);
		void ExecuteCommand(int CommandID);
		IntPtr GetMenu(int CommandID);
		string GetMenuString(int CommandID);
		string GetMessageString(int CommandID);
		void SetUILang(int lID);
		void SetCommandHelpID(int CommandID, int HelpID);
		void SetHelpID(int HelpID);
	}

	public interface ICmnVisualUIHelperCallback
	{
		void FireSetMessageString(string MessageString);
		void FireSetHelp(int ID);
		void FireSetToolTip(int ID, ref string ToolTip);
		void FireEnterModal(ref bool Cancel);
		void FireLeaveModal();
	}

	public enum RESOURCE_TYPE
	{
	}

	public enum UNITTYPE
	{
	}

	public interface IResourceProvider
	{
		void FireGetResources(RESOURCE_TYPE Type, ref object Resources);
		void FireResourceCreated(RESOURCE_TYPE Type, object Resource);
		void FireResourceChanged(RESOURCE_TYPE Type, object Resource);
		void FireResourceSelectionChanged(RESOURCE_TYPE Type, object Resource);
	}

	public interface IResourceUser
	{
		void ResourceAdded(RESOURCE_TYPE Type, object Resource);
		void ResourceChanged(RESOURCE_TYPE Type, object Resource);
		void ResourceDeleted(RESOURCE_TYPE Type, object Resource);
		void ResourceInvalidated(RESOURCE_TYPE Type);
		void ResourceSelectionChanged(RESOURCE_TYPE Type, object Resource);
	}

	public interface IWorkflowCreator
	{
		void FireCreateWorkflow();
	}

	public interface IWorkflowImporter
	{
		void FireImportWorkflow();
	}

	public interface IWorkflowModifier
	{
		void FireModifyWorkflow(int StepIndex, bool ReadOnly);
	}

	public interface IDocumentCreator
	{
		void FireCreateDocument();
	}

	public interface IScannerCreator
	{
		void FireCreateScanner();
	}

	public interface IDocumentCloser
	{
		void FireCloseDocument();
	}

	public interface IApplicationCloser
	{
		void FireCloseApplication();
	}

	public interface IMachineCloser
	{
		void FireCloseMachine();
	}
}
