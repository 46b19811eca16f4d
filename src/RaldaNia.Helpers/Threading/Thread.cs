/*
 * Thin IThread adapter over System.Threading.Thread, built from either a parameterized or a plain
 * start delegate and started with or without an argument.
 */
using System.Threading;

namespace RaldaNia.Helpers.Threading
{
	class Thread:IThread
	{
		global::System.Threading.Thread thread;

		public Thread(ParameterizedThreadStart start)
		{
			this.thread = new global::System.Threading.Thread(start);
		}

		public Thread(ThreadStart start)
		{
			this.thread = new global::System.Threading.Thread(start);
		}
		
		
		/// <summary>
		/// System.Threading.Thread throws here unless this instance was built with a
		/// ParameterizedThreadStart delegate.
		/// </summary>
		void IThread.Start(object parameter)
		{
			this.thread.Start(parameter);
		}
			

		void IThread.Start()
		{
			this.thread.Start();
		}
		
	}
}
