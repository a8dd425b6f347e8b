using Xunit;

// Every test drives the one simulated hub of the process, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
