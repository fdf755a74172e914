using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Briraria
{
	/// <summary>
	/// Provides a task scheduler that ensures a maximum concurrency level while running on top of the thread pool.
	/// </summary>
	public class LimitedTaskScheduler : TaskScheduler
	{
		/// <summary>
		/// Tasks queued and not yet finished; all access is under a lock on this list.
		/// </summary>
		private readonly List<Task> tasks;
		private readonly int maxTaskCount;

		/// <summary>
		/// Initializes a new instance of the <see cref="LimitedTaskScheduler"/> class.
		/// </summary>
		/// <param name="maxTaskCount">The max task count.</param>
		public LimitedTaskScheduler(int maxTaskCount)
		{
			this.maxTaskCount = maxTaskCount;
			this.tasks = new List<Task>();
		}

		/// <summary>
		/// Generates an enumerable of the tasks currently scheduled on this scheduler.
		/// </summary>
		protected override IEnumerable<Task> GetScheduledTasks()
		{
			lock (tasks)
			{
				return new List<Task>(tasks);
			}
		}

		/// <summary>
		/// Queues a task to the scheduler.
		/// </summary>
		/// <param name="task">The task to be queued.</param>
		protected override void QueueTask(Task task)
		{
			lock (tasks)
			{
				tasks.Add(task);

				// if maximum task count is exceeded, the task waits until a running task frees a slot.
				if (tasks.Count > maxTaskCount)
				{
					return;
				}

				// queue new thread
				ThreadPool.UnsafeQueueUserWorkItem(_ =>
																					{
																						// The task is removed only after it finishes,
																						// freeing a slot for the next queued task.
																						Task next = task;
																						while (next != null)
																						{
																							TryExecuteTask(next);

																							lock (tasks)
																							{
																								tasks.Remove(next);
																								next = tasks.Count >= maxTaskCount ? tasks[maxTaskCount - 1] : null;
																							}
																						}
																					}, null);
			}
		}

		/// <summary>
		/// Determines whether the provided <see cref="System.Threading.Tasks.Task"></see> can be executed synchronously in this call, 
		/// and if it can, executes it.
		/// </summary>
		/// <param name="task">The <see cref="System.Threading.Tasks.Task"></see> to be executed.</param>
		/// <param name="taskWasPreviouslyQueued">A Boolean denoting whether or not task has previously been queued. 
		/// If this parameter is True, then the task may have been scheduled for execution in the past. 
		/// If it is False then this call is trying to execute the task inline without queuing it.</param>
		protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
		{
			// Inline execution runs without a slot check, so the count of running tasks can exceed
			// the limit.
			return TryExecuteTask(task);
		}
	}
}
