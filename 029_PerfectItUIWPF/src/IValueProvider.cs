/// <summary>
/// Declares a refreshable source that reports whether it is available and returns its value as an
/// untyped object.
/// </summary>
internal interface IValueProvider
{
	bool IsAvailable();

	object GetValue();

	void Refresh();
}
