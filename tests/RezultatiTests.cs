/*
 * Checks the results window, the saving of spectrum tables and the graph. All of them run on a
 * main window holding two records loaded from a temporary file the way the loading dialog does it,
 * with Duhamel results for periods 0.1 and 0.2 s unless a test asks for none.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SpektarOdgovora;
using Xunit;

namespace Tests
{
    public class RezultatiTests
    {
        /// <summary>Two records loaded the way the program loads them, with results for two periods.</summary>
        static GlavnaForma GlavnaSaRezultatima(out ParametriNumerickeIntegracije parametri, out TextualniRezultatiProracuna rezultati, bool saRezultatima = true)
        {
            GlavnaForma glavna = Pomoc.NovaGlavnaForma(out parametri, out rezultati);
            using (FormaAkcelerogram dijalog = new FormaAkcelerogram(parametri, rezultati))
            {
                // false loads every block of the file, here two records of four and three samples.
                dijalog.UcitajDatoteku(Pomoc.Datoteka(Pomoc.Blok("Prvi", 0.01, 0.0, 1.0, -2.0, 0.5) + Pomoc.Blok("Drugi", 0.01, 3.0, -1.0, 0.25)), false);
            }
            // Type 1 with stiffness 500 makes each run derive the mass from the period, and the
            // same settings serve both calls.
            parametri.tipPromenePerioda = 1;
            parametri.krutost = 500.0;
            parametri.kolicnikPrigusenja = 0.05;
            if (saRezultatima)
            {
                Pomoc.Pozovi(parametri, "Duhamel", 0.1);
                Pomoc.Pozovi(parametri, "Duhamel", 0.2);
            }
            rezultati.PopuniPoljaNaFormi();
            return glavna;
        }

        [Fact]
        public void PopuniPoljaNaFormiPrikazujeIzabraniZapisIZadrzavaIzbor()
        {
            using (GlavnaForma glavna = GlavnaSaRezultatima(out _, out var rezultati))
            {
                ComboBox imena = Pomoc.Polje<ComboBox>(rezultati, "comboBoxImeAkcelerograma");
                Assert.Equal(new[] { "Prvi", "Drugi" }, imena.Items.Cast<string>());
                // Refilling must keep the chosen record and print its G6-formatted values. After
                // that record is removed, the selection must fall back to index 0.
                imena.SelectedIndex = 1;

                rezultati.PopuniPoljaNaFormi();

                Akcelerogram drugi = (Akcelerogram)ParametriNumerickeIntegracije.nizZapisa[1];
                string tekst = Pomoc.Polje<TextBox>(rezultati, "textBoxRezultati").Text;
                Assert.Equal(1, rezultati.dajSelektovaniIndex);
                Assert.StartsWith("Akcelerogram: Drugi", tekst);
                Assert.Contains(drugi.DajAbsMaxPseudoUbrzanje(1).ToString("G6"), tekst);
                Assert.Contains(drugi.DajVremeAbsMaxBrzinu(1).ToString("G6"), tekst);

                ParametriNumerickeIntegracije.nizZapisa.RemoveAt(1);
                rezultati.PopuniPoljaNaFormi();

                Assert.Equal(0, rezultati.dajSelektovaniIndex);
                Assert.StartsWith("Akcelerogram: Prvi", Pomoc.Polje<TextBox>(rezultati, "textBoxRezultati").Text);
            }
        }

        [Fact]
        public void SnimanjeSpektraPiseTabeleSvihIliIzabranogZapisa()
        {
            using (GlavnaForma glavna = GlavnaSaRezultatima(out _, out var rezultati))
            {
                string svi = Path.GetTempFileName(), izabrani = Path.GetTempFileName();
                Pomoc.Polje<ComboBox>(rezultati, "comboBoxImeAkcelerograma").SelectedIndex = 1;

                // Mode 2 writes the tables of all records one after another and mode 3 only the
                // selected one; the second record's table, with two periods, must have six
                // non-empty lines.
                glavna.SnimiUDatoteku(2, svi);
                glavna.SnimiUDatoteku(3, izabrani);

                string prvi = TextualniRezultatiProracuna.DajTabelu((Akcelerogram)ParametriNumerickeIntegracije.nizZapisa[0]);
                string drugi = TextualniRezultatiProracuna.DajTabelu((Akcelerogram)ParametriNumerickeIntegracije.nizZapisa[1]);
                Assert.Equal(prvi + drugi, File.ReadAllText(svi));
                Assert.Equal(drugi, File.ReadAllText(izabrani));
                Assert.Equal(6, drugi.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length);
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void GrafikSeCrtaSaIBezRezultataIPosleIzmeneVelicine(bool saRezultatima)
        {
            using (GlavnaForma glavna = GlavnaSaRezultatima(out _, out var rezultati, saRezultatima))
            using (GrafickiRezultatiProracuna grafik = new GrafickiRezultatiProracuna(rezultati))
            {
                // The form is shown and messages pumped so it has a handle and a size before
                // drawing. Resizing and changing the whole-spectrum and grid options then run
                // their handlers, both with results and without, and must not throw.
                grafik.Show();
                Application.DoEvents();
                grafik.CrtajSpektar();

                grafik.SetBounds(0, 0, 800, 600);
                Pomoc.Polje<CheckBox>(grafik, "checkBoxCeoSpektar").Checked = false;
                Pomoc.Polje<ComboBox>(grafik, "comboBoxGustinaMrezeVertikala").SelectedIndex = 0;
                Application.DoEvents();

                Assert.Equal(800, grafik.Width);
            }
        }
    }
}
