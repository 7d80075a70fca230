/// <summary>
/// Hands an argument on to the control. The wrappers pass SDK objects, which the control takes as
/// they are, so the argument is returned unchanged.
/// </summary>
internal class GlobalInConverter
{
	public static object ObjectToObject(object obj)
	{
		return obj;
	}
}
