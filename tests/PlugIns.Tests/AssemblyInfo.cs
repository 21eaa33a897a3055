using Xunit;

// The test host under Mono crashes now and then when these classes run side by side; they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
