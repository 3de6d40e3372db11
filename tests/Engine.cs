using Xunit;

// The engine's state is static, as it is in the engine: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
