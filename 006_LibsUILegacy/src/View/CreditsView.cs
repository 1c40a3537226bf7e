/*
 * Shows full-screen credits: a background texture, credits text that scrolls in a loop, a logo
 * texture over the whole screen, and a serial-number page that is built only on request. The
 * credits text and the serial text each live in a TextWrapRect, and the Y and X buttons swap which
 * of the two is opaque. Update copies the serial text's alpha into the colors of the large serial
 * number, so the two fade together. MenuBack, A or B closes the view through the view manager.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;
using BeltaRo.Input;
using Libs.UI.Legacy.Render;
using Libs.Util;
using Libs.Util.SerialNumber;
using Libs.Util.Xna;
using BeltaRo.Transition;
using Libs.UI;

namespace Libs.UI.Legacy.View
{
    public class CreditsView<T> : ViewBase where T : ViewBaseServices
	{
		private SpriteBatch m_spriteBatch;
        private GraphicsDevice m_device;
        private SpriteFont m_font;
        private SpriteFont m_SerialFont;
        private TextWrapRect m_textWrapRect;
        private TextWrapRect m_textWrapRectSerial;

        /// <summary>
        /// The credits and serial texts are switched by assigning these colors: white shows a text,
        /// transparent white hides it.
        /// </summary>
        private Vector4 m_whiteColor = new Vector4(1.0f, 1.0f , 1.0f , 1.0f);
        private Vector4 m_blackColor = new Vector4(0.0f, 0.0f, 0.0f, 1.0f);
        private Vector4 m_transColor = new Vector4(1.0f, 1.0f, 1.0f, 0.0f);

        private Texture2D m_texture;
        private Texture2D m_logoTexture;

        private Rectangle m_ImagePos;

        private Vector2 m_scrSize;
        private Vector2 m_SerialPos;
        private Vector2 m_SerialPosS;

        /// <summary>
        /// Negative start offset for the scroll; Update resets textPos to it each time the text has
        /// scrolled past its full height, which restarts the loop.
        /// </summary>
        private int m_initPos;

        private Color m_serialColor;
        private Color m_serialSColor;

        private SerialNumber m_serialNumber;

        private string m_titleName;
        /// <summary>
        /// Stays null until the Y button calls InitSerial. Update and Draw skip the serial number
        /// while it is null, which also keeps the unset m_SerialFont from being used.
        /// </summary>
        private string m_serialNumberStr;

        private T m_baseServices;

		
		public CreditsView(T baseServices,Texture2D texture, Texture2D logoTexture, string text, string titleName, string serialNumberText)
		{
            m_baseServices = baseServices;

            // Sprite, Device 초기화
            m_device = baseServices.Device;

            // 스크린 사이즈 초기화
            m_scrSize = new Vector2(m_baseServices.Device.Viewport.Width, m_baseServices.Device.Viewport.Height);
            
            //폰트 초기화
            m_font = baseServices.UITexMgr.FontSmall;

            // 텍스쳐 초기화
            m_texture = texture;
            
            // Credit 텍스트 초기화

            m_textWrapRect = new TextWrapRect(m_device, null, m_font, 60);
            m_spriteBatch = new SpriteBatch(m_device);
            // LOGO Texture Init
            m_logoTexture = logoTexture;

            // Serial Number 초기화
            m_serialColor = new Color(m_whiteColor);
            m_serialSColor = new Color(m_blackColor);

            // Texture 크기
            m_ImagePos = new Rectangle(0, 0, (int)m_scrSize.X, (int)m_scrSize.Y);

            // Serial 위치
            m_SerialPos = new Vector2(350, 400);
            m_SerialPosS = new Vector2(350, 400);

            // 텍스트 시작 위치
            m_initPos = -550;

            // 텍스트 설정
            m_textWrapRect.Color = m_whiteColor;
            // The credits box spans 8 to 92 percent of the width and starts a quarter of the way
            // down the screen; at 1280 by 720 it is (102, 180, 1075, 540).
            m_textWrapRect.Rect = new Rectangle((int)(m_scrSize.X * 0.08f), (int)(m_scrSize.Y * 0.25f), (int)(m_scrSize.X * 0.84f), (int)(m_scrSize.Y * 0.75f));
            m_textWrapRect.ShadowEffect = true;
            m_textWrapRect.CreditsEffect = true;
            m_textWrapRect.Alignment = TextWrapRect.TextAlignment.Center;
            m_textWrapRect.textPos = m_initPos;
            m_textWrapRect.textSpeed = 1.0f;
            m_textWrapRect.Text = text;

            // 시리얼 텍스트 설정
            m_textWrapRectSerial = new TextWrapRect(m_device, null, m_font, 60);
            m_textWrapRectSerial.Color = m_transColor;
            // The serial box starts lower, at 35 percent of the height, and begins with a
            // transparent color, so it stays hidden until Y is pressed.
            m_textWrapRectSerial.Rect = new Rectangle((int)(m_scrSize.X * 0.08f), (int)(m_scrSize.Y * 0.35f), (int)(m_scrSize.X * 0.84f), (int)(m_scrSize.Y * 0.65f));
            m_textWrapRectSerial.ShadowEffect = true;
            m_textWrapRectSerial.CreditsEffect = true;
            m_textWrapRectSerial.Alignment = TextWrapRect.TextAlignment.Center;
            m_textWrapRectSerial.textPos = 0;
            m_textWrapRectSerial.textSpeed = 0;
            m_textWrapRectSerial.Text = serialNumberText;


            m_titleName = titleName;
		}

        public override void Update(IViewMgr viewMgr)
        {
            m_textWrapRect.Update();
            if (m_serialNumberStr != null)
            {
                m_textWrapRectSerial.Update();
                // Scales the 0 to 1 float in Color.W to a byte: a W of 1 gives 255 and a W of 0
                // gives 0. The serial number and its shadow therefore follow the serial text's
                // visibility.
                m_serialColor.A = (byte)(m_textWrapRectSerial.Color.W * 255);
                m_serialSColor.A = (byte)(m_textWrapRectSerial.Color.W * 255);
            }
                
            // 텍스트 최종 처리
            if (m_textWrapRect.textPos > m_textWrapRect.textHeight)
            {
                m_textWrapRect.textPos = m_initPos;
            }
				
			
		}
		
		public override void Draw()
        {
            // 배경화면 그리기
            m_spriteBatch.Begin();
            // The background is tinted light gray, darker than the full-bright logo drawn later.
            m_spriteBatch.Draw(m_texture, m_ImagePos, Color.LightGray);
            m_spriteBatch.End();

            // 컨텐츠 크레딧 텍스트
            m_textWrapRect.Draw();

            // 시리얼 텍스트
            m_textWrapRectSerial.Draw();
            
            // 로고 이미지
            m_spriteBatch.Begin();
            // The logo is stretched to the same full-screen rectangle as the background and drawn
            // after both text boxes, so it covers them wherever it is opaque.
            m_spriteBatch.Draw(m_logoTexture, m_ImagePos, Color.White);

            // 시리얼 번호
            if (m_serialNumberStr != null)
            {
                // The shadow is drawn first, 2 pixels right and down, then the white number on top
                // of it.
                m_spriteBatch.DrawString(m_SerialFont, m_serialNumberStr, m_SerialPosS, m_serialSColor);
                m_spriteBatch.DrawString(m_SerialFont, m_serialNumberStr, m_SerialPos, m_serialColor);
            }

            m_spriteBatch.End();
        }
		
		public override void OnButtonStatusChanged(IViewMgr viewMgr, VirtualButtons btn, bool bPressed)
        {
            if (bPressed)
            {
                // 텍스트 닫기
                bool bCancel = ((btn == VirtualButtons.MenuBack) || (btn == VirtualButtons.A) || (btn == VirtualButtons.B));
                // The switch below still runs after Close, but none of the closing buttons is
                // handled there.
                if (bCancel)
                {
                    viewMgr.Close(this);
                }

                switch(btn)
                {
                    // 시리얼 번호 보이기
                    case VirtualButtons.Y:
                        if (m_serialNumberStr == null)
                        {
                            InitSerial();
                        }
                        // The serial page is shown only outside trial mode and when the serial
                        // string is not empty; otherwise the credits stay visible.
                        if (!GuideEx.IsTrialMode && m_serialNumberStr != string.Empty)
                        {
                            m_textWrapRect.Color = m_transColor;
                            m_textWrapRectSerial.Color = m_whiteColor;
                        }
                        break;

                    case VirtualButtons.X :
                        m_textWrapRect.Color = m_whiteColor;
                        m_textWrapRectSerial.Color = m_transColor;
                        break;
                }
            }
        }

        private void InitSerial()
        {
            m_SerialFont = m_baseServices.UITexMgr.FontBig;
            // The serial number is built from the last controlling player and the title name
            // passed to the constructor.
            m_serialNumber = new SerialNumber(InputConfig.LastControllingPlayer, m_titleName);
            m_serialNumberStr = m_serialNumber.GetSerialNumber();

            // Centres the number horizontally in the big font: on a 1280-wide screen with a
            // 400-pixel string, X is 640 - 200 = 440, and Y stays at 400.
            m_SerialPos.X = m_scrSize.X / 2.0f - m_SerialFont.MeasureString(m_serialNumberStr).X / 2.0f;
            m_SerialPosS = new Vector2(m_SerialPos.X + 2, m_SerialPos.Y + 2);
        }

    }
	
}
