/*
 * The tests share the host stand-in's static world and the settings singletons, so they run one at a time.
 */
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
