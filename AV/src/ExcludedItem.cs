/// <summary>
/// One always allowed item (exclusion).
/// </summary>
public sealed class ExcludedItem
{
	public ExcludedItem(string value, AlwaysAllowedType type)
	{
		Value = value;
		Type = type;
	}

	public string Value { get; }

	public AlwaysAllowedType Type { get; }
}
