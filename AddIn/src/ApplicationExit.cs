/*
 * Exposes a menu command that quits the application; Menu lazily creates and caches one delegate
 * calling Application.Exit.
 */
using System;
using System.Windows.Forms;

namespace AddIn
{
	[CommandHandler]
	public class ApplicationExit
	{
		EventHandler handler;

		[DynamicMenu("닫기(&X)", @"파일(&F)")]
		public EventHandler Menu {
			get {
				// Caching makes every read return the same delegate instance.
				if (handler == null)
				{
					handler = DynamicCommandHandler;
				}
				return handler;
			}
		}

		private void DynamicCommandHandler(object sender, EventArgs args)
		{
			Application.Exit();
		}
	}
}
