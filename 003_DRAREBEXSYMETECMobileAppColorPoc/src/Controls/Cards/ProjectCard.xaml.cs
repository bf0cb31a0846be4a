/*
 * A BoxButton-derived card whose content is declared in paired XAML.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Cards
{
    using DRAREBEX.SYMETEC.MobileApp.Models;
    using Xamarin.Forms;

    public partial class ProjectCard : Primer.Xamarin.Components.BoxButton
    {
        public ProjectCard()
        {
            // Must run in the constructor, or the XAML-declared content never appears.
            InitializeComponent();
        }
    }
}
