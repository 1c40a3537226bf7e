/*
 * Keeps a list of menus, tracks which one is active, and forwards menu events to it. After each
 * event it calls the handler given at construction with the menu, its current item and the event.
 * It also owns a MenuRenderer built from this manager, the graphics device and the content
 * manager.
 */
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace Libs.UI.Legacy.OldWidgets
{
    public class MenuManager
    {
        private List<MenuList> m_menus = new List<MenuList>();
        private MenuEventHandler m_eventHandler;
        private MenuList m_currentMenu;
        private MenuRenderer m_menuRenderer;

        public MenuManager(MenuEventHandler eventHandler, GraphicsDevice graphicsDevice, ContentManager contentManager)
        {
            m_eventHandler = eventHandler;
            m_menuRenderer = new MenuRenderer(this, graphicsDevice, contentManager);
        }

        public MenuList AddMenu(string caption, bool wrapAround)
        {
            MenuList menu = new MenuList(caption, wrapAround);
            m_menus.Add(menu);
            return menu;
        }

        /// <summary>
        /// Returns false when the menu is not in the list. The active menu is not changed, even if
        /// it is the one removed.
        /// </summary>
        public bool RemoveMenu(MenuList menu)
        {
            return m_menus.Remove(menu);
        }

        public int Count()
        {
            return m_menus.Count;
        }

        public void ActiveMenu(MenuList menu)
        {
            m_currentMenu = menu;
        }

        /// <summary>
        /// Unlike the setter overload, this also moves the menu to its first item.
        /// </summary>
        public void ActiveMenuStart(MenuList menu)
        {
            m_currentMenu = menu;
            menu.FirstItem();
        }

        public MenuList ActiveMenu()
        {
            return m_currentMenu;
        }

        /// <summary>
        /// Does nothing when no menu is active. The menu handles the event first, so the handler
        /// receives the item selected after the event.
        /// </summary>
        public void SendMenuEvent(MenuEvent menuEvent)
        {
            if (m_currentMenu != null)
            {
                m_currentMenu.SendMenuEvent(menuEvent);
                int current;
                m_eventHandler(m_currentMenu,
                    m_currentMenu.CurrentItem(out current),
                    menuEvent);
            }
        }

        public MenuRenderer Renderer()
        {
            return m_menuRenderer;
        }
    }
}
