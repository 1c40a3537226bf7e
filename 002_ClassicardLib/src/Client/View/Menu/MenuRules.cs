/*
 * Shows the rules of one rule set as a scrolling text view. The constructor picks the headline and
 * body strings for the rule set and hands them to WriterView, together with the background
 * texture, a shadow and the big headline font.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using Libs.Audio;
using Libs.Render;
using Libs.Net.Concepts.Facade;
using Libs.UI.Legacy;

using BeltaRo.Container;
using BeltaRo.Render;
using BeltaRo.Transition;

using ClassicardLib.Properties;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Client.View.Menu
{
	public class MenuRules : WriterView
	{
		/// <summary>
		/// Pairs a rule set's headline with its body text so that GetRulesText can return both in
		/// one value.
		/// </summary>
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

		/// <summary>
		/// The rules of the game, in the small font under its name in the big one, over the table
		/// background.
		/// </summary>
		public MenuRules(ClassicardLib.Client.View.GameBaseServices baseServices, ClassicardLib.Facade.Model.RuleSet ruleSet)
			: base(baseServices, baseServices.TexMgr.FontSmall, 0)
		{
			// The base call passes 0 seconds, so this view never closes by itself, only from a
			// button press.
			RulesText rules = GetRulesText(ruleSet);
			Texture = baseServices.TexMgr.Background;
			ShadowEffect = true;
			SetHeadlineFont(baseServices.TexMgr.FontBig);
			SetHeadline(rules.Headline);
			SetText(rules.Text);
		}

		private static RulesText GetRulesText(ClassicardLib.Facade.Model.RuleSet ruleSet)
		{
			switch (ruleSet)
			{
				case ClassicardLib.Facade.Model.RuleSet.Euchre:
					return new RulesText(Strings.TEXT_EUCHRERULES, Strings.TEXT_EUCHRERULES_TEXT);
				case ClassicardLib.Facade.Model.RuleSet.Hearts:
					return new RulesText(Strings.TEXT_HEARTSRULES, Strings.TEXT_HEARTSRULES_TEXT);
				case ClassicardLib.Facade.Model.RuleSet.OhHell:
					return new RulesText(Strings.TEXT_OHHELLRULES, Strings.TEXT_OHHELLRULES_TEXT);
				case ClassicardLib.Facade.Model.RuleSet.Spades:
					return new RulesText(Strings.TEXT_SPADESRULES, Strings.TEXT_SPADESRULES_TEXT);
				case ClassicardLib.Facade.Model.RuleSet.KnockoutWhist:
					return new RulesText(Strings.TEXT_WHISTRULES, Strings.TEXT_WHISTRULES_TEXT);
				// RomanianWhist, and any rule set value not listed above, falls through to this
				// default.
				default:
					return new RulesText(Strings.TEXT_ROMANIANWHISTRULES, Strings.TEXT_ROMANIANWHISTRULES_TEXT);
			}
		}
	}
}
