namespace ClassicardLib.Facade.Model
{
	public interface ITricks
	{
		// Note: If the context is know - e.g. in Last-Minute Card play, one might use
		//       Stack for efficiency. But for rule development, static code analysis
		//       where this is clear is too complicated and a source of errors.
		ICardList Cards								{ get; }
		int Count									{ get; }

		object Tag									{ get; set; }
	}
}
