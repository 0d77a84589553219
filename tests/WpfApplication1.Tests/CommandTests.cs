/*
 * Tests RelayCommand<T> and RelayCommand through both their own members and the ICommand
 * interface, checking that Execute hands the parameter on, that a false CanExecute blocks either
 * path, that PropertyChanged fires only on a real change, and that a wrongly typed parameter
 * throws.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Xunit;

namespace WpfApplication1
{
    public class CommandTests
    {
        [Fact]
        public void RelayCommandOfTRunsItsActionWithTheParameterBothWays()
        {
            var received = new List<string>();
            // Using received.Add as the action makes the list record each parameter in call order.
            var command = new RelayCommand<string>(received.Add);

            ((ICommand)command).Execute("a");
            command.Execute("b");

            Assert.Equal(new[] { "a", "b" }, received);
        }

        [Fact]
        public void OnceCanExecuteIsFalseNeitherWayRunsTheAction()
        {
            var runs = 0;
            var command = new RelayCommand<string>(p => runs++);

            command.CanExecute = false;
            ((ICommand)command).Execute("a");
            command.Execute("b");

            Assert.Equal(0, runs);
            Assert.False(((ICommand)command).CanExecute("a"));
        }

        [Fact]
        public void PropertyChangedNamesCanExecuteOnlyForARealChange()
        {
            var names = new List<string>();
            var command = new RelayCommand<string>(p => { });
            command.PropertyChanged += (s, e) => names.Add(e.PropertyName);

            command.CanExecute = true;
            command.CanExecute = false;
            // Only one name is expected from three sets, so CanExecute must start true and a
            // repeated false must raise nothing.
            command.CanExecute = false;

            Assert.Equal(new[] { "CanExecute" }, names);
        }

        [Fact]
        public void AParameterOfTheWrongTypeThrowsInvalidCastException()
        {
            var command = new RelayCommand<string>(p => { });

            // An int given to a string command must fail the cast rather than run the action.
            Assert.Throws<InvalidCastException>(() => command.Execute(1));
        }

        [Fact]
        public void RelayCommandRunsItsActionWhateverTheParameter()
        {
            var runs = 0;
            ICommand command = new RelayCommand(() => runs++);

            command.Execute(null);
            command.Execute(42);

            Assert.Equal(2, runs);
        }
    }
}
