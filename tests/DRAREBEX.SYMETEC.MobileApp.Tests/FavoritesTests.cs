using System;
using System.IO;
using System.Linq;
using DRAREBEX.SYMETEC.MobileApp.BrandFiles;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using Device;
using Xamarin.Forms;
using Xunit;

namespace DRAREBEX.SYMETEC.MobileApp.Tests
{
    public class FavoritesTests
    {
        [Fact]
        public void Explore()
        {
            var script = Environment.GetEnvironmentVariable("P14_SCRIPT");
            if (script == null)
                return;
            using (var log = new StreamWriter("/tmp/p14/log.txt") { AutoFlush = true })
            {
                var phone = StartTests.NewPhone(log);
                var user = new User { ProjectType = "All", AllowAnalytics = true, DateToShowRatingModal = DateTime.UtcNow.AddDays(30) };
                user.MyColors.Add(new UserColor(1));
                user.MyColors.Add(new UserColor(9));
                JsonFileHelper.SaveFile("user.json", user);
                phone.Start();
                foreach (var line in script.Split(';'))
                {
                    log.WriteLine(">> " + line);
                    phone.Do(line);
                }
                var page = phone.CurrentPage;
                var tabs = page.LogicalChildren.Count;
                foreach (var t in Dump(page, 0)) log.WriteLine(t);
                foreach (var e in phone.Errors) log.WriteLine("ERR " + e);
            }
        }

        static System.Collections.Generic.IEnumerable<string> Dump(Element e, int depth)
        {
            yield return new string(' ', depth) + e.GetType().Name + (e is VisualElement v ? " vis=" + v.IsVisible + " bg=" + v.BackgroundColor.ToHex() : "") + (e is Label l ? " '" + l.Text + "'" : "");
            if (e is ItemsView iv)
                yield return new string(' ', depth) + " items=" + (iv.ItemsSource == null ? "null" : iv.ItemsSource.Cast<object>().Count().ToString());
            foreach (var c in ((IElementController)e).LogicalChildren)
                foreach (var s in Dump(c, depth + 1))
                    yield return s;
        }
    }
}
