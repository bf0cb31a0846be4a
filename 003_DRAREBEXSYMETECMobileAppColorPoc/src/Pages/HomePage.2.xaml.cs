using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;
using DRAREBEX.SYMETEC.MobileApp.FeatureToggling;
using DRAREBEX.SYMETEC.MobileApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DRAREBEX.SYMETEC.MobileApp.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Convert;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Utilities;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class HomePage : BasePage
	{
		private int _rowNum = 1;
		private int _columnNum = 1;

		public HomePage()
		{
			InitializeComponent();

			NavigationService = BaseModel.NavigationService;

			// The trends field is the CollectionView named in the XAML and is only assigned by
			// InitializeComponent, so this line must stay after that call.
			trends.StyleId = AppConstants.AppTrends;
		}

		/// <summary>
		/// Always returns 1, whatever row number is passed.
		/// </summary>
		private int GetRowNumber(int curRowNum)
		{
			return 1;
		}

		/// <summary>
		/// Always returns 1, whatever column number is passed.
		/// </summary>
		private int GetColumnNumber(int curColNum)
		{
			return 1;
		}
	}
}
