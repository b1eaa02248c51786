using Xunit;

// The layers keep their state in static singletons, the registry and files, as the program does:
// the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
