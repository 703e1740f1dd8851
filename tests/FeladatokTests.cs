/*
 * Runs Feladatok tasks on small sets of "place athletes sport event" rows and checks what they
 * print or write. Futtat writes each set to helsinki.txt, sends Console output to a StringWriter
 * and hands back the captured text. Each test checks that text, or the helsinki2.txt file that
 * Feladat07 leaves in the same folder.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace helsinki1952.Tests
{
    // One class: the tests share Console and the current folder, so they run one after another.
    public class FeladatokTests
    {
        // Writes the rows as helsinki.txt into a new folder, made current because Feladat07 writes
        // helsinki2.txt there, and returns what the tasks print.
        static string Futtat(Action<Feladatok> feladatok, params string[] sorok)
        {
            Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
            File.WriteAllLines("helsinki.txt", sorok);
            var kimenet = new StringWriter();
            Console.SetOut(kimenet);
            feladatok(new Feladatok("helsinki.txt"));
            return kimenet.ToString();
        }

        [Fact]
        public void AMintaFajlonMindenFeladatLefut()
        {
            // Climbs four folders up from the test build output to reach the sample data kept with
            // the program.
            var minta = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "../../../../src/helsinki.txt"));
            var kimenet = Futtat(f =>
            {
                f.Feladat03(); f.Feladat04(); f.Feladat05(); f.Feladat06(); f.Feladat07(); f.Feladat08();
            }, minta);
            // Expects every sample row to be a scoring place. It also expects Feladat07 to write
            // one line per input row.
            Assert.Contains("Pontszerző helyezések száma: " + minta.Length, kimenet);
            Assert.Contains("8.feladat:", kimenet);
            Assert.Equal(minta.Length, File.ReadAllLines("helsinki2.txt").Length);
        }

        [Theory]
        [InlineData("1 4 úszás")]
        [InlineData("első 4 úszás 4x100m_gyorsúszás_váltó")]
        public void FormatumonKivuliSorraABeolvasasHibatDob(string sor)
        {
            // The first row is valid and the empty action runs no task, so the expected exception
            // must come from the Feladatok constructor reading the file.
            Assert.ThrowsAny<Exception>(() => Futtat(f => { }, "2 1 torna talaj", sor));
        }

        [Fact]
        public void Feladat03AzElsoHatHelyetSzamolja()
        {
            // Places 1 and 6 count but 7 does not, so 6 is the cut-off.
            var kimenet = Futtat(f => f.Feladat03(), "1 1 úszás a", "6 1 torna b", "7 1 torna c");
            Assert.Contains("Pontszerző helyezések száma: 2", kimenet);
        }

        [Fact]
        public void Feladat04AzErmeketFajtankentSzamolja()
        {
            // Two rows with place 1 give two golds. The place 4 row is left out of every count and
            // of the total.
            var kimenet = Futtat(f => f.Feladat04(), "1 1 a a", "1 1 a b", "2 1 a c", "3 1 a d", "4 1 a e");
            // Dropping carriage returns lets the multi-line expectation match on any platform's
            // line ending.
            Assert.Contains("Arany: 2\nEzüst: 1\nBronz: 1\nÖsszesen: 4", kimenet.Replace("\r", ""));
        }

        [Fact]
        public void Feladat05AHelyezesekPontjaitAdjaOssze()
        {
            // Place h appears h times: 1*7 + 2*5 + 3*4 + 4*3 + 5*2 + 6*1 = 57.
            var sorok = Enumerable.Range(1, 6).SelectMany(h => Enumerable.Repeat(h + " 1 a b", h)).ToArray();
            Assert.Contains("Olimpiai pontok száma: 57", Futtat(f => f.Feladat05(), sorok));
        }

        [Theory]
        [InlineData("Úszás sportágban szereztek több érmet", "1 4 úszás 4x100m_gyorsúszás_váltó", "2 1 úszás 400m_gyors", "3 8 torna csapat")]
        [InlineData("Torna sportágban szereztek több érmet", "1 4 úszás 4x100m_gyorsúszás_váltó", "2 1 torna talaj", "3 8 torna csapat", "6 1 úszás 200m_mellúszás")]
        [InlineData("Egyenlő volt az érmék száma", "3 1 úszás 400m_gyors", "1 1 torna talaj", "4 8 torna csapat")]
        public void Feladat06AzUszasEsATornaErmeitVetiOssze(string valasz, params string[] sorok)
        {
            // Rows with places 1 to 3 are counted, and the athlete field is ignored. Case one has
            // swimming 2 against gymnastics 1. Case two has swimming 1, since place 6 is no medal,
            // against gymnastics 2. Case three is 1 to 1, since place 4 is no medal.
            Assert.Contains(valasz, Futtat(f => f.Feladat06(), sorok));
        }

        [Fact]
        public void Feladat07APontokatHarmadikMezokentIrjaKi()
        {
            Futtat(f => f.Feladat07(), "1 4 kajakkenu a", "2 1 úszás b", "3 8 torna c", "4 1 torna d",
                "5 1 torna e", "6 1 torna f", "7 1 torna g");
            // Points go in as the third field, 7 5 4 3 2 1 for places 1 to 6 and 0 for place 7.
            // The sport "kajakkenu" is rewritten as "kajak-kenu".
            Assert.Equal(new[] { "1 4 7 kajak-kenu a", "2 1 5 úszás b", "3 8 4 torna c", "4 1 3 torna d",
                "5 1 2 torna e", "6 1 1 torna f", "7 1 0 torna g" }, File.ReadAllLines("helsinki2.txt"));
        }

        [Fact]
        public void Feladat08ALegtobbSportolotKozulAFajlbanUtolsotIrjaKi()
        {
            // The two rows tie at 13 athletes, and the later one in the file, place 2, is the one
            // expected.
            var kimenet = Futtat(f => f.Feladat08(), "1 13 labdarúgás a", "2 13 vízilabda b", "3 2 úszás c");
            Assert.Contains("Helyezés: 2\nSportág: vízilabda\nVersenyszám: b\nSportolók száma: 13",
                kimenet.Replace("\r", ""));
        }
    }
}
