using System;
using System.IO;
using System.Linq;
using Xunit;
using Xunit.Abstractions;

namespace DRAREBEX.SYMETEC.MobileApp.Tests
{
    public class QuizTests
    {
        static System.Collections.Generic.IEnumerable<Xamarin.Forms.Element> Find(Xamarin.Forms.Element e)
        {
            if (e == null) yield break;
            yield return e;
            foreach (var c in ((Xamarin.Forms.IElementController)e).LogicalChildren.ToList())
                foreach (var d in Find(c)) yield return d;
        }
        readonly ITestOutputHelper _out;
        public QuizTests(ITestOutputHelper o) { _out = o; }

        [Fact]
        public void Explore()
        {
            var log = new StringWriter();
            var phone = StartTests.NewPhone(log);
            phone.Start();
            phone.Start();
            foreach (var cmd in File.ReadAllLines("/tmp/p11/cmds.txt"))
            {
                log.WriteLine(">> " + DateTime.Now.ToString("mm:ss.fff") + " " + cmd);
                phone.Do(cmd);
                log.WriteLine("-- screen:");
                log.WriteLine(phone.Screen);
                var deck = Find(phone.CurrentPage).OfType<MLToolkit.Forms.SwipeCardView.SwipeCardView>().FirstOrDefault();
                if (deck != null) log.WriteLine($"deck enabled={deck.IsEnabled} visible={deck.IsVisible} content={deck.Content} ctx={deck.BindingContext}");
            }
            File.WriteAllText("/tmp/p11/out.txt", log.ToString());
        }
    }
}
