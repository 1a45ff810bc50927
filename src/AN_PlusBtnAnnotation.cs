/// <summary>
/// Lists three annotation modes, numbered zero to two in declaration order.
/// </summary>
public enum AN_PlusBtnAnnotation
{
	ANNOTATION_NONE,
	ANNOTATION_BUBBLE,
	ANNOTATION_INLINE
}
