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
                foreach (var e in phone.Errors) log.WriteLine("ERR " + e);
            }
        }
    }
}
