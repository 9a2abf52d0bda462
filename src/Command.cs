/*
 * Adapts typed delegates to the object-parameter Xamarin.Forms Command by casting each parameter
 * to T; a parameter that cannot be cast throws.
 */
using System;
using Xamarin.Forms;

namespace whatsapp_Messages_Status_Images
{
    public sealed class Command<T> : Command
    {
        public Command(Action<T> execute): base(o => execute((T)o))
        {
            // The base lambdas call execute only later, so this check makes a null delegate fail
            // at construction.
            if (execute == null)
            {
                throw new ArgumentNullException("execute");
            }
        }

        public Command(Action<T> execute, Func<T, bool> canExecute): base(o => execute((T)o), o => canExecute((T)o))
        {
            if (execute == null)
            {
                throw new ArgumentNullException("execute");
            }
            if (canExecute == null)
            {
                throw new ArgumentNullException("canExecute");
            }
        }
    }
}
