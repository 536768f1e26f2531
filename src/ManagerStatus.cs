/// <summary>
/// The default value is Shutdown, so a manager counts as ready only once it sets Started.
/// </summary>
public enum ManagerStatus {
	Shutdown,
	Started
}
