// The Unity stand-in's frame loop and scene are one per process: tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
