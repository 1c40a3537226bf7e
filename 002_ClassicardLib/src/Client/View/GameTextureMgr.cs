/*
 * Loads and hands out the client's textures and fonts through one ContentManager. Nearly every
 * asset is loaded once in the constructor, but the card-front atlas and the table background
 * follow the game options: OnOptionsUpdated reloads each of them when its choice changes. The
 * constructor runs that update once before subscribing to the options' change event, and Dispose
 * unsubscribes again. Lookups such as ControllerButton, GetPointSprite and Award turn an enum or
 * an award id into one of the loaded fields, with a fixed fallback for values they do not list.
 * The properties return the fields as they stand at the time of the call.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Libs.UI;
using ClassicardLib.Client.Persistence;
using F = ClassicardLib.Facade;
using S = ClassicardLib.Shared;

#pragma warning disable 612, 618

namespace ClassicardLib.Client.View
{
  public partial class GameTextureMgr : IGameTextureManager, ITextureManager
  {
    /// <summary>
    /// Source of the card and background choices; this manager stays subscribed to its OnChanged
    /// from the constructor until Dispose.
    /// </summary>
    private ClassicardLib.Client.Persistence.IGameOptions m_options;

    /// <summary>
    /// Loaded once; unlike m_textureCards it does not depend on the options.
    /// </summary>
    private Texture2D m_textureCardSelected;
    /// <summary>
    /// Atlas of the currently chosen card front, replaced by OnOptionsUpdated when the front
    /// changes.
    /// </summary>
    private Texture2D m_textureCards;
    /// <summary>
    /// Table background for the current option, replaced by OnOptionsUpdated when the Background
    /// option changes.
    /// </summary>
    private Texture2D m_textureBG;

    /// <summary>
    /// One entry per mats option value, with index 0 left without textures; see the constructor.
    /// </summary>
    private ClassicardLib.Client.View.Game.MatData[] m_matsData;

    /// <summary>
    /// Ten textures, AI0 to AI9, handed out as this very array by GetAIGamerTags.
    /// </summary>
    private Texture2D[] m_texGamerTagsAI;
    private Texture2D m_texGamerTagUnknown;
    private Texture2D m_texGamerTagFrame;
    private Texture2D m_texGamerTalking;
    private Texture2D m_texGamerMuted;
    /// <summary>
    /// Served by both MenuArrow and PassArrow.
    /// </summary>
    private Texture2D m_texPassRight;

    /// <summary>
    /// ControllerButton picks among these seven, and any button value it does not name gets the LT
    /// texture.
    /// </summary>
    private Texture2D m_texBtnStart;
    private Texture2D m_texBtnBack;
    private Texture2D m_texBtnA;
    private Texture2D m_texBtnB;
    private Texture2D m_texBtnX;
    private Texture2D m_texBtnY;
    private Texture2D m_texBtnLT;

    private Texture2D m_texBidNone;
    private Texture2D m_texBidChuck;

    // Suites
    private Texture2D m_texSuiteClubs;
    /// <summary>
    /// GetCardSuite returns one of these four, or null for any other suit.
    /// </summary>
    private Texture2D m_texSuiteSpades;
    private Texture2D m_texSuiteHearts;
    private Texture2D m_texSuiteDiamonds;

    private Texture2D m_texMenuBackground;
    private Texture2D m_texSplash;

    // Bids
    private Texture2D m_texBidShowCards;

    private Texture2D m_texBidNil;
    private Texture2D m_texBidZero;
    private Texture2D m_texBidOne;
    private Texture2D m_texBidTwo;
    private Texture2D m_texBidThree;
    private Texture2D m_texBidFour;
    private Texture2D m_texBidFive;
    private Texture2D m_texBidSix;
    private Texture2D m_texBidSeven;
    private Texture2D m_texBidEight;
    private Texture2D m_texBidNine;
    private Texture2D m_texBidTen;
    private Texture2D m_texBidEleven;
    private Texture2D m_texBidTwelve;
    private Texture2D m_texBidThirteen;

    private Texture2D m_texBidAccept;
    private Texture2D m_texBidGoAlone;
    private Texture2D m_texBidPass;

    /// <summary>
    /// Returned by AwardBackgroundTexture and AwardIconTexture rather than through Award.
    /// </summary>
    private Texture2D m_texAwardBackground;
    private Texture2D m_texAwardIcon;
    private Texture2D m_texDealerIcon;

    /// <summary>
    /// Fallback for Award: it covers any id Award does not map and any rank award whose game number
    /// is outside 0 to 6.
    /// </summary>
    private Texture2D m_texAwardDefault;
    private Texture2D m_texAwardEuchre;
    private Texture2D m_texAwardSuperEuchre;
    private Texture2D m_texAwardSmellsLike;
    private Texture2D m_texAwardOnARoll;
    private Texture2D m_texAwardTheCakeIsReal;
    private Texture2D m_texAwardASliceOfHeaven;
    private Texture2D m_texAwardThereMightBeCake;
    private Texture2D m_texAwardHailToTheKing;


    // Hearts
    private Texture2D m_texAwardHeartsShootTheMoon;
    private Texture2D m_texAwardHeartsShootTheSun;
    private Texture2D m_texAwardHeartsSteamrolled;

    // Spades
    private Texture2D m_texAwardSpadesShootTheMoon;
    private Texture2D m_texAwardSpadesShootTheMoonBlindfolded;

    // OhHell
    private Texture2D m_texAwardOhHellGoodGuess;
    private Texture2D m_texAwardOhHellLuckyGuess;
    private Texture2D m_texAwardOhHellSeer;
    private Texture2D m_texAwardOhHellPrecognitive;
    private Texture2D m_texAwardOhHellNoviceBidder;
    private Texture2D m_texAwardOhHellSkilledBidder;

    private Texture2D m_texAwardGotEmAll;
    private Texture2D m_texAwardFlawlessVictory;
    private Texture2D m_texAwardOneManArmy;

    private Texture2D m_texAwardSpadesSandbagged;

    private Texture2D m_texAwardSpadesDoubleNIL;
    private Texture2D m_texAwardSpadesDoubleBlindNIL;

    // Whist

    private Texture2D m_texAwardWhistRomanianGotAll;
    private Texture2D m_texAwardWhistRomanianLuckyGuess;
    private Texture2D m_texAwardWhistRomanianGoodGuess;
    private Texture2D m_texAwardWhistRomanianSeerGuess;
    private Texture2D m_texAwardWhistRomanianPrecogGuess;

    // Knockout

    private Texture2D m_texAwardWhistKnockoutLongDrag;
    private Texture2D m_texAwardWhistKnockoutKeepOnKnocking;
    private Texture2D m_texAwardWhistKnockoutKOMaster;
    private Texture2D m_texAwardWhistKnockoutKeepItShort;
    private Texture2D m_texAwardWhistKnockoutDogslife;
    private Texture2D m_texAwardWhistKnockoutGoodStart;

    // Level 1 to 9
    private Texture2D m_texAwardL1;
    /// <summary>
    /// With the groups below, the nine textures of each game fill one array in Award in level
    /// order, so level bits 0 give L1 and 8 give L9.
    /// </summary>
    private Texture2D m_texAwardL2;
    private Texture2D m_texAwardL3;
    private Texture2D m_texAwardL4;
    private Texture2D m_texAwardL5;
    private Texture2D m_texAwardL6;
    private Texture2D m_texAwardL7;
    private Texture2D m_texAwardL8;
    private Texture2D m_texAwardL9;

    // Spade Level 1 to 9
    private Texture2D m_texAwardSL1;
    private Texture2D m_texAwardSL2;
    private Texture2D m_texAwardSL3;
    private Texture2D m_texAwardSL4;
    private Texture2D m_texAwardSL5;
    private Texture2D m_texAwardSL6;
    private Texture2D m_texAwardSL7;
    private Texture2D m_texAwardSL8;
    private Texture2D m_texAwardSL9;

    // Hearts Level 1 to 9
    private Texture2D m_texAwardHL1;
    private Texture2D m_texAwardHL2;
    private Texture2D m_texAwardHL3;
    private Texture2D m_texAwardHL4;
    private Texture2D m_texAwardHL5;
    private Texture2D m_texAwardHL6;
    private Texture2D m_texAwardHL7;
    private Texture2D m_texAwardHL8;
    private Texture2D m_texAwardHL9;

    // Euchre Level 1 to 9
    private Texture2D m_texAwardEL1;
    private Texture2D m_texAwardEL2;
    private Texture2D m_texAwardEL3;
    private Texture2D m_texAwardEL4;
    private Texture2D m_texAwardEL5;
    private Texture2D m_texAwardEL6;
    private Texture2D m_texAwardEL7;
    private Texture2D m_texAwardEL8;
    private Texture2D m_texAwardEL9;

    // Knockout Level 1 to 9
    private Texture2D m_texAwardKL1;
    private Texture2D m_texAwardKL2;
    private Texture2D m_texAwardKL3;
    private Texture2D m_texAwardKL4;
    private Texture2D m_texAwardKL5;
    private Texture2D m_texAwardKL6;
    private Texture2D m_texAwardKL7;
    private Texture2D m_texAwardKL8;
    private Texture2D m_texAwardKL9;

    // OhHell Level 1 to 9
    private Texture2D m_texAwardOL1;
    private Texture2D m_texAwardOL2;
    private Texture2D m_texAwardOL3;
    private Texture2D m_texAwardOL4;
    private Texture2D m_texAwardOL5;
    private Texture2D m_texAwardOL6;
    private Texture2D m_texAwardOL7;
    private Texture2D m_texAwardOL8;
    private Texture2D m_texAwardOL9;

    // RomanianWhist Level 1 to 9
    private Texture2D m_texAwardRL1;
    private Texture2D m_texAwardRL2;
    private Texture2D m_texAwardRL3;
    private Texture2D m_texAwardRL4;
    private Texture2D m_texAwardRL5;
    private Texture2D m_texAwardRL6;
    private Texture2D m_texAwardRL7;
    private Texture2D m_texAwardRL8;
    private Texture2D m_texAwardRL9;

    /// <summary>
    /// Particle textures chosen by GetPointSprite; any TexPointSprite value not listed there gets
    /// m_texPSpriteSmoke.
    /// </summary>
    Texture2D m_texPSpriteClubs;
    Texture2D m_texPSpriteDiamonds;
    Texture2D m_texPSpriteHearts;
    Texture2D m_texPSpriteSpades;
    Texture2D m_texPSpriteDiamondsBlack;
    Texture2D m_texPSpriteHeartsBlack;
    Texture2D m_texPSpriteWhiteStar2;
    Texture2D m_texPSpriteWhiteStar4;
    Texture2D m_texPSpriteRedYellowCircle;
    Texture2D m_texPSpriteSmoke;

    Texture2D m_texTimer;

    /// <summary>
    /// These three are loaded straight from the Fonts folder, not through Load, so they carry no
    /// Textures prefix.
    /// </summary>
    SpriteFont m_font;
    SpriteFont m_fontSmall;
    SpriteFont m_fontBig;

    /// <summary>
    /// Copied from the options on each OnOptionsUpdated; only the id is kept, and no back texture
    /// is loaded for it here.
    /// </summary>
    private int m_backSideId;
    /// <summary>
    /// Front whose atlas sits in m_textureCards; it is compared with the option so the same front
    /// is not loaded again.
    /// </summary>
    private int m_frontSideId;
    private Point m_cardSize;
    /// <summary>
    /// Set by the first Dispose, so later calls, including the one from the finalizer, do nothing.
    /// </summary>
    private bool m_bIsDisposed;
    /// <summary>
    /// Background type whose texture sits in m_textureBG, compared with the option like
    /// m_frontSideId.
    /// </summary>
    private TextureBGtype m_textureBGType;

    /// <summary>
    /// Every texture and font comes from this ContentManager, which keeps ownership of the loaded
    /// assets.
    /// </summary>
    private ContentManager m_content;

    /// <summary>
    /// Loads every texture and font from the content folder: the fixed ones once, and the cards
    /// and the table background for the options, again each time the options change.
    /// </summary>
    public GameTextureMgr( GraphicsDevice device, ContentManager content, GameServiceContainer services, IGameOptions options )
    {
      m_content = content;
      m_options = options;
      // Fixed at construction from TexCardSize; it does not change with the card front.
      m_cardSize = new Point( TexCardSize.CARD_WIDTH, TexCardSize.CARD_HEIGHT );
      // Both choices start at -1, the value the first OnOptionsUpdated compares against, so the
      // atlas and the background load there unless an option itself holds -1.
      m_frontSideId = -1;
      m_textureBGType = (TextureBGtype)( -1 );

      m_font = content.Load<SpriteFont>( "Fonts/Font" );
      m_fontSmall = content.Load<SpriteFont>( "Fonts/FontSmall" );
      m_fontBig = content.Load<SpriteFont>( "Fonts/FontBig" );

      // Load prefixes Textures/, so this asks for the asset Textures/Menu.
      m_texMenuBackground = Load( "Menu" );
      m_texSplash = Load( "Splash" );
      m_textureCardSelected = Load( "Cards/CardSelected" );

      // Index 0 stays empty: GameOptionMatsSetting.Off shows no mat.
      string[] mats = { "Dark", "Glass", "Classic" };
      // Four entries for three mats. With i running from 0 to 2 the loop fills indexes 1 to 3, so
      // Glass at i = 1 lands at index 2 with Textures/Mats/GlassBottom and
      // Textures/Mats/GlassSide.
      m_matsData = new ClassicardLib.Client.View.Game.MatData[mats.Length + 1];
      for( int i = 0; i < mats.Length; i++ )
      {
        m_matsData[i + 1].BottomTexture = Load( "Mats/" + mats[i] + "Bottom" );
        m_matsData[i + 1].SideTexture = Load( "Mats/" + mats[i] + "Side" );
      }

      // The array length fixes the count, and the loop loads AI0 to AI9, one per index.
      m_texGamerTagsAI = new Texture2D[10];
      for( int i = 0; i < m_texGamerTagsAI.Length; i++ )
      {
        m_texGamerTagsAI[i] = Load( "GamerTags/AI" + i );
      }
      m_texGamerTagUnknown = Load( "GamerTags/Unknown" );
      m_texGamerTagFrame = Load( "GamerTags/Frame" );
      m_texGamerTalking = Load( "GamerTags/Talking" );
      m_texGamerMuted = Load( "GamerTags/Muted" );
      m_texPassRight = Load( "Icons/PassRight" );
      m_texDealerIcon = Load( "Icons/Dealer" );
      m_texTimer = Load( "Icons/Timer" );

      m_texBtnStart = Load( "Buttons/Start" );
      m_texBtnBack = Load( "Buttons/Back" );
      m_texBtnA = Load( "Buttons/A" );
      m_texBtnB = Load( "Buttons/B" );
      m_texBtnX = Load( "Buttons/X" );
      m_texBtnY = Load( "Buttons/Y" );
      m_texBtnLT = Load( "Buttons/LT" );

      m_texSuiteClubs = Load( "Suits/Clubs" );
      m_texSuiteSpades = Load( "Suits/Spades" );
      m_texSuiteHearts = Load( "Suits/Hearts" );
      m_texSuiteDiamonds = Load( "Suits/Diamonds" );

      m_texBidNone = Load( "Bids/None" );
      m_texBidChuck = Load( "Bids/Chuck" );
      m_texBidShowCards = Load( "Bids/ShowCards" );
      m_texBidNil = Load( "Bids/Nil" );
      m_texBidZero = Load( "Bids/0" );
      m_texBidOne = Load( "Bids/1" );
      m_texBidTwo = Load( "Bids/2" );
      m_texBidThree = Load( "Bids/3" );
      m_texBidFour = Load( "Bids/4" );
      m_texBidFive = Load( "Bids/5" );
      m_texBidSix = Load( "Bids/6" );
      m_texBidSeven = Load( "Bids/7" );
      m_texBidEight = Load( "Bids/8" );
      m_texBidNine = Load( "Bids/9" );
      m_texBidTen = Load( "Bids/10" );
      m_texBidEleven = Load( "Bids/11" );
      m_texBidTwelve = Load( "Bids/12" );
      m_texBidThirteen = Load( "Bids/13" );
      m_texBidAccept = Load( "Bids/Accept" );
      m_texBidGoAlone = Load( "Bids/GoAlone" );
      m_texBidPass = Load( "Bids/Pass" );

      // The award textures below are read only through Award, except Background and Icon, which
      // have properties of their own.
      m_texAwardBackground = Load( "Awards/Background" );
      m_texAwardIcon = Load( "Awards/Icon" );
      m_texAwardDefault = Load( "Awards/Default" );
      m_texAwardEuchre = Load( "Awards/Euchre" );
      m_texAwardSuperEuchre = Load( "Awards/SuperEuchre" );
      m_texAwardSmellsLike = Load( "Awards/SmellsLikeVictory" );
      m_texAwardOnARoll = Load( "Awards/OnARoll" );
      m_texAwardTheCakeIsReal = Load( "Awards/TheCakeIsReal" );
      m_texAwardASliceOfHeaven = Load( "Awards/ASliceOfHeaven" );
      m_texAwardThereMightBeCake = Load( "Awards/ThereMightBeCake" );
      m_texAwardHailToTheKing = Load( "Awards/HailToTheKing" );
      m_texAwardHeartsShootTheMoon = Load( "Awards/HeartsShootTheMoon" );
      m_texAwardHeartsShootTheSun = Load( "Awards/HeartsShootTheSun" );
      m_texAwardHeartsSteamrolled = Load( "Awards/HeartsSteamrolled" );
      m_texAwardSpadesShootTheMoon = Load( "Awards/SpadesShootTheMoon" );
      m_texAwardSpadesShootTheMoonBlindfolded = Load( "Awards/SpadesShootTheMoonBlindfolded" );
      m_texAwardOhHellGoodGuess = Load( "Awards/OhHellGoodGuess" );
      m_texAwardOhHellLuckyGuess = Load( "Awards/OhHellLuckyGuess" );
      m_texAwardOhHellSeer = Load( "Awards/OhHellSeer" );
      m_texAwardOhHellPrecognitive = Load( "Awards/OhHellPrecognitive" );
      m_texAwardOhHellNoviceBidder = Load( "Awards/OhHellNoviceBidder" );
      m_texAwardOhHellSkilledBidder = Load( "Awards/OhHellSkilledBidder" );
      m_texAwardGotEmAll = Load( "Awards/GotEmAll" );
      m_texAwardFlawlessVictory = Load( "Awards/FlawlessVictory" );
      m_texAwardOneManArmy = Load( "Awards/OneManArmy" );
      m_texAwardSpadesSandbagged = Load( "Awards/SpadesSandbagged" );
      m_texAwardSpadesDoubleNIL = Load( "Awards/SpadesDoubleNil" );
      m_texAwardSpadesDoubleBlindNIL = Load( "Awards/SpadesDoubleBlindNil" );
      m_texAwardWhistRomanianGotAll = Load( "Awards/RomanianGotAll" );
      m_texAwardWhistRomanianLuckyGuess = Load( "Awards/RomanianLuckyGuess" );
      m_texAwardWhistRomanianGoodGuess = Load( "Awards/RomanianGoodGuess" );
      m_texAwardWhistRomanianSeerGuess = Load( "Awards/RomanianSeer" );
      m_texAwardWhistRomanianPrecogGuess = Load( "Awards/RomanianPrecognitive" );
      m_texAwardWhistKnockoutLongDrag = Load( "Awards/KnockoutLongDrag" );
      m_texAwardWhistKnockoutKeepOnKnocking = Load( "Awards/KnockoutKeepOnKnocking" );
      m_texAwardWhistKnockoutKOMaster = Load( "Awards/KnockoutKOMaster" );
      m_texAwardWhistKnockoutKeepItShort = Load( "Awards/KnockoutKeepItShort" );
      m_texAwardWhistKnockoutDogslife = Load( "Awards/KnockoutDogsLife" );
      m_texAwardWhistKnockoutGoodStart = Load( "Awards/KnockoutGoodStart" );

      // The rank awards, level 1 (novice) to 9 (legend) of each game: L general (online), E
      // Euchre, H Hearts, O Oh Hell, S Spades, K Knockout Whist, R Romanian Whist.
      m_texAwardL1 = Load( "Awards/L1" ); m_texAwardL2 = Load( "Awards/L2" ); m_texAwardL3 = Load( "Awards/L3" );
      m_texAwardL4 = Load( "Awards/L4" ); m_texAwardL5 = Load( "Awards/L5" ); m_texAwardL6 = Load( "Awards/L6" );
      m_texAwardL7 = Load( "Awards/L7" ); m_texAwardL8 = Load( "Awards/L8" ); m_texAwardL9 = Load( "Awards/L9" );
      m_texAwardEL1 = Load( "Awards/EL1" ); m_texAwardEL2 = Load( "Awards/EL2" ); m_texAwardEL3 = Load( "Awards/EL3" );
      m_texAwardEL4 = Load( "Awards/EL4" ); m_texAwardEL5 = Load( "Awards/EL5" ); m_texAwardEL6 = Load( "Awards/EL6" );
      m_texAwardEL7 = Load( "Awards/EL7" ); m_texAwardEL8 = Load( "Awards/EL8" ); m_texAwardEL9 = Load( "Awards/EL9" );
      m_texAwardHL1 = Load( "Awards/HL1" ); m_texAwardHL2 = Load( "Awards/HL2" ); m_texAwardHL3 = Load( "Awards/HL3" );
      m_texAwardHL4 = Load( "Awards/HL4" ); m_texAwardHL5 = Load( "Awards/HL5" ); m_texAwardHL6 = Load( "Awards/HL6" );
      m_texAwardHL7 = Load( "Awards/HL7" ); m_texAwardHL8 = Load( "Awards/HL8" ); m_texAwardHL9 = Load( "Awards/HL9" );
      m_texAwardOL1 = Load( "Awards/OL1" ); m_texAwardOL2 = Load( "Awards/OL2" ); m_texAwardOL3 = Load( "Awards/OL3" );
      m_texAwardOL4 = Load( "Awards/OL4" ); m_texAwardOL5 = Load( "Awards/OL5" ); m_texAwardOL6 = Load( "Awards/OL6" );
      m_texAwardOL7 = Load( "Awards/OL7" ); m_texAwardOL8 = Load( "Awards/OL8" ); m_texAwardOL9 = Load( "Awards/OL9" );
      m_texAwardSL1 = Load( "Awards/SL1" ); m_texAwardSL2 = Load( "Awards/SL2" ); m_texAwardSL3 = Load( "Awards/SL3" );
      m_texAwardSL4 = Load( "Awards/SL4" ); m_texAwardSL5 = Load( "Awards/SL5" ); m_texAwardSL6 = Load( "Awards/SL6" );
      m_texAwardSL7 = Load( "Awards/SL7" ); m_texAwardSL8 = Load( "Awards/SL8" ); m_texAwardSL9 = Load( "Awards/SL9" );
      m_texAwardKL1 = Load( "Awards/KL1" ); m_texAwardKL2 = Load( "Awards/KL2" ); m_texAwardKL3 = Load( "Awards/KL3" );
      m_texAwardKL4 = Load( "Awards/KL4" ); m_texAwardKL5 = Load( "Awards/KL5" ); m_texAwardKL6 = Load( "Awards/KL6" );
      m_texAwardKL7 = Load( "Awards/KL7" ); m_texAwardKL8 = Load( "Awards/KL8" ); m_texAwardKL9 = Load( "Awards/KL9" );
      m_texAwardRL1 = Load( "Awards/RL1" ); m_texAwardRL2 = Load( "Awards/RL2" ); m_texAwardRL3 = Load( "Awards/RL3" );
      m_texAwardRL4 = Load( "Awards/RL4" ); m_texAwardRL5 = Load( "Awards/RL5" ); m_texAwardRL6 = Load( "Awards/RL6" );
      m_texAwardRL7 = Load( "Awards/RL7" ); m_texAwardRL8 = Load( "Awards/RL8" ); m_texAwardRL9 = Load( "Awards/RL9" );

      m_texPSpriteClubs = Load( "PointSprites/Clubs" );
      m_texPSpriteDiamonds = Load( "PointSprites/Diamonds" );
      m_texPSpriteHearts = Load( "PointSprites/Hearts" );
      m_texPSpriteSpades = Load( "PointSprites/Spades" );
      m_texPSpriteDiamondsBlack = Load( "PointSprites/DiamondsBlack" );
      m_texPSpriteHeartsBlack = Load( "PointSprites/HeartsBlack" );
      m_texPSpriteWhiteStar2 = Load( "PointSprites/WhiteStar2" );
      m_texPSpriteWhiteStar4 = Load( "PointSprites/WhiteStar4" );
      m_texPSpriteRedYellowCircle = Load( "PointSprites/RedYellowCircle" );
      m_texPSpriteSmoke = Load( "PointSprites/Smoke" );

      // Runs once before subscribing, so Cards and Background are set when the constructor
      // returns; after that the options' event calls it.
      OnOptionsUpdated();
      m_options.OnChanged += OnOptionsUpdated;
    }

    /// <summary>
    /// A texture of the Textures folder.
    /// </summary>
    private Texture2D Load( string name )
    {
      // ContentManager caches assets by name, so asking for a name already loaded returns the same
      // instance instead of reading the file again.
      return m_content.Load<Texture2D>( "Textures/" + name );
    }

    /// <summary>
    /// Follows the options: the card back to draw, the cards of the chosen front (one atlas per
    /// front, see Cards) and the chosen table background; a texture is loaded only when its
    /// choice has changed.
    /// </summary>
    private void OnOptionsUpdated()
    {
      // Only an id is taken over, so it is copied without a check.
      m_backSideId = m_options.CardNumberBack;
      // Skips the load when only the back or the background changed.
      if( m_frontSideId != m_options.CardNumberFront )
      {
        m_frontSideId = m_options.CardNumberFront;
        // Front 3, for example, loads Textures/Cards/Cards3, and going back to a front chosen
        // before gets the cached asset.
        m_textureCards = Load( "Cards/Cards" + m_frontSideId );
      }
      // The background is likewise loaded only when its type differs from the one held.
      if( m_textureBGType != m_options.Background )
      {
        m_textureBGType = m_options.Background;
        // The enum is cast to its number to build the name, so a background type with value 2
        // loads Textures/Backgrounds/Background2.
        m_textureBG = Load( "Backgrounds/Background" + (int)m_textureBGType );
      }
    }

    /// <summary>
    /// Does the same as a direct Dispose call.
    /// </summary>
    ~GameTextureMgr()
    {
      Dispose();
    }

    public void Dispose()
    {
      // Guards against a second run, so the handler is removed only once.
      if( !m_bIsDisposed )
      {
        m_bIsDisposed = true;

        if( m_options != null )
        {
          // Only the options subscription is undone; textures and fonts are left with the
          // ContentManager that loaded them.
          m_options.OnChanged -= OnOptionsUpdated;
        }
      }
    }

    // -------------------------------- ITextureManager --------------------------------
    public Texture2D MenuBackground
    {
      get
      {
        return m_texMenuBackground;
      }
    }
    public int CardBacksideTextureId
    {
      get
      {
        // The id from the options as of the last OnOptionsUpdated.
        return m_backSideId;
      }
    }
    public Texture2D MenuArrow
    {
      get
      {
        // The same texture that PassArrow returns.
        return m_texPassRight;
      }
    }
    public Texture2D Splash
    {
      get
      {
        return m_texSplash;
      }
    }

    public SpriteFont Font
    {
      get
      {
        return m_font;
      }
    }

    public SpriteFont FontSmall
    {
      get
      {
        return m_fontSmall;
      }
    }

    public SpriteFont FontBig
    {
      get
      {
        return m_fontBig;
      }
    }

    public Texture2D ControllerButton( ButtonTexture btn )
    {
      switch( btn )
      {
        // LT is the fallback: any value not listed here, LT itself included, returns m_texBtnLT.
        case ButtonTexture.Start: return m_texBtnStart;
        case ButtonTexture.Back: return m_texBtnBack;
        case ButtonTexture.A: return m_texBtnA;
        case ButtonTexture.B: return m_texBtnB;
        case ButtonTexture.X: return m_texBtnX;
        case ButtonTexture.Y: return m_texBtnY;
        default: return m_texBtnLT;
      }
    }

    /// <summary>
    /// The suit's symbol; null for a card that has no suit.
    /// </summary>
    public Texture2D GetCardSuite( F.Model.CardSuite suite )
    {
      switch( suite )
      {
        case F.Model.CardSuite.Spades: return m_texSuiteSpades;
        case F.Model.CardSuite.Hearts: return m_texSuiteHearts;
        case F.Model.CardSuite.Clubs: return m_texSuiteClubs;
        case F.Model.CardSuite.Diamonds: return m_texSuiteDiamonds;
        // Any other suit, such as a joker or Invalid, gets null, so callers must handle a missing
        // texture.
        default: return null;
      }
    }

    public Texture2D GetPointSprite( TexPointSprite sprite )
    {
      switch( sprite )
      {
        case TexPointSprite.Clubs: return m_texPSpriteClubs;
        case TexPointSprite.Diamonds: return m_texPSpriteDiamonds;
        case TexPointSprite.Hearts: return m_texPSpriteHearts;
        case TexPointSprite.Spades: return m_texPSpriteSpades;
        case TexPointSprite.DiamondsBlack: return m_texPSpriteDiamondsBlack;
        case TexPointSprite.HeartsBlack: return m_texPSpriteHeartsBlack;
        case TexPointSprite.WhiteStar2: return m_texPSpriteWhiteStar2;
        case TexPointSprite.WhiteStar4: return m_texPSpriteWhiteStar4;
        case TexPointSprite.RedYellowCircle: return m_texPSpriteRedYellowCircle;
        // Smoke is also the fallback for any value not listed.
        default: return m_texPSpriteSmoke;
      }
    }

    /// <summary>
    /// The picture of an award (AwardsCollection ids): the rank awards, novice to legend, have
    /// the level pictures of their game; an id without a picture of its own gets the default.
    /// </summary>
    public Texture2D Award( int awardId )
    {
      // An award id splits into a game number above bit 11 and a level in the low 12 bits, and a
      // level of 0 to 8 marks a rank award. Example: 0x2003 gives game 2 and level 3, which
      // returns m_texAwardHL4.
      int level = awardId & 0xFFF;
      if( level <= 8 )
      {
        Texture2D[] levels;
        // Game numbers 0 to 6 each pick a set of nine, built as a new array on every call; any
        // other game number, a negative one included, returns the default.
        switch( awardId >> 12 )
        {
          case 0: levels = new[] { m_texAwardL1, m_texAwardL2, m_texAwardL3, m_texAwardL4, m_texAwardL5, m_texAwardL6, m_texAwardL7, m_texAwardL8, m_texAwardL9 }; break;
          case 1: levels = new[] { m_texAwardEL1, m_texAwardEL2, m_texAwardEL3, m_texAwardEL4, m_texAwardEL5, m_texAwardEL6, m_texAwardEL7, m_texAwardEL8, m_texAwardEL9 }; break;
          case 2: levels = new[] { m_texAwardHL1, m_texAwardHL2, m_texAwardHL3, m_texAwardHL4, m_texAwardHL5, m_texAwardHL6, m_texAwardHL7, m_texAwardHL8, m_texAwardHL9 }; break;
          case 3: levels = new[] { m_texAwardOL1, m_texAwardOL2, m_texAwardOL3, m_texAwardOL4, m_texAwardOL5, m_texAwardOL6, m_texAwardOL7, m_texAwardOL8, m_texAwardOL9 }; break;
          case 4: levels = new[] { m_texAwardSL1, m_texAwardSL2, m_texAwardSL3, m_texAwardSL4, m_texAwardSL5, m_texAwardSL6, m_texAwardSL7, m_texAwardSL8, m_texAwardSL9 }; break;
          case 5: levels = new[] { m_texAwardKL1, m_texAwardKL2, m_texAwardKL3, m_texAwardKL4, m_texAwardKL5, m_texAwardKL6, m_texAwardKL7, m_texAwardKL8, m_texAwardKL9 }; break;
          case 6: levels = new[] { m_texAwardRL1, m_texAwardRL2, m_texAwardRL3, m_texAwardRL4, m_texAwardRL5, m_texAwardRL6, m_texAwardRL7, m_texAwardRL8, m_texAwardRL9 }; break;
          default: return m_texAwardDefault;
        }
        // level is 0 to 8 here, so the index stays inside the nine entries.
        return levels[level];
      }

      // Only ids whose low 12 bits are 9 or more get here, so a named award with low bits 0 to 8
      // would be taken for a rank award above.
      switch( awardId )
      {
        case AwardsCollection.GENERAL_SMELLS_LIKE_VICTORY: return m_texAwardSmellsLike;
        case AwardsCollection.GENERAL_ON_A_ROLL: return m_texAwardOnARoll;
        case AwardsCollection.GENERAL_THERE_MIGHT_BE_CAKE: return m_texAwardThereMightBeCake;
        case AwardsCollection.GENERAL_A_SLICE_OF_HEAVEN: return m_texAwardASliceOfHeaven;
        case AwardsCollection.GENERAL_THE_CAKE_IS_REAL: return m_texAwardTheCakeIsReal;
        case AwardsCollection.EUCHRE_ONE_MAN_ARMY: return m_texAwardOneManArmy;
        case AwardsCollection.EUCHRE_EUCHRE: return m_texAwardEuchre;
        case AwardsCollection.EUCHRE_SUPER_EUCHRE: return m_texAwardSuperEuchre;
        case AwardsCollection.EUCHRE_HAIL_TO_THE_KING: return m_texAwardHailToTheKing;
        case AwardsCollection.HEARTS_SHOOT_THE_MOON: return m_texAwardHeartsShootTheMoon;
        case AwardsCollection.HEARTS_SHOOT_THE_SUN: return m_texAwardHeartsShootTheSun;
        case AwardsCollection.HEARTS_FLAWLESS_VICTORY: return m_texAwardFlawlessVictory;
        case AwardsCollection.HEARTS_STEAMROLLED: return m_texAwardHeartsSteamrolled;
        case AwardsCollection.OHHELL_LUCKY_GUESS: return m_texAwardOhHellLuckyGuess;
        case AwardsCollection.OHHELL_GOOD_GUESS: return m_texAwardOhHellGoodGuess;
        case AwardsCollection.OHHELL_SEER_GUESS: return m_texAwardOhHellSeer;
        case AwardsCollection.OHHELL_PRECOGNITIVE_GUESS: return m_texAwardOhHellPrecognitive;
        case AwardsCollection.OHHELL_GOT_ALL: return m_texAwardGotEmAll;
        case AwardsCollection.OHHELL_BID_TWO_SUCCESS: return m_texAwardOhHellNoviceBidder;
        case AwardsCollection.OHHELL_BID_SIX_SUCCESS: return m_texAwardOhHellSkilledBidder;
        case AwardsCollection.SPADES_DOUBLE_NIL: return m_texAwardSpadesDoubleNIL;
        case AwardsCollection.SPADES_DOUBLE_BLIND_NIL: return m_texAwardSpadesDoubleBlindNIL;
        case AwardsCollection.SPADES_SHOOT_THE_MOON: return m_texAwardSpadesShootTheMoon;
        case AwardsCollection.SPADES_BLIND_SHOOT_THE_MOON: return m_texAwardSpadesShootTheMoonBlindfolded;
        case AwardsCollection.SPADES_SANDBAGGED: return m_texAwardSpadesSandbagged;
        case AwardsCollection.WHISTKNOCKOUT_DOGSLIFE: return m_texAwardWhistKnockoutDogslife;
        case AwardsCollection.WHISTKNOCKOUT_GOODSTART: return m_texAwardWhistKnockoutGoodStart;
        case AwardsCollection.WHISTKNOCKOUT_KEEPKNOCKING: return m_texAwardWhistKnockoutKeepOnKnocking;
        case AwardsCollection.WHISTKNOCKOUT_KOMASTER: return m_texAwardWhistKnockoutKOMaster;
        case AwardsCollection.WHISTKNOCKOUT_KISHORT: return m_texAwardWhistKnockoutKeepItShort;
        case AwardsCollection.WHISTKNOCKOUT_LONGDRAG: return m_texAwardWhistKnockoutLongDrag;
        case AwardsCollection.WHISTROMANIAN_LUCKY_GUESS: return m_texAwardWhistRomanianLuckyGuess;
        case AwardsCollection.WHISTROMANIAN_GOOD_GUESS: return m_texAwardWhistRomanianGoodGuess;
        case AwardsCollection.WHISTROMANIAN_SEER_GUESS: return m_texAwardWhistRomanianSeerGuess;
        case AwardsCollection.WHISTROMANIAN_PRECOGNITIVE_GUESS: return m_texAwardWhistRomanianPrecogGuess;
        case AwardsCollection.WHISTROMANIAN_GOT_ALL: return m_texAwardWhistRomanianGotAll;
        // Every id not listed here, other than the rank ids, gets the default picture.
        default: return m_texAwardDefault;
      }
    }

    // ---------------------------------- IGameTextureManager --------------------------------
    public Texture2D Timer
    {
      get
      {
        return m_texTimer;
      }
    }

    public Texture2D Cards
    {
      get
      {
        // Replaced when the front option changes, so a caller that keeps the returned texture
        // keeps showing the previous front.
        return m_textureCards;
      }
    }

    public Texture2D CardSelected
    {
      get
      {
        return m_textureCardSelected;
      }
    }

    public Texture2D PassArrow
    {
      get
      {
        return m_texPassRight;
      }
    }

    public Texture2D[] GetAIGamerTags()
    {
      // Returns the field itself, not a copy, so a caller writing into it changes the tags every
      // other caller sees.
      return m_texGamerTagsAI;
    }

    public Texture2D Background
    {
      get
      {
        // Replaced like Cards when the Background option changes, with the same effect on a caller
        // that keeps it.
        return m_textureBG;
      }
    }

    public Texture2D GamerTagUnknown
    {
      get
      {
        return m_texGamerTagUnknown;
      }
    }

    public Texture2D GamerTagFrame
    {
      get
      {
        return m_texGamerTagFrame;
      }
    }

    public Texture2D GamerMuted
    {
      get
      {
        return m_texGamerMuted;
      }
    }

    public Texture2D GamerTalking
    {
      get
      {
        return m_texGamerTalking;
      }
    }

    public ClassicardLib.Client.View.Game.MatData[] MatData
    {
      // Index 0 holds no textures; the mats sit at indexes 1 to 3.
      get { return m_matsData; }
    }

    public Texture2D AwardBackgroundTexture
    {
      get { return m_texAwardBackground; }
    }

    public Texture2D AwardIconTexture
    {
      get { return m_texAwardIcon; }
    }

    public Texture2D DealerIcon
    {
      get { return m_texDealerIcon; }
    }

    public Point CardSize
    {
      get
      {
        // Set once in the constructor.
        return m_cardSize;
      }
    }
  }
}
