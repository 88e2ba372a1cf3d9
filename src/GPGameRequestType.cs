/// <summary>
/// Game request kinds: gift is 1, wish is 2; 0 names none.
/// </summary>
public enum GPGameRequestType {
	TYPE_GIFT = 1,
	TYPE_WISH = 2
}
