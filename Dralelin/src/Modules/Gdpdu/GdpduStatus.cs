/*
 * Progress of an export: a list of running tasks with their status values, an overall status, an
 * error message and a file size.
 */
namespace Dralelin.Modules.Gdpdu
{
    using System.Collections.Generic;

    public sealed class GdpduStatus
    {
        public List<GdpduStatusDetail> CurrentStatus { get; set; } = [];

        public int StatusOverall { get; set; }

        public string ErrorMessage { get; set; }

        public long FileSize { get; set; }

        public GdpduStatus()
        {
        }

        public GdpduStatus(string errorMessage)
        {
            ErrorMessage = errorMessage;
        }

        /// <summary>
        /// Under a lock on the list, removes every entry with the same name (case-insensitive),
        /// adds the new value, then drops every entry whose status is 100. A task reported at 40
        /// replaces its old entry, and reporting 100 removes it entirely. Entries with a null
        /// TaskName are never matched by name.
        /// </summary>
        public void UpdateGdpduStatus(string currentTask, int statusCurrentTask)
        {
            lock (CurrentStatus)
            {
                _ = CurrentStatus.RemoveAll(task => task.TaskName?.Equals(currentTask, System.StringComparison.OrdinalIgnoreCase) ?? false);
                CurrentStatus.Add(new GdpduStatusDetail{ TaskName = currentTask, TaskStatus = statusCurrentTask });
                _ = CurrentStatus.RemoveAll(task => task.TaskStatus == 100);
            }
        }
    }
}
