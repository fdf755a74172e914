using Xunit;

// The app's tests share MAUI's process-wide seams (file system, secure storage, the current application): one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
