using Xunit;

// The stand-in's console, pads and guide are static, as XNA's are: tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
