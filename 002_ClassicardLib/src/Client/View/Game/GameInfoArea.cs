using Microsoft.Xna.Framework;
using Lib.UI;
using Lib.UI.Text;
using BeltaRo.UI.Widgets;


namespace ClassicardLib.Client.View.Game
{
	/// <summary>
	/// This is the on-screen text area for game messages. Every kind of write adds one line to the
	/// framed text displayer.
	/// </summary>
	public class GameInfoArea : IGameInfoArea 
	{
		/// <summary>
		/// The height of each text line, in pixels.
		/// </summary>
		const int LINE_HEIGHT = 55;
	    
		//---------------------------------------------

		IGameTextureManager m_texMgr = null;
		FramedTextDisplayer m_textDisplayer = null;

        int m_screenWidth = 0;
        int m_screenHeight = 0;

		/// <summary>
		/// The message box in the bottom left corner of the safe area, LINE_HEIGHT high, as wide as
		/// the space left of the local hand; it shows once there is a line.
		/// </summary>
		public GameInfoArea(Microsoft.Xna.Framework.Graphics.GraphicsDevice device, IGameTextureManager texMgr, Rectangle safeArea)
		{
			m_texMgr = texMgr;
			m_screenWidth = device.Viewport.Width;
			m_screenHeight = device.Viewport.Height;
			m_textDisplayer = new FramedTextDisplayer(device, texMgr.FontSmall, new Rectangle(safeArea.X, safeArea.Bottom - LINE_HEIGHT, safeArea.Width * 2 / 7 - 16, LINE_HEIGHT), 0);
			m_textDisplayer.Alpha = 0.0f;
		}

		//---------------------------------------------

		public float Alpha														//inherited
        {															
			get
			{
				return m_textDisplayer.Alpha;
			}
			set
			{
				m_textDisplayer.Alpha = value;
			}
        }

		public void Update()													//inherited
		{	
			m_textDisplayer.Update();
		}

		public void Draw()															//inherited
		{
			m_textDisplayer.Draw();
		}

		public void WriteLine(string str)											//inherited
		{
			AddLine(str);
		}

		public void DEBUG_AddMessage(string str)
		{
			AddLine(str);
		}

		void AddLine(string str)
		{
			m_textDisplayer.Alpha = 1.0f;
			m_textDisplayer.Add(str);
		}

	} //cls
} //ns
