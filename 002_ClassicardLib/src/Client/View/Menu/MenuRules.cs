using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using Libs.Audio;
using Libs.Render;
using Libs.Net.Concepts.Facade;
using Libs.Storage.Concepts.Facade;
using Libs.UI.Concepts.Facade;
using Libs.UI.Legacy;
using Libs.UI.Legacy.Menu;
using Libs.UI.Legacy.Menu.Controls;

using BeltaRo.Container;
using BeltaRo.Render;
using BeltaRo.Storage;
using BeltaRo.Transition;
using BeltaRo.Extensions;

using ClassicardLib.Properties;
using ClassicardLib.Shared.Model;
using BeltaRo.Debug;

namespace ClassicardLib.Client.View.Menu
{
	/// <summary>
	/// Rules screen built on WriterView; RulesText pairs a headline with its body text.
	/// </summary>
	public class MenuRules : WriterView
	{
		private struct RulesText
		{
			public string Headline;
			public string Text;

			public RulesText(string strHeadLine, string strText)
			{
				Headline	= strHeadLine;
				Text		= strText;
			}
		}
	}
}
