/*
 * Edits a rule set's house rules in a list: the first row is the variant, and each further row
 * carries one rule as its Tag. OnWidgetEvent turns increase, decrease and execute into one step of
 * the variant or of the selected rule's choice on the IRuleSetHouseRules that was passed in, then
 * rewrites every caption. Update keeps the description box matched to the selected row. Each
 * change goes straight to that house rules object; the menu keeps no copy.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.GamerServices;
using UnaInput = BeltaRo.Input;
using LibsUi = Libs.UI;
using LibsUiLegacy = Libs.UI.Legacy;
using LibsGfx = Libs.Render;
using LibsNetFacade = Libs.Net.Concepts.Facade;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Client.View.Menu
{
	/// <summary>
	/// The house rules of a game: its variant first, then each rule with its value (a rule that
	/// belongs to another is indented under it), and the description of the selected one at the
	/// bottom. Left and right, or A, change the value; changing a rule makes the variant Custom.
	/// </summary>
    public class MenuHouseRules : LibsUiLegacy.ViewMenu2<GameBaseServices>
	{
		/// <summary>
		/// Pixels a rule row is shifted right when GetParentId returns a parent (non-negative).
		/// </summary>
		private const int CHILD_INDENT = 32;

		private IRuleSetHouseRules m_houseRules;
		private BeltaRo.UI.Widgets.IListBoxItem m_itemVariant;
		private LibsUiLegacy.Render.TextWrapRect m_description;
		private Vector2 m_captionPos;

		public MenuHouseRules(GameBaseServices baseServices, IRuleSetHouseRules houseRules)
			: base(baseServices, true)
		{
			m_houseRules = houseRules;
			Viewport viewport = baseServices.Device.Viewport;
			m_captionPos = new Vector2(viewport.Width / 10, viewport.Height / 10);
			// Layout in viewport fractions: at 1280x720 the list is 128,144 with size 1024x396,
			// and the description below it is 128,576 with size 1024x102.
			ListBox.ActualScreenSpaceRect = new Rectangle(viewport.Width / 10, viewport.Height / 5, viewport.Width * 4 / 5, viewport.Height * 11 / 20);
			m_description = new LibsUiLegacy.Render.TextWrapRect(baseServices.Device, null, baseServices.TexMgr.FontSmall, baseServices.Config.MenuTransitionSteps);
			m_description.Rect = new Rectangle(viewport.Width / 10, viewport.Height * 4 / 5, viewport.Width * 4 / 5, viewport.Height / 7);
			m_description.Color = Vector4.One;

			// The variant row has no Tag, so every method here tells it apart by the failed cast
			// to IRuleSetHouseRule.
			m_itemVariant = ListBox.Add(string.Empty);
			for (int i = 0; i < houseRules.Count; i++)
			{
				IRuleSetHouseRule rule = houseRules[i];
				BeltaRo.UI.Widgets.IListBoxItem item = ListBox.Add(string.Empty);
				item.Tag = rule;
				// There is only one indent level: a rule under a child rule is also shifted just
				// 32 pixels.
				item.XOffset = (houseRules.GetParentId(rule.Id) < 0) ? 0 : CHILD_INDENT;
			}
			UpdateCaptions();
		}

		/// <summary>
		/// "Variant: name" and "rule: value" for every row.
		/// </summary>
		private void UpdateCaptions()
		{
			m_itemVariant.Caption = ClassicardLib.Properties.Strings.TEXT_HR_VARIANT + ": " + m_houseRules.Variant.Name;
			for (int i = 0; i < ListBox.Count; i++)
			{
				IRuleSetHouseRule rule = ListBox.At(i).Tag as IRuleSetHouseRule;
				if (rule != null)
				{
					ListBox.At(i).Caption = rule.Name + ": " + rule.Value.Name;
				}
			}
		}

		protected override bool OnWidgetEvent(LibsUiLegacy.IViewMgr viewMgr, object sender, BeltaRo.UI.Widgets.WidgetEvent widgetEvent)
		{
			bool bForward;
			switch (widgetEvent)
			{
				// Decrease steps backward; increase and Execute (A) step forward, so A cycles
				// through the values. Other events return false and are left to the base view.
				case BeltaRo.UI.Widgets.WidgetEvent.BeginValueDecrease:
					bForward = false;
					break;
				case BeltaRo.UI.Widgets.WidgetEvent.BeginValueIncrease:
				case BeltaRo.UI.Widgets.WidgetEvent.Execute:
					bForward = true;
					break;
				default:
					return false;
			}
			IRuleSetHouseRule rule = ListBox.Selected.Tag as IRuleSetHouseRule;
			if (rule == null)
			{
				// The untagged variant row steps the variant itself.
				if (bForward) m_houseRules.VariantNext(); else m_houseRules.VariantPrevious();
			}
			else
			{
				if (bForward) m_houseRules.NextChoice(rule); else m_houseRules.PreviousChoice(rule);
			}
			UpdateCaptions();
			// The move sound plays for each step, A included.
			m_baseServices.AudioMgr.play(m_baseServices.SoundMgr.GetMenuSound(LibsUiLegacy.MenuSound.Move));
			return true;
		}

		/// <summary>
		/// The description follows the selection: the variant's or the rule's current value's.
		/// </summary>
		public override void Update(LibsUiLegacy.IViewMgr viewMgr)
		{
			IRuleSetHouseRule rule = ListBox.Selected.Tag as IRuleSetHouseRule;
			string description = (rule != null) ? rule.Value.Description : m_houseRules.Variant.Desc;
			// Text is set only when it differs, so the box is not reset every frame; a null
			// description is compared as empty.
			if (m_description.Text != (description ?? string.Empty))
			{
				m_description.Text = description;
			}
			m_description.Update();
			base.Update(viewMgr);
		}

		public override void Draw()
		{
			SpriteBatch spriteBatch = m_baseServices.SpriteBatch;
			Color color = new Color(1.0f, 1.0f, 1.0f, ViewAlpha);
			spriteBatch.Begin(SpriteBlendMode.AlphaBlend);
			// The caption is drawn in its own batch before the list, and the description is drawn
			// after it.
			spriteBatch.DrawString(m_baseServices.TexMgr.FontBig, ClassicardLib.Properties.Strings.TEXT_HOUSE_RULES_CAPTION, m_captionPos, color);
			spriteBatch.End();
			base.Draw();
			m_description.Draw();
		}

		#region ViewObject
		public override void OnEvent(LibsUi.Legacy.ViewEvent viewEvent, bool b)
		{
			base.OnEvent(viewEvent, b);
		}

		public override void OnButtonStatusChanged(LibsUi.Legacy.IViewMgr viewMgr, UnaInput.VirtualButtons btn, bool bPressed)
		{
			base.OnButtonStatusChanged(viewMgr, btn, bPressed);
		}
		#endregion
	}
}
