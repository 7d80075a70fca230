/// <summary>
/// Hands an object from the control back to the caller; the control gives SDK objects, which the
/// caller takes as they are, so it is returned unchanged.
/// </summary>
internal class IThumbnailViewEventsConvertOutParameter
{
	public static object ObjectToObject(object obj)
	{
		return obj;
	}
}
