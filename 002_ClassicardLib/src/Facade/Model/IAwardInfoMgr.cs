namespace ClassicardLib.Facade.Model
{
	/// <summary>
	/// The game's award information; no member of it is read yet.
	/// </summary>
	public interface IAwardInfoMgr
	{
	}
}
