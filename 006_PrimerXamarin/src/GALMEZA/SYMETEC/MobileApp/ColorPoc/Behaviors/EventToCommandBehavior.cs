/*
 * Bridges a view's event to a command through reflection. On attach it looks up the event named
 * EventName on the view's runtime type, builds a delegate of that event's handler type that points
 * at OnEvent, and subscribes it; on detach it removes the same delegate. EventName must be set
 * before attaching, because it is read then.
 */
using System;
using System.Reflection;
using System.Windows.Input;
using Xamarin.Forms;

namespace GALMEZA.SYMETEC.MobileApp.ColorPoc.Behaviors
{
    /// <summary>
    /// Runs Command each time the attached view raises the event named by EventName, passing the
    /// event's arguments as the command parameter.
    /// </summary>
    public class EventToCommandBehavior : BehaviorBase<View>
    {
        public static readonly BindableProperty EventNameProperty =
            BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior), null);

        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior), null);

        /// <summary>
        /// Kept so that detaching removes exactly the delegate that was added; it is null while not
        /// attached.
        /// </summary>
        Delegate eventHandler;

        public string EventName
        {
            get { return (string)GetValue(EventNameProperty); }
            set { SetValue(EventNameProperty, value); }
        }

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        protected override void OnAttachedTo(View bindable)
        {
            base.OnAttachedTo(bindable);
            EventInfo eventInfo = AssociatedObject.GetType().GetRuntimeEvent(EventName);
            if (eventInfo == null)
            {
                throw new ArgumentException($"EventToCommandBehavior: Can't register the '{EventName}' event.");
            }
            MethodInfo methodInfo = typeof(EventToCommandBehavior).GetTypeInfo().GetDeclaredMethod(nameof(OnEvent));
            // Binding succeeds for handlers shaped (object, args), since OnEvent's object
            // parameters accept any argument type. An event with another signature makes
            // CreateDelegate throw.
            eventHandler = methodInfo.CreateDelegate(eventInfo.EventHandlerType, this);
            eventInfo.AddEventHandler(AssociatedObject, eventHandler);
        }

        protected override void OnDetachingFrom(View bindable)
        {
            if (eventHandler != null)
            {
                bindable.GetType().GetRuntimeEvent(EventName)?.RemoveEventHandler(bindable, eventHandler);
                eventHandler = null;
            }
            base.OnDetachingFrom(bindable);
        }

        void OnEvent(object sender, object eventArgs)
        {
            // CanExecute is checked with the same event arguments that Execute then receives.
            if (Command != null && Command.CanExecute(eventArgs))
            {
                Command.Execute(eventArgs);
            }
        }
    }
}
