/// <summary>
/// The types of achievements GooglePlay supports.
/// 
/// A standard achievement is achieved all at once.
/// 
/// An incremental achievement has a step count that must be completed
/// before the overall achievement is achieved (in other words, they are a
/// measure of progress towards completion of a task). Incremental
/// achievements can have their progress changed by 
/// GoogleApiClient.Achievements.increment(string,int).
/// This is so that independent clients can contribute to the progress of
/// the same incremental achievement without returning the whole list of
/// achievements.
/// </summary>
public enum GPAchievementType
{
	/// <summary>
	/// TYPE_STANDARD, being 0, is the default. A field left unset reads as standard, never as
	/// incremental.
	/// </summary>
	TYPE_STANDARD = 0,
	TYPE_INCREMENTAL = 1
}
