/// <summary>
/// One rotation of full-screen ads, set in the inspector. GSSdk.ShowSequence keeps Count, the
/// slot to play next, and isFirst, which stays true until the first call.
/// </summary>
[System.Serializable]
public class AdSequence {
	public AdNetwork[] adSequence;
	public bool skipFirst;
	public int Count;
	public bool isFirst = true;
}
