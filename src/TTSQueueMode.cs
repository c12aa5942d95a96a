/// <summary>
/// Two queue modes, Flush and Add, with implicit values 0 and 1.
/// </summary>
public enum TTSQueueMode
{
	Flush,
	Add,
}
