using System;
using System.IO;
using System.Linq;
using Xunit;
using Xunit.Abstractions;

namespace DRAREBEX.SYMETEC.MobileApp.Tests
{
    public class QuizTests
    {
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
                log.WriteLine(">> " + cmd);
                phone.Do(cmd);
                log.WriteLine("-- screen:");
                log.WriteLine(phone.Screen);
            }
            File.WriteAllText("/tmp/p11/out.txt", log.ToString());
        }
    }
}
