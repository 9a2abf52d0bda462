/*
 * Checks that Command<T> casts the untyped ICommand parameter to T for both Execute and
 * CanExecute, and that a parameter of another type fails.
 */
using System;
using System.Windows.Input;
using whatsapp_Messages_Status_Images;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs Command&lt;T&gt; the way a binding does, through ICommand with an untyped parameter.
    /// </summary>
    public class CommandTests
    {
        [Fact]
        public void ExecuteAndCanExecuteSeeTheParameterAsT()
        {
            int ran = 0;
            ICommand command = new Command<int>(id => ran = id, id => id > 0);

            command.Execute(3);

            Assert.Equal(3, ran);
            Assert.True(command.CanExecute(3));
            Assert.False(command.CanExecute(0));
        }

        [Fact]
        public void ParameterOfAnotherTypeThrows()
        {
            ICommand command = new Command<int>(id => { });

            // The string "3" is not unboxed to int even though it parses as one, so the cast is
            // expected to fail.
            Assert.Throws<InvalidCastException>(() => command.Execute("3"));
        }
    }
}
