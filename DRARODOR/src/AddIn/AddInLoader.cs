/*
 * Loads every DLL in a folder and turns marked add-in classes into menu commands on the given
 * MenuStrip. Each exported class marked with CommandHandlerAttribute is created through its
 * parameterless constructor. Each of its properties marked with DynamicMenuAttribute is read, and
 * the EventHandler it returns is wired to a new item's Click. The attribute's ParentText picks the
 * top-level menu that receives the item.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace AddIn
{
    public class AddInLoader
    {
        /// <summary>
        /// Every add-in item ends up under a top-level item of this strip.
        /// </summary>
        private readonly MenuStrip mainMenu;
        public AddInLoader(MenuStrip mainMenu)
        {
            this.mainMenu = mainMenu;
        }
        /// <summary>
        /// 추가
        /// </summary>
        public void Add()
        {
            // Uses an "Addins" folder beside the running executable.
            Add(Path.Combine(Application.StartupPath, "Addins"));
        }
        public void Add(string folderPath)
        {
            // A missing folder adds nothing and raises no error.
            if (!Directory.Exists(folderPath)) return;
            string[] files = Directory.GetFiles(folderPath, "*.dll");
            foreach (string file in files)
            {
                // A file that is not a valid assembly throws here, which ends the scan, so later
                // files are not loaded.
                Assembly assembly = Assembly.LoadFrom(file);
                // Only public types are examined.
                Type[] types = assembly.GetExportedTypes();
                foreach (Type type in types)
                {
                    // Passing false means the attribute must be declared on the class itself, not
                    // inherited from a base class.
                    if (type.GetCustomAttributes(typeof(CommandHandlerAttribute), false).Length > 0)
                    {
                        // Only public parameterless constructors are found, so classes without one
                        // are skipped silently.
                        ConstructorInfo ci = type.GetConstructor(new Type[] { });
                        if (ci != null)
                        {
                            object o = ci.Invoke(null);
                            PropertyInfo[] pis = type.GetProperties();
                            foreach (PropertyInfo pi in pis)
                            {
                                string txt = string.Empty;
                                string parentTxt = string.Empty;
                                object[] attrs = pi.GetCustomAttributes(typeof(DynamicMenuAttribute), false);
                                foreach (Attribute attr in attrs)
                                {
                                    DynamicMenuAttribute dynaAttr = attr as DynamicMenuAttribute;
                                    if (dynaAttr != null)
                                    {
                                        txt = dynaAttr.CommandText;
                                        parentTxt = dynaAttr.ParentText;
                                        MethodInfo mi = pi.GetGetMethod();
                                        // If the getter returns something other than an
                                        // EventHandler, cmdHandler is null; the item is still
                                        // added but its click does nothing.
                                        EventHandler cmdHandler = mi.Invoke(o, null) as EventHandler;
                                        this.UpDateMenu(parentTxt,txt, cmdHandler);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        private void UpDateMenu(string parentText, string txt, EventHandler cmdHandler)
        {
            ToolStripMenuItem menuItem = new ToolStripMenuItem();
            menuItem.Text = txt;
            menuItem.Click += cmdHandler;
            // Only top-level items are searched, matching exact, case-sensitive text, and the
            // first match wins.
            foreach (ToolStripItem topItem in this.mainMenu.Items)
            {
                ToolStripMenuItem item = topItem as ToolStripMenuItem;
                if (item != null && item.Text == parentText)
                {
                    item.DropDownItems.Add(menuItem);
                    return;
                }
            }
            // With no match, a new top-level menu is appended, and later items naming the same
            // parent reuse it.
            ToolStripMenuItem parentMenuItem = new ToolStripMenuItem();
            parentMenuItem.Text = parentText;
            mainMenu.Items.Add(parentMenuItem);
            parentMenuItem.DropDownItems.Add(menuItem);

        }
    }
}
