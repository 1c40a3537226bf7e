/*
 * Holds an ordered list of menu items with one selected index. Up and down menu events move the
 * selection, optionally wrapping around at the ends. Items are appended at the end, and the
 * selection index is adjusted when an item is removed. SendMenuEvent acts only on up and down and
 * ignores every other event.
 */
using System;
using System.Collections.Generic;

namespace Libs.UI.Legacy.OldWidgets
{
    public class MenuList
    {

        /// <summary>
        /// m_currentItem indexes this list. The accessors that read it throw when the list is
        /// empty, because List's indexer rejects index 0 when there are no items.
        /// </summary>
        private List<MenuItem> m_menuItems = new List<MenuItem>();
        private int m_currentItem;
        private string m_caption = String.Empty;
        private bool m_bWrapAround;



        public MenuList(string caption, bool bWrapAround)
        {
            m_caption = caption;
            m_bWrapAround = bWrapAround;
        }


        public MenuItem AddMenuItem()
        {
            MenuItem m = new MenuItem();
            m_menuItems.Add(m);
            return m;
        }


        public MenuItem AddMenuItem(string caption)
        {
            MenuItem m = new MenuItem(caption);
            m_menuItems.Add(m);
            return m;
        }


        /// <summary>
        /// The selection is reset too, so it never points past the emptied list.
        /// </summary>
        public void Clear()
        {
            m_menuItems.Clear();
            m_currentItem = 0;
        }

        public int IndexOf(MenuItem menuItem)
        {
            return m_menuItems.IndexOf(menuItem);
        }



        /// <summary>
        /// The selection stays on its item when one before it goes; removing the selected last
        /// item selects the one before it.
        /// </summary>
        public bool RemoveMenuItem(MenuItem menuItem)
        {
            // Example with items A, B, C and C selected (index 2): removing A moves the index to
            // 1, which is still C. Removing C itself also gives 1, which is now B. Removing an
            // item after the selection leaves the index alone.
            int index = m_menuItems.IndexOf(menuItem);
            // An item that is not in the list gives index -1, which changes nothing, and Remove
            // then returns false.
            if (index >= 0 && m_currentItem > 0 && (index < m_currentItem || m_currentItem == m_menuItems.Count - 1))
            {
                m_currentItem--;
            }
            return m_menuItems.Remove(menuItem);
        }



        public int Count()
        {
            return m_menuItems.Count;
        }



        /// <summary>
        /// Returns the same item and index as SelectedItem and SelectedIndex, in one call.
        /// </summary>
        public MenuItem CurrentItem(out int index)
        {
            index = m_currentItem;
            return m_menuItems[m_currentItem];
        }



        public MenuItem SelectedItem {
            get {
                return m_menuItems[m_currentItem];
            }
        }



        public int SelectedIndex {
            get {
                return m_currentItem;
            }
        }



        public MenuItem ItemAt(int index)
        {
            return m_menuItems[index];
        }



        public void Caption(string caption)
        {
            m_caption = caption;
        }



        public string Caption()
        {
            return m_caption;
        }



        public void SendMenuEvent(MenuEvent menuEvent)
        {
            switch (menuEvent)
            {
                case MenuEvent.EMenuEventUp:
                    this.PreviousItem();
                    break;

                case MenuEvent.EMenuEventDown:
                    this.NextItem();
                    break;

                case MenuEvent.EMenuEventLeft:
                    break;

                case MenuEvent.EMenuEventRight:
                    break;

                case MenuEvent.EMenuEventSelect:
                    break;

                case MenuEvent.EMenuEventSelect2:
                    break;

                case MenuEvent.EMenuEventSelectDev:
                    break;

                case MenuEvent.EMenuEventBack:
                    break;

                case MenuEvent.OnMouseMoveFocus:
                case MenuEvent.OnMouseMovePosition:
                    break;
            }
        }


        public void FirstItem()
        {
            m_currentItem = 0;
        }


        /// <summary>
        /// With three items and index 2, the step to 3 wraps to 0, or stays at 2 without
        /// wrap-around.
        /// </summary>
        private MenuItem NextItem()
        {
            // An empty list has no item to move to.
            if (m_menuItems.Count == 0)
            {
                return null;
            }
            m_currentItem++;
            if (m_currentItem >= m_menuItems.Count)
            {
                if (m_bWrapAround)
                {
                    m_currentItem = 0;
                }
                else
                {
                    m_currentItem = (m_menuItems.Count - 1);
                }
            }
            return m_menuItems[m_currentItem];
        }



        /// <summary>
        /// Mirror of NextItem: stepping back from 0 goes to the last item with wrap-around,
        /// otherwise it stays at 0.
        /// </summary>
        private MenuItem PreviousItem()
        {
            if (m_menuItems.Count == 0)
            {
                return null;
            }
            m_currentItem--;
            if (m_currentItem < 0)
            {
                if (m_bWrapAround)
                {
                    m_currentItem = (m_menuItems.Count - 1);
                }
                else
                {
                    m_currentItem = 0;
                }
            }
            return m_menuItems[m_currentItem];
        }
    }
}
