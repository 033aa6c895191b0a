/*
 * The tests drive WinForms under Mono, which wants one thread at a time: no test runs beside another.
 */
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
