/*
 * Covers reading and writing record files through the loading dialog and the main window: a
 * three-record round trip, loading one scaled record, rejecting bad files or multipliers, and
 * deleting records while the name lists stay in step. Loaded records land in the static nizZapisa,
 * which each test starts empty through Pomoc.NovaGlavnaForma.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SpektarOdgovora;
using Xunit;

namespace Tests
{
    public class ZapisiTests
    {
        /// <summary>
        /// Three blocks with different time steps and 3, 2 and 4 samples, so a shifted count or a
        /// wrong block boundary shows up.
        /// </summary>
        static readonly string Grupa = Pomoc.Blok("Prvi", 0.01, 0.5, -1.25, 2.0)
                                     + Pomoc.Blok("Drugi", 0.02, 3.0, 0.0)
                                     + Pomoc.Blok("Treci", 0.005, -0.75, 1.5, 0.25, 4.0);

        static Akcelerogram Zapis(int i) => (Akcelerogram)ParametriNumerickeIntegracije.nizZapisa[i];

        static string[] Imena() => ParametriNumerickeIntegracije.nizZapisa.Cast<Akcelerogram>().Select(z => z.DajImeAkcelerograma()).ToArray();

        [Fact]
        public void GrupaSnimljenaIUcitanaNazadOstajeIsta()
        {
            using (GlavnaForma glavna = Pomoc.NovaGlavnaForma(out var parametri, out var rezultati))
            using (FormaAkcelerogram dijalog = new FormaAkcelerogram(parametri, rezultati))
            {
                dijalog.UcitajDatoteku(Pomoc.Datoteka(Grupa), false);
                // After loading, the dialog must show the record count and the name of the last
                // block read.
                Assert.Equal("3", Pomoc.Polje<TextBox>(dijalog, "textBoxBrojUcitanihAkcelerograma").Text);
                Assert.Equal("Treci", Pomoc.Polje<TextBox>(dijalog, "textBoxImeZapisa").Text);
                Assert.Equal(new[] { "Prvi", "Drugi", "Treci" }, Pomoc.Polje<ComboBox>(parametri, "comboBoxImeAkcelerograma").Items.Cast<string>());
                string snimljeno = Path.GetTempFileName();

                // Mode 1 saves every record in the input format, so the file must equal Grupa;
                // clearing nizZapisa first makes the reload the only source of the records.
                glavna.SnimiUDatoteku(1, snimljeno);
                ParametriNumerickeIntegracije.nizZapisa.Clear();
                dijalog.UcitajDatoteku(snimljeno, false);

                Assert.Equal(Grupa, File.ReadAllText(snimljeno));
                Assert.Equal(new[] { "Prvi", "Drugi", "Treci" }, Imena());
                Assert.Equal(0.005, Zapis(2).DajVremenskiInterval());
                Assert.Equal(4.0, Zapis(2).DajUbrzanje(3));
            }
        }

        [Fact]
        public void JedanZapisUzimaPrviBlokPutaMnozilacISnimaSeSelektovani()
        {
            using (GlavnaForma glavna = Pomoc.NovaGlavnaForma(out var parametri, out var rezultati))
            using (FormaAkcelerogram dijalog = new FormaAkcelerogram(parametri, rezultati))
            {
                // Multiplier 2 scales the first block 0.5, -1.25, 2.0 to 1.0, -2.5, 4.0. Passing
                // true loads that block only, and mode 0 saves the selected record with the scaled
                // samples.
                Pomoc.Polje<TextBox>(dijalog, "textBoxMnozilacZapisa").Text = Convert.ToString(2.0);

                dijalog.UcitajDatoteku(Pomoc.Datoteka(Grupa), true);

                Assert.Equal(new[] { "Prvi" }, Imena());
                Assert.Equal(new[] { 1.0, -2.5, 4.0 }, Enumerable.Range(0, 3).Select(i => Zapis(0).DajUbrzanje(i)));
                Assert.Equal(string.Join(Environment.NewLine, new[] { 1.0, -2.5, 4.0 }.Select(a => Convert.ToString(a))) + Environment.NewLine,
                             Pomoc.Polje<TextBox>(dijalog, "textBoxZapis").Text);
                string snimljeno = Path.GetTempFileName();
                glavna.SnimiUDatoteku(0, snimljeno);
                Assert.Equal(Pomoc.Blok("Prvi", 0.01, 1.0, -2.5, 4.0), File.ReadAllText(snimljeno));
            }
        }

        /// <summary>
        /// The cases are a text sample, fewer samples than the declared 3, an empty file, and a
        /// valid group with a non-numeric multiplier; each must give one message and add no record
        /// or name.
        /// </summary>
        [Theory]
        [InlineData("Los\r\n0.01\r\n3\r\n1.0\r\nslovo\r\n2.0\r\n", "1.0")]
        [InlineData("Kratak\r\n0.01\r\n3\r\n1.0\r\n", "1.0")]
        [InlineData("", "1.0")]
        [InlineData(null, "dva")]
        public void LosaDatotekaIliMnozilacSeOdbijajuINistaSeNeDodaje(string sadrzaj, string mnozilac)
        {
            using (GlavnaForma glavna = Pomoc.NovaGlavnaForma(out var parametri, out var rezultati))
            using (FormaAkcelerogram dijalog = new FormaAkcelerogram(parametri, rezultati))
            {
                Pomoc.Polje<TextBox>(dijalog, "textBoxMnozilacZapisa").Text = mnozilac;
                string datoteka = Pomoc.Datoteka(sadrzaj ?? Grupa);

                var poruke = Pomoc.OdgovoriNaDijaloge(() => dijalog.UcitajDatoteku(datoteka, false));

                Assert.Single(poruke);
                Assert.Empty(ParametriNumerickeIntegracije.nizZapisa);
                Assert.Empty(Pomoc.Polje<ComboBox>(parametri, "comboBoxImeAkcelerograma").Items);
            }
        }

        [Fact]
        public void BrisanjeSelektovanogDrziZapiseIImenaPoravnate()
        {
            using (GlavnaForma glavna = Pomoc.NovaGlavnaForma(out var parametri, out var rezultati))
            using (FormaAkcelerogram dijalog = new FormaAkcelerogram(parametri, rezultati))
            {
                dijalog.UcitajDatoteku(Pomoc.Datoteka(Grupa), false);
                ComboBox imena = Pomoc.Polje<ComboBox>(parametri, "comboBoxImeAkcelerograma");
                // Deleting the middle record must keep the records and both name lists in the same
                // order and move the selection to 0. ResetujSve must then empty both the records
                // and the names.
                imena.SelectedIndex = 1;

                parametri.BrisiSelektovaniAkcelerogram();

                Assert.Equal(new[] { "Prvi", "Treci" }, Imena());
                Assert.Equal(Imena(), imena.Items.Cast<string>());
                Assert.Equal(0, imena.SelectedIndex);
                Assert.Equal(Imena(), Pomoc.Polje<ComboBox>(rezultati, "comboBoxImeAkcelerograma").Items.Cast<string>());

                Pomoc.Pozovi(parametri, "ResetujSve");

                Assert.Empty(ParametriNumerickeIntegracije.nizZapisa);
                Assert.Empty(imena.Items);
            }
        }
    }
}
