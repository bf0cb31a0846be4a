/*
 * Keeps row and column counters for the home page, both starting at 1, alongside two helpers that
 * each return a number.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class HomePage : BasePage
	{
		private int _rowNum = 1;
		private int _columnNum = 1;

		/// <summary>
		/// Returns 1 for any input, so curRowNum 5 still gives 1; GetColumnNumber behaves the same
		/// way.
		/// </summary>
		private int GetRowNumber(int curRowNum)
		{
			return 1;
		}

		private int GetColumnNumber(int curColNum)
		{
			return 1;
		}
	}
}
