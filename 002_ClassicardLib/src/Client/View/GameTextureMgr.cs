using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Libs.Render.Sprite;
using Libs.UI;
using ClassicardLib.Client.Persistence;
using Util = BeltaRo.Util;
using E = BeltaRo.Extensions;
using F = ClassicardLib.Facade;
using S = ClassicardLib.Shared;

#pragma warning disable 612, 618

namespace ClassicardLib.Client.View
{
  public partial class GameTextureMgr : IGameTextureManager, ITextureManager
  {
    private ClassicardLib.Client.Persistence.IGameOptions m_options;

    private Texture2D m_textureCardSelected;
    private Texture2D m_textureCards;
    private Texture2D m_textureBG;

    private ClassicardLib.Client.View.Game.MatData[] m_matsData;

    private Texture2D[] m_texGamerTagsAI;
    private Texture2D m_texGamerTagUnknown;
    private Texture2D m_texGamerTagFrame;
    private Texture2D m_texGamerTalking;
    private Texture2D m_texGamerMuted;
    private Texture2D m_texPassRight;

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

    private Texture2D m_texAwardBackground;
    private Texture2D m_texAwardIcon;
    private Texture2D m_texDealerIcon;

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

    SpriteFont m_font;
    SpriteFont m_fontSmall;
    SpriteFont m_fontBig;

    private int m_backSideId;
    private int m_frontSideId;
    private Point m_cardSize;
    private bool m_bIsDisposed;
    private TextureBGtype m_textureBGType;

    /// <summary>
    /// The finalizer only runs Dispose, which unhooks the options handler; textures are not
    /// released here.
    /// </summary>
    ~GameTextureMgr()
    {
      Dispose();
    }

    /// <summary>
    /// Dispose can be called any number of times: the flag makes only the first call unhook from
    /// the options.
    /// </summary>
    public void Dispose()
    {
      if( !m_bIsDisposed )
      {
        m_bIsDisposed = true;

        if( m_options != null )
        {
          // Without this the options object would keep a reference to this manager through the
          // OnChanged handler.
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
    /// <summary>
    /// Id of the card back chosen for drawing, not a texture; the Cards texture holds the actual
    /// images.
    /// </summary>
    public int CardBacksideTextureId
    {
      get
      {
        return m_backSideId;
      }
    }
    /// <summary>
    /// The menu arrow and PassArrow both hand out the same pass-right texture.
    /// </summary>
    public Texture2D MenuArrow
    {
      get
      {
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
      return m_texGamerTagsAI;
    }

    public Texture2D Background
    {
      get
      {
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

    /// <summary>
    /// Size of one card, used to cut single cards out of the Cards texture.
    /// </summary>
    public Point CardSize
    {
      get
      {
        return m_cardSize;
      }
    }
  }
}
