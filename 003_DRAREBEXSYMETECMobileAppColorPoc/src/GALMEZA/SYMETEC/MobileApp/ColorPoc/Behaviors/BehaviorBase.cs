using System;
using Xamarin.Forms;

namespace GALMEZA.SYMETEC.MobileApp.ColorPoc.Behaviors
{
	public class BehaviorBase<T> : Behavior<T> where T : BindableObject // Behavior is generic
	{
		/// <summary>
		///  When attaching, we get the BindingContext object 
		///  Note:The Key point is that binding context passed to the bindableObject in the ViewModel
		/// </summary>
		public T AssociatedObject
		{
			get;
			private set;
		}
		protected override void OnAttachedTo(T bindable)
		{
			base.OnAttachedTo(bindable);
			AssociatedObject = bindable;
			// A null context is not copied; the behavior then waits for BindingContextChanged to
			// supply one.
			if (bindable.BindingContext != null)
				BindingContext = bindable.BindingContext;
			bindable.BindingContextChanged += OnBindingContextChanged; // We can subscribe to BindingContextChanged event Whenever the binding context changes.
		}

		/// <summary>
		/// Unsubscribes from the bindable object and releases the reference to it.
		/// </summary>
		/// <param name="bindable"></param>
		protected override void OnDetachingFrom(T bindable)
		{
			base.OnDetachingFrom(bindable);
			// Unsubscribe before clearing the reference, so a later context change cannot reach
			// the handler with a null AssociatedObject.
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
			// Keeps the behavior's own bindings resolving against the same object as the view it
			// is attached to.
			BindingContext = AssociatedObject.BindingContext;
		}
	}
}
