/// <summary>
/// Lists four size options, numbered from zero in declaration order.
/// </summary>
public enum AN_PlusBtnSize
{
	SIZE_SMALL,
	SIZE_MEDIUM,
	SIZE_TALL,
	SIZE_STANDARD
}
