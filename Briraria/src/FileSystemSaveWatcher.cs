using System.Diagnostics.CodeAnalysis;
using System.IO;
using Task = System.Threading.Tasks.Task;

namespace Briraria;

/// <summary>
/// Provides a <see cref="FileSystemWatcher"/> which invokes the <see cref="FileCreated"/> when a file is created and the file
/// is not locked anymore.
/// </summary>
[ExcludeFromCodeCoverage]
public sealed class FileSystemSaveWatcher : IDisposable
{
	/// <summary>
	/// One watcher is owned for the lifetime of this object and is released in Dispose.
	/// </summary>
	private readonly FileSystemWatcher watcher = new();

	/// <summary>
	/// All file events are processed one at a time under this lock, so a slow upload delays every
	/// later file.
	/// </summary>
	private readonly object syncRoot = new();

	/// <summary>
	/// Occurs when a exception is thrown while processing the file system event.
	/// </summary>
	public event RelaxedEventHandler<Exception>? ErrorOccurred;

	/// <summary>
	/// Gets or sets a value indicating whether the component is enabled.
	/// </summary>
	/// <value>true if the component is enabled; otherwise, false.</value>
	public bool EnableRaisingEvents
	{
		get => this.watcher.EnableRaisingEvents;

		set => this.watcher.EnableRaisingEvents = value;
	}

	/// <summary>
	/// Gets a value indicating whether the <see cref="FileSystemWatcher"/> is currently loading a file.
	/// </summary>
	/// <value><c>true</c> if the <see cref="FileSystemWatcher"/> is currently loading a file; otherwise, <c>false</c>.</value>
	public bool IsLoadingFile
	{
		get => isLoadingFile;

		private set
		{
			// The change event is raised only on a real change, so with queued files it may fire
			// once per file.
			if (isLoadingFile == value)
			{
				return;
			}

			isLoadingFile = value;

			// The change event is raised on the worker task, not on the thread that created this
			// object.
			IsLoadingFileChanged.Raise(this);
		}
	}

	private bool isLoadingFile;

	/// <summary>
	/// Occurs when a file is created in the watched folder.
	/// </summary>
	public event RelaxedEventHandler<string>? FileCreated;

	/// <summary>
	/// Occurs when the value of the property <see cref="IsLoadingFile"/> changes.
	/// </summary>
	public event EventHandler? IsLoadingFileChanged;

	/// <summary>
	/// Gets or sets the file types that should be monitored. Example: { ".txt", ".xml" }
	/// </summary>
	/// <value>The file types that should be monitored. Example: { ".txt", ".xml" }</value>
	public IEnumerable<string>? Extensions { get; set; }

	/// <summary>Gets or sets the path of the directory to watch.</summary>
	/// <value>The path of the directory to watch.</value>
	/// <exception cref="ArgumentException">
	/// The path is not valid. For example, it is an empty string ("") or contains only white space.
	/// - or -
	/// The path specified through the <see cref="Path"/> property does not exist.
	/// </exception>
	public string Path
	{
		get => this.watcher.Path;

		set => this.watcher.Path = value;
	}

	/// <summary>
	/// Gets or sets a value indicating whether subdirectories within the specified path should be monitored.
	/// </summary>
	/// <value><c>true</c> if subdirectories should be monitored; otherwise, <c>false</c>.</value>
	public bool IncludeSubdirectories
	{
		get => watcher.IncludeSubdirectories;

		set => watcher.IncludeSubdirectories = value;
	}

	/// <summary>
	/// Gets a value indicating whether the <see cref="FileSystemWatcher"/> listens for the <see cref="FileSystemWatcher.Renamed"/> event or the <see cref="FileSystemWatcher.Created"/> event.
	/// </summary>
	/// <value>
	///   <c>true</c> if the <see cref="FileSystemWatcher.Renamed"/> event should be used; otherwise, <c>false</c> for the <see cref="FileSystemWatcher.Created"/> event.
	/// </value>
	public bool UseRenamedEvent { get; set; }

	/// <summary>
	/// Initializes a new instance of the <see cref="FileSystemSaveWatcher"/> class.
	/// </summary>
	/// <param name="useRenamedEvent">Indicates whether to use the <see cref="FileSystemWatcher.Renamed"/> event instead of the <see cref="FileSystemWatcher.Created"/> event.</param>
	public FileSystemSaveWatcher(bool useRenamedEvent = false)
	{
		// Only one watcher event is hooked, chosen at construction, so setting UseRenamedEvent
		// later changes no behaviour.
		this.UseRenamedEvent = useRenamedEvent;
		if (useRenamedEvent)
		{
			this.watcher.Renamed += OnFileRenamed;
		}
		else
		{
			this.watcher.Created += OnFileCreated;
		}
	}

	private void ProcessFile(FileSystemEventArgs e)
	{
		// Set before waiting, so IsLoadingFile is true while the file is still being written.
		this.IsLoadingFile = true;
		try
		{
			// If the file does not unlock within the wait limits it is skipped without raising
			// FileCreated or ErrorOccurred.
			if (WaitUntilFileUploadComplete(e))
			{
				ProcessCreatedFile(e);
			}
		}
		catch (Exception ex)
		{
			// ensure that the IOWatcher continues to work, even if exceptions are thrown
			// when the file is still uploaded.
			this.EnableRaisingEvents = true;
			this.ErrorOccurred.Raise(this, ex);
		}
		finally
		{
			// The flag is reset on success, on skip and on failure, so it cannot stay true after
			// one bad file.
			this.IsLoadingFile = false;
		}
	}

	private static bool WaitUntilFileUploadComplete(FileSystemEventArgs e)
	{
		// These values are only handed to FileHelper.WaitUntilUnlocked, which defines how they are
		// used.
		const int WAIT_RETRY_COUNT = 500;
		const double WAIT_TIMEOUT_IN_SECONDS = 2.0d;

		return FileHelper.WaitUntilUnlocked(e.FullPath, WAIT_TIMEOUT_IN_SECONDS, WAIT_RETRY_COUNT);
	}

	private void OnFileCreated(object sender, FileSystemEventArgs e)
	{
		// The watcher event returns at once, so a long wait for one file does not hold up further
		// notifications.
		Task.Run(() => // run in new task to prevent blocking of the object used to create the IOWatcher.
		{
			lock (this.syncRoot)
			{
				ProcessFile(e);
			}
		});
	}

	private void OnFileRenamed(object sender, FileSystemEventArgs e)
	{
		Task.Run(() => // run in new task to prevent blocking of the object used to create the IOWatcher.
		{
			lock (this.syncRoot)
			{
				ProcessFile(e);
			}
		});
	}

	private void ProcessCreatedFile(FileSystemEventArgs e)
	{
		// Extension filtering happens only after the file has unlocked; the extension includes the
		// leading dot, as in Extensions.
		var ext = System.IO.Path.GetExtension(e.Name);

		if (IsValidExtension(ext))
		{
			OnFileCreated(e);
		}
	}

	private void OnFileCreated(FileSystemEventArgs e)
	{
		FileCreated.Raise(this, e.FullPath);
	}

	private bool IsValidExtension(string? extension)
	{
		// A null Extensions accepts every file, and the comparison ignores case, so ".TXT" matches
		// ".txt".
		return extension is not null
			&& (this.Extensions is null || this.Extensions.Any(ext => extension.Equals(ext, StringComparison.OrdinalIgnoreCase)));
	}

	/// <summary>
	/// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
	/// </summary>
	public void Dispose()
	{
		// Disposing stops new events but does not wait for files already being processed on worker
		// tasks.
		this.watcher.Dispose();
	}
}
