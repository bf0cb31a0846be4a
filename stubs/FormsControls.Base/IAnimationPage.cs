// Stand-in for FormsControls.Base: the page-animation interfaces a page implements.
namespace FormsControls.Base
{
	public interface IPageAnimation
	{
	}

	public interface IAnimationPage
	{
		IPageAnimation PageAnimation { get; set; }

		void OnAnimationStarted(bool isPopAnimation);

		void OnAnimationFinished(bool isPopAnimation);
	}
}
