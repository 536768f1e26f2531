/// <summary>
/// A manager on the GameManagers object: Managers calls Startup on each one in order and waits
/// until every status is Started.
/// </summary>
public interface IGameManager {
	ManagerStatus status { get; }

	void Startup();
}
