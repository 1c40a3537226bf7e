namespace ClassicardLib.Shared.Model
{
	// List of all available rule sets
	public interface ISupportedRuleSets
	{
		int Count							{ get; }
		IRuleSetInfo this[int index]		{ get; }
	}
}
