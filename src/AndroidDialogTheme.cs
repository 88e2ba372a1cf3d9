/// <summary>
/// Five dialog theme choices, implicitly numbered 0 through 4 in order.
/// </summary>
public enum AndroidDialogTheme {
	
	ThemeDeviceDefaultDark, 
	ThemeDeviceDefaultLight, 
	ThemeHoloDark, 
	ThemeHoloLight, 
	ThemeTraditional
}
