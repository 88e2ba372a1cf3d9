/// <summary>
/// Push notification service choices, explicitly numbered 0, 1 and 2.
/// </summary>
public enum AN_PushNotificationService {
	Google   = 0,
	OneSignal = 1,
	Parse = 2
}
