/*
 * Defines the textures the card game's views draw: suit icons, the card sheet, gamer tag frames
 * and status icons, awards, the dealer icon, table mats, point sprites and a timer. These come on
 * top of the base texture manager, which supplies the fonts, such as FontSmall, that the menus
 * use. MenuSelectSuite draws GetCardSuite for each of the four suits. TexPointSprite names the
 * sprites that GetPointSprite returns.
 */
using LibsUi = Libs.UI;
using ClassicardLib.Facade.Model;
using ClassicardLib.Client.View.Game;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using UnaInput = BeltaRo.Input;

namespace ClassicardLib.Client.View
{
	// Abstraction of the games' texture manager.
	// Using an abstraction makes mocking it up easier.
	public interface IGameTextureManager : LibsUi.ITextureManager
	{
		Texture2D GetCardSuite(CardSuite suite);
		Texture2D Cards						{ get; }
		Texture2D CardSelected				{ get; }

		Texture2D[] GetAIGamerTags();

		Texture2D Background				{ get; }
		Texture2D Splash					{ get; }
		Texture2D GamerTagUnknown			{ get; }
		Texture2D GamerTagFrame				{ get; }
		Texture2D GamerMuted				{ get; }
		Texture2D GamerTalking				{ get; }
		Texture2D PassArrow					{ get; }

		Texture2D Award(int awardId);
		Texture2D AwardBackgroundTexture	{ get; }
		Texture2D AwardIconTexture			{ get; }

		Texture2D DealerIcon				{ get; }

		MatData[] MatData					{ get; }

		Point CardSize						{ get; }
		int CardBacksideTextureId			{ get; }

		Texture2D GetPointSprite(TexPointSprite sprite);
		Texture2D Timer						{ get; }
	}

	public enum TexPointSprite
	{
		Clubs = 0,
		Diamonds,
		Hearts,
		Spades,
		DiamondsBlack,
		HeartsBlack,
		WhiteStar2,
		WhiteStar4,
		RedYellowCircle,
		Smoke
	}
}
