/*
 * Carries a newly created form to handlers of FormManager's Created event through the read-only
 * Instance property.
 */
using System;
using System.Windows.Forms;

namespace DRARODOR.Forms
{
    public class FormCreateEventArgs : EventArgs
    {
        // Fields
        private Form instance;
        // Methods
        public FormCreateEventArgs(Form instance)
        {
            this.instance = instance;
        }

        // Properties
        public Form Instance
        {
            get
            {
                return this.instance;
            }
        }
    }
}
