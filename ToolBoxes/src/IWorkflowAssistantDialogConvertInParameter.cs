/// <summary>
/// Forwards its argument to GlobalInConverter.ObjectToObject and returns that result unchanged.
/// </summary>
internal class IWorkflowAssistantDialogConvertInParameter
{
	public static object ObjectToObject(object obj)
	{
		return GlobalInConverter.ObjectToObject(obj);
	}
}
