using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using BeltaRo.Transition;
using Libs.UI;
using ClassicardLib.Client.Persistence;
using B = ClassicardLib.Facade.Model;
using S = ClassicardLib.Shared;
using ViewStrings = ClassicardLib.Properties.Strings;

namespace ClassicardLib.Client.View.Game
{
  /// <summary>
  /// this class shows helpful hints for a bidding player or a winning bid
  /// </summary>
  public partial class ShowPlayerHelp
  {
    private const float BUTTON_VISIBLE_ALPHA = 0.8f;
    private const float MIN_VISIBLE_ALPHA = 0.0001f;
    private const int BORDER_X = 10;
    private const int BORDER_Y = 2;
    private const int BUTTON_SIZE = 40;

    private IGameTextureManager m_texMgr;
    private IGameInfoArea m_infoArea;
    private B.IGame m_game;
    private int m_cmdVersion;
    private bool m_bHadCmd;
    private TransitionValue m_infoAlpha;
    private NameMgr m_nameMgr;
    private PlayerIndex m_playerIndex;
    private StateRecord[] m_playerStateRecord;
    private StateRecord[] m_teamStateRecord;
    private SpriteFont m_font;
    private byte m_connId;
    private BeltaRo.Render.BlackMenu m_blackMenu;
    private SpriteBatch m_spriteBatch;
    private string m_strInfo = string.Empty;
    private bool m_bShowSelect;
    private bool m_bShowPass;
    private Rectangle m_rect;

    /// <summary>
    /// The hints for the player of connection connId (on pad playerIndex): what his pending card
    /// command asks and which buttons answer it, in a panel over his hand; every bid made goes to
    /// the info area as a line.
    /// </summary>
    internal ShowPlayerHelp( GameBaseServices baseServices, IGameInfoArea infoArea, B.IGame game, byte connId, PlayerIndex playerIndex, NameMgr nameMgr )
    {
      m_texMgr = baseServices.TexMgr;
      m_spriteBatch = baseServices.SpriteBatch;
      m_font = m_texMgr.FontSmall;
      m_infoArea = infoArea;
      m_game = game;
      m_connId = connId;
      m_playerIndex = playerIndex;
      m_nameMgr = nameMgr;
      m_infoAlpha = new TransitionValue( 15 );
      m_blackMenu = new BeltaRo.Render.BlackMenu( baseServices.Device, m_texMgr.MenuBackground );
    }

    // Written with the help texts: the command of the player, the buttons it takes and the bids
    // to show.
    partial void UpdateCommandInfo( B.IPlayer player );
    partial void UpdateButtonInfoOnCommand( IPlayerCardSelectionInfo cardSelectionInfo, Rectangle cardArea );
    partial void UpdateBiddingInfo();

    /// <summary>
    /// updates the help info for the given player
    /// </summary>
    public void Update( B.IPlayer player, Rectangle cardArea, IPlayerCardSelectionInfo cardSelectionInfo )
    {
      // Command state is refreshed first so the button and bidding info below work from the
      // current command of this player.
      UpdateCommandInfo( player );
      UpdateButtonInfoOnCommand( cardSelectionInfo, cardArea );
      UpdateBiddingInfo();

      // The menu takes the alpha of the previous frame before the transition advances, so it lags
      // the transition by one update.
      m_blackMenu.Alpha = m_infoAlpha.Value;
      m_infoAlpha.Update();
    }

    /// <summary>
    /// The hint for the player's card command, or none.
    /// </summary>
    partial void UpdateCommandInfo( B.IPlayer player )
    {
      B.ICommand cmd = player != null ? player.GetPendingCommand() : null;
      bool bHasCmd = cmd != null && !cmd.IsLocked && !cmd.AskAI;
      if( bHasCmd != m_bHadCmd || ( bHasCmd && cmd.CommandVersion != m_cmdVersion ) )
      {
        m_bHadCmd = bHasCmd;
        m_cmdVersion = bHasCmd ? cmd.CommandVersion : 0;
        m_strInfo = string.Empty;
        if( bHasCmd && cmd is B.ICommandPlayerSelectCards )
        {
          UpdateInfoCommandPlayCards( (B.ICommandPlayerSelectCards)cmd );
        }
      }
    }

    /// <summary>
    /// A shows to select while the hand's selecter waits for cards, X to pass while nothing is
    /// selected and passing is allowed. The panel lies over the hand's area.
    /// </summary>
    partial void UpdateButtonInfoOnCommand( IPlayerCardSelectionInfo cardSelectionInfo, Rectangle cardArea )
    {
      bool bActive = m_strInfo.Length > 0 && cardSelectionInfo != null && cardSelectionInfo.IsActive;
      m_bShowSelect = bActive;
      m_bShowPass = bActive && cardSelectionInfo.AllowPass && cardSelectionInfo.NumCurrentlySelected == 0;
      m_infoAlpha.Value = bActive ? BUTTON_VISIBLE_ALPHA : 0.0f;

      int height = m_font.LineSpacing + BUTTON_SIZE + 3 * BORDER_Y;
      m_rect = new Rectangle( cardArea.X, cardArea.Y - height - 4 * BORDER_Y, cardArea.Width, height );
      Viewport viewport = m_spriteBatch.GraphicsDevice.Viewport;
      m_blackMenu.Width = m_rect.Width + 2 * BORDER_X;
      m_blackMenu.Height = m_rect.Height + 2 * BORDER_Y;
      m_blackMenu.Position = new Vector3( m_rect.X + m_rect.Width / 2 - viewport.Width / 2, viewport.Height / 2 - m_rect.Y - m_rect.Height / 2, 0 );
    }

    /// <summary>
    /// A line in the info area for every bid made: "You bid ..." or "Name bids ...".
    /// </summary>
    partial void UpdateBiddingInfo()
    {
      int count = m_game.Players.Count;
      if( m_playerStateRecord == null )
      {
        m_playerStateRecord = new StateRecord[count];
        for( int i = 0; i < count; i++ )
        {
          m_playerStateRecord[i].BidChangeId = m_game.Players[i].BidChangeId;
        }
      }
      for( int i = 0; i < count; i++ )
      {
        S.Model.PlayerBase player = m_game.Players[i] as S.Model.PlayerBase;
        if( player == null || player.BidChangeId == m_playerStateRecord[i].BidChangeId )
        {
          continue;
        }
        m_playerStateRecord[i].BidChangeId = player.BidChangeId;
        m_playerStateRecord[i].BidDisplayed = player.Bid != B.BidType.None;
        if( m_playerStateRecord[i].BidDisplayed )
        {
          string strWho = player.ConnId == m_connId
            ? ( player.IsBlindBid ? ViewStrings.TEXT_YOU_BLIND_BID : ViewStrings.TEXT_YOU_BID )
            : string.Format( player.IsBlindBid ? ViewStrings.TEXT_PLAYER_BLIND_BIDS : ViewStrings.TEXT_PLAYER_BIDS, m_nameMgr.GetName( player ) );
          m_infoArea.WriteLine( strWho + " " + NameMgr.GetBidName( player.Bid ) );
        }
      }
    }

    /// <summary>
    /// Passing, discarding or playing: "Pass 3 cards", "Discard up to 2 cards", "Choose a card".
    /// </summary>
    private void UpdateInfoCommandPlayCards( B.ICommandPlayerSelectCards cmd )
    {
      bool bPass = cmd.Reason == B.CardSelectReason.Pass;
      if( cmd.Reason == B.CardSelectReason.Play )
      {
        m_strInfo = ViewStrings.TEXT_CONTROL_LEFTRIGHT_FOR_SELECTING_CARD;
      }
      else if( cmd.MinCards == cmd.MaxCards )
      {
        m_strInfo = cmd.MaxCards == 1 ? ( bPass ? ViewStrings.TEXT_PASS_SINGLE_CARD : ViewStrings.TEXT_DISCARD_SINGLE_CARD )
          : string.Format( bPass ? ViewStrings.TEXT_PASS_MULTIPLE_CARDS : ViewStrings.TEXT_DISCARD_MULTIPLE_CARDS, cmd.MaxCards );
      }
      else if( cmd.MinCards == 0 )
      {
        m_strInfo = cmd.MaxCards == 1 ? ( bPass ? ViewStrings.TEXT_PASS_UPTO_SINGLE_CARD : ViewStrings.TEXT_DISCARD_UPTO_SINGLE_CARD )
          : string.Format( bPass ? ViewStrings.TEXT_PASS_UPTO_MULTIPLE_CARDS : ViewStrings.TEXT_DISCARD_UPTO_MULTIPLE_CARDS, cmd.MaxCards );
      }
      else
      {
        m_strInfo = string.Format( bPass ? ViewStrings.TEXT_PASS_RANGE_MULTIPLE_CARDS : ViewStrings.TEXT_DISCARD_RANGE_MULTIPLE_CARDS, cmd.MinCards, cmd.MaxCards );
      }
    }

    /// <summary>
    /// The panel with the hint and under it the buttons: [A] Select, Press [X] to pass.
    /// </summary>
    public void Draw()
    {
      float alpha = m_infoAlpha.Value;
      if( alpha < MIN_VISIBLE_ALPHA )
      {
        return;
      }
      m_blackMenu.Draw();
      Color color = new Color( 1.0f, 1.0f, 1.0f, alpha / BUTTON_VISIBLE_ALPHA );
      int y = m_rect.Y + BORDER_Y;
      m_spriteBatch.Begin( SpriteBlendMode.AlphaBlend );
      m_spriteBatch.DrawString( m_font, m_strInfo, new Vector2( m_rect.X + ( m_rect.Width - m_font.MeasureString( m_strInfo ).X ) / 2, y ), color );
      y += m_font.LineSpacing + BORDER_Y;
      int x = m_rect.X + BORDER_X;
      int textY = y + ( BUTTON_SIZE - m_font.LineSpacing ) / 2;
      if( m_bShowSelect )
      {
        m_spriteBatch.Draw( m_texMgr.ControllerButton( ButtonTexture.A ), new Rectangle( x, y, BUTTON_SIZE, BUTTON_SIZE ), color );
        x += BUTTON_SIZE + BORDER_X;
        m_spriteBatch.DrawString( m_font, ViewStrings.TEXT_SELECT, new Vector2( x, textY ), color );
        x += (int)m_font.MeasureString( ViewStrings.TEXT_SELECT ).X + BUTTON_SIZE;
      }
      if( m_bShowPass )
      {
        m_spriteBatch.DrawString( m_font, ViewStrings.TEXT_PRESS, new Vector2( x, textY ), color );
        x += (int)m_font.MeasureString( ViewStrings.TEXT_PRESS ).X + BORDER_X;
        m_spriteBatch.Draw( m_texMgr.ControllerButton( ButtonTexture.X ), new Rectangle( x, y, BUTTON_SIZE, BUTTON_SIZE ), color );
        x += BUTTON_SIZE + BORDER_X;
        m_spriteBatch.DrawString( m_font, ViewStrings.TEXT_TO_PASS, new Vector2( x, textY ), color );
      }
      m_spriteBatch.End();
    }

    public void Shutdown()
    {
    }

    /// <summary>
    /// Per-player or per-team record of which bid change was last seen, so a bid is only shown
    /// again when its change id moves on.
    /// </summary>
    private struct StateRecord
    {
      public int BidChangeId;
      public bool BidDisplayed;
    }
  }
}
