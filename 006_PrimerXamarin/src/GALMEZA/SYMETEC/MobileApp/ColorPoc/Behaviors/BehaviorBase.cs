/*
 * Base for Xamarin.Forms behaviors that keeps a reference to the element it is attached to and
 * copies that element's binding context onto itself, so bindings set on the behavior resolve
 * against the same data. Attaching subscribes to context changes, and detaching unsubscribes and
 * clears the reference.
 */
using System;
using Xamarin.Forms;

namespace GALMEZA.SYMETEC.MobileApp.ColorPoc.Behaviors
{
    public class BehaviorBase<T> : Behavior<T>
            where T : BindableObject
    {
        public T AssociatedObject { get; private set; }

        protected override void OnAttachedTo(T bindable)
        {
            base.OnAttachedTo(bindable);
            AssociatedObject = bindable;

            // Copies a context already set, since the handler added below only sees later changes.
            if (bindable.BindingContext != null)
            {
                this.BindingContext = bindable.BindingContext;
            }

            bindable.BindingContextChanged += OnBindingContextChanged;
        }

        protected override void OnDetachingFrom(T bindable)
        {
            base.OnDetachingFrom(bindable);
            // Unsubscribing stops the element's event from keeping this behavior alive.
            bindable.BindingContextChanged -= OnBindingContextChanged;
            AssociatedObject = null;
        }

        void OnBindingContextChanged(object sender, EventArgs e)
        {
            OnBindingContextChanged();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            BindingContext = AssociatedObject.BindingContext;
        }
    }
}
