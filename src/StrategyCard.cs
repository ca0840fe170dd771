/// <summary>
/// A strategy card that records only whether it has been used.
/// </summary>
public class StrategyCard {
	public bool used;
}
