/// <summary>
/// The store an Android build is made for; GSSdk takes that store's ids.
/// </summary>
public enum AndroidStore {
	GooglePlay,
	Amazon
}
