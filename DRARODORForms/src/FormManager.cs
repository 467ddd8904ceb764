/*
 * Keeps at most one form per concrete type and creates it on demand. ShowForm looks the type up
 * through the private indexer, which returns null unless the stored form's handle exists. A
 * missing form, or one whose handle was never created or is gone after closing, is replaced by a
 * new instance. The Created event is raised before the new form is stored, and the form is then
 * shown and activated.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DRARODOR.Forms
{
    public class FormManager<TForm> : IEnumerable<TForm> where TForm : Form
    {
        public event FormCreateHandler Created;
        protected virtual void OnCreated(FormCreateEventArgs e)
        {
            FormCreateHandler handler = this.Created;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        private Dictionary<Type, TForm> dictionary = new Dictionary<Type, TForm>();
        public bool ShowForm<T>() where T : TForm
        {
            bool result = true;
            Type key = typeof(T);
            TForm instance = this[key];
            // A form that was constructed but never shown also has Created false and is replaced.
            if (instance == null || !instance.Created)
            {
                result = false;
                instance = (TForm)Activator.CreateInstance<T>();
                this.OnCreated(new FormCreateEventArgs(instance));
                this[key] = instance;
            }

            instance.Show();
            instance.Activate();
            // True means an existing live form was reused; false means a new one was created.
            return result;
        }

        public T GetForm<T>() where T : TForm
        {
            // Null when no live form of that type is stored.
            return this[typeof(T)] as T;
        }
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        public void Clear()
        {

            // Disposes every stored form, including ones whose handle no longer exists.
            foreach (TForm info in this.dictionary.Values)
            {
                info.Dispose();
            }
            this.dictionary.Clear();
        }
        private TForm this[Type type]
        {
            get
            {
                if (this.dictionary.ContainsKey(type))
                {
                    TForm info = this.dictionary[type];
                    if (info.Created)
                    {
                        return info;
                    }
                }
                return null;
            }
            set
            {
                this.dictionary[type] = value;
            }
        }
        #region 实现 IEnumerable<T> 接口

        /// <summary>
        /// Enumerates all stored forms, including dead ones that the indexer would hide.
        /// </summary>
        public IEnumerator<TForm> GetEnumerator()
        {
            return this.dictionary.Values.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.dictionary.Values.GetEnumerator();
        }

        #endregion
    }
}
