/// <summary>
/// Annotation styles for a plus button, implicitly numbered 0 to 2.
/// </summary>
public enum AN_PlusBtnAnnotation {
	
	ANNOTATION_NONE,
	ANNOTATION_BUBBLE,
    ANNOTATION_INLINE
}
