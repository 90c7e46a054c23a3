using Xunit;

// The programs' state is static (registry base key, connection manager, logger, Members), as each program
// has it for itself; the tests share one process, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
