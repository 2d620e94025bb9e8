/// <summary>
/// PlayerPrefs keys: COIN holds the balance; LEVEL + a zero-based level index holds 1 once that
/// level is passed.
/// </summary>
public class memoryMessage
{
    public const string COIN = "COIN";
    public const string LEVEL = "LEVEL";
}
