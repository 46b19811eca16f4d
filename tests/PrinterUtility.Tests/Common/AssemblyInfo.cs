using Xunit;

// The WinForms tests share one UI, and several tests set process-wide environment variables
// (the printer stand-in's port, PATH, the spooler file): run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
