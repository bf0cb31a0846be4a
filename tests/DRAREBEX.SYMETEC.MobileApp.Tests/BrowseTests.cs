using System;
using System.IO;
using System.Linq;
using Xunit;

namespace DRAREBEX.SYMETEC.MobileApp.Tests
{
    public class BrowseTests
    {
        [Fact]
        public void Explore()
        {
            var script = Environment.GetEnvironmentVariable("P8_SCRIPT");
            if (script == null)
                return;
            using (var log = new StreamWriter("/tmp/p8/log.txt") { AutoFlush = true })
            {
                var phone = StartTests.NewPhone(log);
                phone.Start();
                foreach (var line in script.Split(';'))
                {
                    log.WriteLine(">> " + line);
                    phone.Do(line);
                    log.WriteLine("-- screen:");
                    log.WriteLine(phone.Screen);
                }
                if (phone.CurrentPage.BindingContext is DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.ColorDetails.ColorDetailViewModel vm)
                    log.WriteLine("VM: " + vm.SubDetailView + " shades=" + vm.ShadeColors?.Count + " similar=" + vm.SimilarColors?.Count + " comp=" + vm.ComplementColorCards?.Count + " busy=" + vm.Busy + " images=" + string.Join(",", vm.Images));
                var all = DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes.Globals.DataStore.AllColors;
                foreach (var c in all)
                    { string comb; try { comb = DRAREBEX.SYMETEC.MobileApp.Models.Helpers.ColorToolsHelpers.GetCombinations(all, ".*", 5, c, default(System.Threading.CancellationToken)).Count.ToString(); } catch (Exception e) { comb = e.GetType().Name; }
                    log.WriteLine("COMB " + c.ColorNumber + " " + c.ColorName + " comb=" + comb
                        + " sim=" + DRAREBEX.SYMETEC.MobileApp.Models.Helpers.ColorToolsHelpers.GetSimilar(all, ".*", 10, c, 45).Count + " LAB=" + c.LAB.L.ToString("0") + "," + c.LAB.A.ToString("0") + "," + c.LAB.B.ToString("0")); }
                foreach (var e in phone.Errors) log.WriteLine("ERR " + e);
            }
        }
    }
}
