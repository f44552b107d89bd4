using System;
using System.Threading;
using System.Threading.Tasks;
using Adobe.Utils.Async;
using Windows.ApplicationModel.Activation;

namespace JalvoZa
{
	/// <summary>
	/// Adapts the activated events so they can be registered for and utilized in TPL tasks.
	/// 
	/// Example:
	/// 
	/// 1. Start the task a little early:
	/// 
	///  var eventOptionsTask = ActivatedEventAdapter.Instance.RegisterForTask();
	///  
	/// 2. Within an async method:
	/// 
	///  var eventArgs = await eventOptionsTask;
	///  
	/// 3. In App.xaml.cs: 
	/// 
	///  protected override void OnActivated( IActivatedEventArgs args )
	///  {
	///     ActivatedEventAdapter.Instance.OnActivated( args );
	///  }
	///  
	/// </summary>
	public sealed class ActivatedEventAdapter
	{
		private static readonly ActivatedEventAdapter sInstance = new ActivatedEventAdapter();

		private TaskAdapter<IActivatedEventArgs> mTaskAdapter;

		public static ActivatedEventAdapter Instance { get { return sInstance; } }

		private ActivatedEventAdapter()
		{
			mTaskAdapter = new TaskAdapter<IActivatedEventArgs>();
		}
		/// <summary>
		/// Returns a task that completes with the next activation passed to OnActivated; register
		/// before activation can arrive or it may be missed.
		/// </summary>
		public Task<IActivatedEventArgs> RegisterForTask( CancellationToken? ntoken = null )
		{
			return mTaskAdapter.Start( ntoken );
		}

		/// <summary>
		/// Called from App.OnActivated; completes whatever task is currently waiting.
		/// </summary>
		public void OnActivated( IActivatedEventArgs e )
		{
			mTaskAdapter.SetResult( e );
		}
	}
}
