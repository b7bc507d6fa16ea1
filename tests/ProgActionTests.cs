/*
 * Checks that each ProgAction callback reports overall progress as earlier stages' shares plus its
 * own share scaled by its progress.
 */
using System.Collections.Generic;
using Core.Model;
using Xunit;

public class ProgActionTests
{
    [Fact]
    public void StageReportsEarlierRatesPlusItsShare()
    {
        var received = new List<double>();
        var progAction = new ProgAction(received.Add);
        var first = progAction.CreateProgCallback(30);
        var second = progAction.CreateProgCallback(50);

        first(100);
        second(40);

        // The expected values are 30, the full first share, and 50, which is 30 plus 40 percent of
        // 50.
        Assert.Equal(new[] { 30.0, 50.0 }, received);
    }
}
