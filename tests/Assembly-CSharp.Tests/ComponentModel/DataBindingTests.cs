/*
 * Checks both Bind forms of DataBindingController on a CartdridgeInfo. A binding keyed to a
 * property name runs its handler once at once, then on each change of that property, until Unbind.
 * A binding without a name reacts to every change until the controller is disposed.
 */
using System.Collections.Generic;
using Assets.Scripts.IOToolkit.ComponentModel.Binding;
using Assets.Scripts.System.Slam.Model;
using Assets.Scripts.System.ViewModels;
using Xunit;

namespace Assembly_CSharp.Tests.ComponentModel
{
    public class DataBindingTests
    {
        [Fact]
        public void BoundViewModelChangeReachesItsHandlerUntilUnbind()
        {
            var viewModel = new CartdridgeInfo(new Cartdridge { Count = 3 });
            var binder = new DataBindingController();
            var seen = new List<int>();

            var binding = binder.Bind(viewModel, CartdridgeInfo.ActiveCountPropertyName, vm => seen.Add(vm.ActiveCount));
            viewModel.ActiveCount = 1;
            viewModel.TotalCount = 5;
            binder.Unbind(binding);
            viewModel.ActiveCount = 2;

            // 0 comes from the initial run, 1 from the change; the other property and the change
            // after Unbind do not reach the handler.
            Assert.Equal(new[] { 0, 1 }, seen);
        }

        [Fact]
        public void BindingWithoutPropertyNameReactsToAnyChangeUntilDisposed()
        {
            var viewModel = new CartdridgeInfo(new Cartdridge { Count = 3 });
            var binder = new DataBindingController();
            var calls = 0;

            // With false passed, calls ends at 2, one for each change before Dispose, so binding
            // itself adds no call.
            binder.Bind(viewModel, vm => calls++, false);
            viewModel.ActiveCount = 1;
            viewModel.TotalCount = 5;
            binder.Dispose();
            // Made after Dispose, so it is not counted.
            viewModel.TotalCount = 6;

            Assert.Equal(2, calls);
        }
    }
}
