/// <summary>
/// Forwards its argument to GlobalInConverter.ObjectToObject and returns that result unchanged.
/// </summary>
internal class IConvertersViewConvertInParameter
{
	public static object ObjectToObject(object obj)
	{
		return GlobalInConverter.ObjectToObject(obj);
	}
}
