using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using BeltaRo.Transition;
using Libs.UI;
using ClassicardLib.Client.Persistence;
using B = ClassicardLib.Facade.Model;
using S = ClassicardLib.Shared;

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

    private void UpdateInfoCommandPlayCards( B.ICommandPlayerSelectCards cmd )
    {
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
