/*
 * Checks how the provider returned by ComEventBinding.Bind keeps its handlers: adding and removing
 * OnFinish and OnIteration handlers, duplicates, removing handlers never added, and Dispose. Each
 * test attaches First or Second, then Run restarts the one-piece layout and returns how often each
 * handler fired. One piece yields one iteration and one finish per run, so each attached copy adds
 * exactly one.
 */
using System;
using NorreTra;
using Xunit;

// Each test disposes its provider: Mono frees the sinks of an unloading test domain before it
// releases the component, which would release them again.
public class EventProviderTests : IDisposable {
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own component and bound
    /// provider.
    /// </summary>
    readonly Cut2DX component;
    readonly ICut2DXEvents_Event events;
    int first, second;

    public EventProviderTests() {
        component = new Cut2DX();
        component.SetPiece(0, 100, 50, 0, 1, 0);
        events = ComEventBinding.Bind<ICut2DXEvents_Event>(component);
    }

    public void Dispose() {
        ((IDisposable)events).Dispose();
    }

    void First() { first++; }
    void Second() { second++; }

    (int, int) Run() {
        // The counters are reset first, so each returned pair counts a single run.
        first = second = 0;
        component.Start();
        return (first, second);
    }

    [Fact]
    public void RemovingOneOfTwoHandlersLeavesTheOther() {
        events.add_OnFinish(First);
        events.add_OnFinish(Second);
        Assert.Equal((1, 1), Run());
        events.remove_OnFinish(First);
        Assert.Equal((0, 1), Run());
        events.remove_OnFinish(Second);
        Assert.Equal((0, 0), Run());
    }

    [Fact]
    public void SameHandlerAddedTwiceIsCalledTwiceAndOneRemoveDetachesOne() {
        events.add_OnIteration(First);
        events.add_OnIteration(First);
        Assert.Equal((2, 0), Run());
        events.remove_OnIteration(First);
        Assert.Equal((1, 0), Run());
    }

    [Fact]
    public void RemovingAHandlerNeverAddedDoesNothing() {
        events.remove_OnFinish(First);
        events.add_OnFinish(First);
        events.remove_OnFinish(Second);
        events.remove_OnIteration(First);
        Assert.Equal((1, 0), Run());
    }

    [Fact]
    public void AddingAgainAfterTheLastRemoveWorks() {
        events.add_OnFinish(First);
        events.remove_OnFinish(First);
        Assert.Equal((0, 0), Run());
        events.add_OnFinish(Second);
        Assert.Equal((0, 1), Run());
    }

    [Fact]
    public void DisposeDetachesEveryHandler() {
        events.add_OnFinish(First);
        events.add_OnIteration(Second);
        ((IDisposable)events).Dispose();
        // Dispose detached both handlers, yet the component still runs and neither handler fires.
        Assert.Equal((0, 0), Run());
    }
}
