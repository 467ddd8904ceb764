/*
 * Declares the delegate type for menu click events carrying MenuEventArgs.
 */
using System;
using System.Windows.Forms;

namespace Draw.Core
{
    [CLSCompliant(true)]
    public delegate void MenuHandler(object sender, MenuEventArgs e);
}
