/// <summary>
/// Four plus-button sizes with implicit values 0 through 3, standard last.
/// </summary>
public enum AN_PlusBtnSize {

	SIZE_SMALL,
	SIZE_MEDIUM,
    SIZE_TALL,
	SIZE_STANDARD
}
