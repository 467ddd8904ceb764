/*
 * Wraps a WinForms ContextMenu shown over a parent control, keeps item texts unique and routes
 * clicks through one shared handler. The constructor adds two built-in items. Their handler runs a
 * document-settings dialog or an exit prompt, then raises MenuClick with the item text. Items
 * added by text only go through that same path, while items added with their own handler bypass
 * it. Items can be looked up by position or by the first text that contains a key.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Draw.Core
{
	/// <summary>
	/// 메뉴 관리 기능을 구현한 클래스 입니다. 
	/// </summary>
	public class MenuManager : IMenuManager
	{
		#region Field
		private Control parent;
		private ContextMenu menu = new ContextMenu();
		#endregion

		#region EventField
		private event MenuHandler menuClick;
		#endregion

		#region Constructor
		public MenuManager(Control parent)
		{
			this.parent = parent;
			//기본 메뉴 등록
			this.Add("문서설정",new System.EventHandler(this.ContextMenu_Click));
			this.Add("종료",new System.EventHandler(this.ContextMenu_Click));
		}
		#endregion

		#region EventHandler
		/// <summary>
		/// Chooses the built-in action by the clicked item's text, then raises MenuClick for every
		/// item routed here, including texts that match neither case; the event is raised after the
		/// action returns.
		/// </summary>
		private void ContextMenu_Click(object sender, System.EventArgs e)
		{
			switch((sender as MenuItem).Text)
			{
				case "문서설정":
					SetDocument();
					break;
				case "종료":
					Exit();
					break;
			}
			OnMenuClick(sender, new MenuEventArgs((sender as MenuItem).Text));
		}
		#endregion

		#region EventInvoke
		/// <summary>
		/// MenuClick 이벤트를 발생 시킵니다.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void OnMenuClick(object sender , Draw.Core.MenuEventArgs e)
		{
			if(menuClick != null)
				menuClick(sender,e);
		}
		#endregion

		/// <summary>
		/// Relies on the parent given to the constructor being a GLView; the dialog starts with the
		/// current document name and view size, and both are written back only when the user
		/// confirms with OK.
		/// </summary>
		private void SetDocument()
		{
			DrawControl.GLView view = parent as DrawControl.GLView;
			NewForm setDoc = new NewForm();
			setDoc.DocumentName = view.Items.Name;
			setDoc.DocumentSize = view.Size;
			if(setDoc.ShowDialog() == DialogResult.OK)
			{
				view.Items.Name = setDoc.DocumentName;
				view.Size = setDoc.DocumentSize;
			}
		}

		private void Exit()
		{
			if(MessageBox.Show("프로그램을 종료 하시겠습니까?","확인",MessageBoxButtons.YesNo,MessageBoxIcon.Asterisk) == DialogResult.Yes)
			{ 
				System.Windows.Forms.Application.ExitThread();
				System.Windows.Forms.Application.Exit();
			}
		}

		#region Event
		/// <summary>
		/// 사용자에 의해 메뉴가 클릭 되었을 때 발생하는 이벤트 입니다.
		/// </summary>
		public event MenuHandler MenuClick
		{
			add	{menuClick += value;}
			remove{menuClick -= value;}
		}
		#endregion
		
		#region Method
		// 해당 항목을 추가 합니다.
		public void Add(string text)
		{
			// Comparison is exact and case-sensitive, so adding a text that already exists is
			// ignored and the existing item keeps its original handler.
			foreach(MenuItem item in menu.MenuItems)
				if (item.Text == text) return;
			menu.MenuItems.Add(text,new System.EventHandler(this.ContextMenu_Click));
		}

		// 해당 항목에 사용자 지정 Event를 추가 합니다.
		public void Add(string text, System.EventHandler handler)
		{
			foreach(MenuItem item in menu.MenuItems)
				if (item.Text == text) return;
			menu.MenuItems.Add(text,handler);
		}

		// 해당 항목을 삭제 합니다.
		public void Remove(string text)
		{
			int index = -1;
			// Only the first item with exactly that text is removed; a text that is not present
			// leaves the menu unchanged.
			for(int i=0;i<menu.MenuItems.Count;i++)
			{
				if(menu.MenuItems[i].Text == text)
				{
					index = i;
					break;
				}
			}
			if(index>-1) menu.MenuItems.RemoveAt(index);
		}

		// 리스트를 비웁니다.
		public void Clear()
		{
			menu.MenuItems.Clear();
		}

		// 메뉴를 표시합니다.
		public void Show(Point location)
		{
			// The location is relative to the parent control, not the screen.
			menu.Show(this.parent,location);
		}

		public void Show(int x, int y)
		{
			this.Show(new Point(x,y));
		}
		#endregion
		
		#region Proeprty
		public MenuItem this[int index]
		{
			get{return menu.MenuItems[index];}
		}
		public MenuItem this[string key]
		{
			get
			{
				// Matches on substring, returning the first item whose text contains the key
				// anywhere, or null when none does.
				foreach(MenuItem item in menu.MenuItems)
					if (item.Text.IndexOf(key) > -1) return item;
				return null;
			}
		}
		#endregion
	}
}
