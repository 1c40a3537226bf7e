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
			m_textDisplayer.Add(str);
		}

	} //cls
} //ns
