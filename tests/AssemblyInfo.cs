using Xunit;

// The engine stand-in's scene, the Lua state and the managers are process-wide, as in a player: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
