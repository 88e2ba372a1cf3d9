/// <summary>
/// Values run 0 to 9 without gaps. Music, being 0, is the default.
/// </summary>
public enum AN_ExternalStorageType {
	
	Music = 0,
	
	Podcasts = 1,
	
	///Ringtones included in the standard Audio.Media.RINGTONES_DIRECTORY directory
	Ringtones = 2,

	Alarms = 3,
	
	Notifications = 4,
	
	Pictures = 5,
	
	Movies = 6,
	
	Download = 7,
	
	DCIM = 8,
	
	Documents = 9
	
}
