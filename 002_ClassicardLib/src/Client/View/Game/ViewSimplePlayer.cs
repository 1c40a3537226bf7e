using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using ClassicardLib.Client.Controller;
using ClassicardLib.Client.Model;
using ClassicardLib.Client.View.Transition;
using ClassicardLib.Facade.Model;

using BeltaRo.Input;
using BeltaRo.Math2;

namespace ClassicardLib.Client.View.Game
{
	public class ViewSimplePlayer
	{
		/// <summary>
		/// Local player is drawn 15% larger than others, which use 1.0.
		/// </summary>
		public const float LOCALPLAYER_SCALE_FACTOR = 1.15f;
		public const float PLAYER_SCALE_FACTOR = 1.0f;

		Spline3D m_splineTop;
		Spline3D m_splineBottom;
		Vector3[] m_splineCoordsTop;
		Vector3[] m_splineCoordsBottom;
		VertexPositionTexture[] m_vertices;
		IGameTextureManager m_texMgr;
		IPlayer m_player;
		BasicEffect m_effect;
		Rectangle m_screenArea;				// area within the screen that our table will occupy

		CardLocation m_location;

		Point m_cardSize;
		CardSelecter m_cardSelector;
		Rectangle m_cardRect;
		Vector2 m_origin;
		TransitionState m_transitionStatePass;
		PlayerCmd m_playerCmd;

		//DevMenu
		/// <summary>
		///	We could just hide the cards of all players, except the ones that belong
		/// to us.  However, I really would like to keep this separate so that under
		/// typical operation, the developer
		/// would become used to seeing cards on other players boards.
		///  
		/// Therefore we will make testing this feature difficult to turn
		/// on, adding an extra layer of difficulty.
		///	
		/// Set from the dev menu, otherwise false.			
		/// </summary>
		bool m_bDevHideCards = false;
		// End DevMenu

		byte m_ownerConnId;

		Vector3 m_cardPosMod;

		#region Properties

		public Rectangle Area { get { return m_screenArea; } set { m_screenArea = value; } }

		public Vector3 CardPosMod { get { return m_cardPosMod; } set { m_cardPosMod = value; } }

		public IPlayerCardSelectionInfo CardSelectionInfo { get { return m_cardSelector; } }

		public CardLocation Location { get { return m_location; } set { m_location = value; } }

		public int Id { get { return m_player.Id; } }

		public bool HasPendingCmd { get; }

		public bool HasPendingCardCmd { get { return m_cardSelector.HasPendingCmd; } }

		public bool DEBUG_AllowPass { get { return m_cardSelector.AllowPass; } }

		public bool HideCards
		{
			get
			{
				// Only non-local players are hidden, so the owner always sees their own hand, even
				// with the dev flag set.
				return m_bDevHideCards ? !IsLocal : false;
			}
			set
			{
				m_bDevHideCards = value;
			}
		}

		/// <summary>
		/// The view counts as local when its owner's connection id matches the player's connection
		/// id.
		/// </summary>
		public bool IsLocal { get { return m_ownerConnId == m_player.ConnId; } }

		public byte ConnId { get { return m_player.ConnId; } }
		#endregion

		public void SetFocus(bool b)
		{
			m_cardSelector.SetFocus(b);
		}

		public void OnButtonStatusChanged(VirtualButtons btn, bool bPressed)
		{
			m_cardSelector.OnButtonStatusChanged(btn, bPressed);
		}

		private void DEBUG_DrawSplines() { }
	}
}
