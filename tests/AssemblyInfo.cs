using Xunit;

// The program keeps its settings in static fields (Settings), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
