/*
 * Runs one MethodInvoker delegate on a background thread and raises MethodEnded when it returns.
 * Start first calls Dispose to abort and join any earlier thread, then launches a new one. When
 * the delegate finishes, the worker raises MethodEnded and calls Dispose itself. isDisposed is
 * cleared before each of those Dispose calls so the cleanup body always runs.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace DRARODOR.Process
{
	/// <summary>
	/// Class InternalThread.
	/// </summary>
	public class InternalThread : IDisposable, IComponent
	{
		private Thread thread; 
		private MethodInvoker method;
		private bool isDisposed = false;

		public MethodInvoker Method
		{
			get{return method;}
			set{method = value;}
		}
		public event EventHandler MethodEnded;
		
		public InternalThread(MethodInvoker method)
		{
			this.method = method;
		}

		public void Start()
		{
			isDisposed = false;
			Dispose();
			
			thread = new Thread(new ThreadStart(Invoke));
			thread.IsBackground = true;
			thread.Start();
		}

		/// <summary>
		/// Locking on the instance keeps two workers from running the delegate body at the same
		/// time.
		/// </summary>
		private void Invoke()
		{
			lock (this)
			{
				method();
				OnMethodEnd(EventArgs.Empty);
			}
		}

		protected virtual void OnMethodEnd(EventArgs e)
		{
			if(MethodEnded != null)
				MethodEnded(this, e);
			
			isDisposed = false;

			Dispose();
		}

		protected virtual void OnDisposed(EventArgs e)
		{
			if(Disposed != null)
				Disposed(this, e);
		}

		#region IDisposable Members
		
		public void Dispose()
		{
			// Disposed is raised on every call, even when the instance is already disposed.
			OnDisposed(EventArgs.Empty);

			if(isDisposed)
				return;
			
			if(thread != null)
			{
				try
				{
					if (thread.IsAlive)
					{
						thread.Abort();
						thread.Join();
					}
				}
				catch
				{
					;
				}
				thread = null;
			}
			
			isDisposed = true;
		}
		
		public event EventHandler Disposed;
		#endregion

		#region IComponent Members
		
		public System.ComponentModel.ISite Site
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		#endregion
	}
}
