// The tests drive the program's windows, which share static state (ObjectHolder, the wizard's options):
// they run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
