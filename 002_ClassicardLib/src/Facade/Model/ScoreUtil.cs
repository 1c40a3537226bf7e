/*
 * ScoreUtil has only an empty constructor and does nothing.
 */
using ClassicardLib.Server.Model;


namespace ClassicardLib.Facade.Model
{
	class ScoreUtil
	{
		public ScoreUtil()
		{

		}
	}
}
