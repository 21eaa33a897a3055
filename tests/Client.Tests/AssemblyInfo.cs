using Xunit;

// Each test starts the client in an application domain of its own; they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
