/*
 * Tests VisibilityVM with its SettingsChangeed handler subscribed to PropertyChanged. Side or Back
 * turned on should force Front on and read-only, and turning both off should unlock Front but keep
 * its value. The copy constructor should carry over Back, Front and the precast flag.
 */
using TeltaLix.Revit.FramingExtensions4D.Classes.Dimentioning.BusinessLogic.Model.Rule.Global.Measure.CutParser;
using Xunit;

namespace TeltaLix.Tests;

public class VisibilityRuleTests
{
    private static VisibilityVM Listening(bool front)
    {
        var vm = new VisibilityVM { Side = false, Front = front };
        // Each test wires the view model's own handler to the event, so setting a property runs
        // the rule.
        vm.PropertyChanged += vm.SettingsChangeed;
        return vm;
    }

    [Theory]
    [InlineData(true, false)]
    [InlineData(false, true)]
    public void SideOrBackOnLocksFrontOn(bool side, bool back)
    {
        var vm = Listening(front: false);

        vm.Side = side;
        vm.Back = back;

        Assert.True(vm.Front);
        Assert.True(vm.IsMainGeomentryFrontReadOnly);
    }

    [Fact]
    public void BothOffUnlocksFrontAndKeepsItsValue()
    {
        var vm = Listening(front: true);
        // Back is turned on first so that turning it off starts from the locked state.
        vm.Back = true;

        vm.Back = false;

        Assert.False(vm.IsMainGeomentryFrontReadOnly);
        Assert.True(vm.Front);
    }

    [Fact]
    public void CopyConstructorKeepsThePrecastConcreteFlag()
    {
        var from = new VisibilityVM { Back = true, Front = false, IncludePrecastConcreateToConreate = true };

        var copy = new VisibilityVM(from);

        Assert.True(copy.Back);
        Assert.False(copy.Front);
        Assert.True(copy.IncludePrecastConcreateToConreate);
    }
}
