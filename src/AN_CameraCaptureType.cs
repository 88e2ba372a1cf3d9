/// <summary>
/// Thumbnail is 0, so it is the value of an unset field.
/// </summary>
public enum AN_CameraCaptureType {
	Thumbnail = 0, // high quality, 160x120
	FullSizePhoto = 1 //32 bit of colors, size depends on device
}
