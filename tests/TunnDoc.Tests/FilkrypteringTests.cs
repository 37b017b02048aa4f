/*
 * Encrypts a small text file and decrypts it back with one Filkryptering instance after
 * SetPassord. It checks that the plain text does not appear in the coded file and that every line,
 * including an empty one and non-ASCII letters, returns unchanged.
 */
using System.IO;
using koding.Kryptering;
using Xunit;

namespace TunnDoc.Tests
{
    public class FilkrypteringTests
    {
        [Fact]
        public void KrypterFilThenDekrypterFilGivesTheLinesBack()
        {
            string dir = TestFolder.Create();
            string plain = Path.Combine(dir, "plain.txt");
            string coded = Path.Combine(dir, "coded.td");
            string back = Path.Combine(dir, "back.txt");
            File.WriteAllLines(plain, new[] { "P1;Tunnel one;12.5", "", "Æøå grus: 7" });

            Filkryptering coder = new Filkryptering();
            coder.SetPassord();
            coder.KrypterFil(plain, coded);
            coder.DekrypterFil(coded, back);

            Assert.DoesNotContain("Tunnel one", File.ReadAllText(coded, System.Text.Encoding.GetEncoding("windows-1252")));
            Assert.Equal(File.ReadAllLines(plain), File.ReadAllLines(back));
        }
    }
}
