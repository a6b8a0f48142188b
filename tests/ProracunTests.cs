/*
 * Exercises the calculation window: the four integration methods against an exact step response,
 * how the period-change type chooses mass or stiffness, the value-entry dialog, cancelling, the
 * full button-driven run and the list of dynamic characteristics. Records and the mass, stiffness
 * and damping lists live in static fields of ParametriNumerickeIntegracije, so each test first
 * clears them, and methods are called by name through reflection with the period as their
 * argument.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SpektarOdgovora;
using Xunit;

namespace Tests
{
    public class ProracunTests
    {
        const double T = 0.2, Ceta = 0.05;

        /// <summary>
        /// Clears the shared static state before adding the records, so the calculation finds only
        /// these in nizZapisa; stiffness 500 and mass 50 are fixed start values.
        /// </summary>
        static ParametriNumerickeIntegracije NoviParametri(int tipPromenePerioda, params Akcelerogram[] zapisi)
        {
            Pomoc.IsprazniStanje();
            ParametriNumerickeIntegracije.nizZapisa.AddRange(zapisi);
            return new ParametriNumerickeIntegracije(new TextualniRezultatiProracuna())
            {
                tipPromenePerioda = tipPromenePerioda, krutost = 500.0, masa = 50.0, kolicnikPrigusenja = Ceta
            };
        }

        /// <summary>A ground acceleration of 1 m/s2 from the first sample on.</summary>
        static Akcelerogram StepUbrzanja()
        {
            // 50 samples at 0.02 s give 1 s of constant excitation, five periods of T=0.2, so the
            // first peak near 0.1 s falls well inside the record.
            Akcelerogram zapis = new Akcelerogram();
            zapis.UpisiImeAkcelerograma("step");
            zapis.UpisiVremenskiInterval(0.02);
            for (int i = 0; i < 50; i++) zapis.UpisiUbrzanje(1.0);
            return zapis;
        }

        [Theory]
        [InlineData("IntegracijaKorakPoKorak")]
        [InlineData("NewmarkAKonst")]
        [InlineData("NewmarkALin")]
        [InlineData("Duhamel")]
        public void PostupakDajeTacnoNajvecePomeranjeZaStepUbrzanja(string postupak)
        {
            Akcelerogram zapis = StepUbrzanja();
            ParametriNumerickeIntegracije parametri = NoviParametri(1, zapis);

            Pomoc.Pozovi(parametri, postupak, T);

            // T is taken as the damped period, so ω=2π/(T√(1-ζ²)) and the exact step peak is
            // (1+e^(-ζπ/√(1-ζ²)))/ω². With T=0.2 and ζ=0.05, ω≈31.46, ω²≈989 and the peak is about
            // 1.8545/989≈0.00187 m; each method must land within ±1% of it.
            double w = 2 * Math.PI / (T * Math.Sqrt(1 - Ceta * Ceta));
            double tacno = (1 + Math.Exp(-Ceta * Math.PI / Math.Sqrt(1 - Ceta * Ceta))) / (w * w);
            Assert.Equal(1, zapis.DajBrojPeriodOscilovanja());
            Assert.InRange(zapis.DajAbsMaxPomeranje(0), 0.99 * tacno, 1.01 * tacno);
        }

        [Fact]
        public void TipPromene1RacunaMasuATip2Krutost()
        {
            ParametriNumerickeIntegracije parametri = NoviParametri(1);
            Pomoc.Pozovi(parametri, "Duhamel", 1.0);
            // Each run appends one entry to the mass, stiffness and damping lists, so index 0
            // belongs to the type 1 run and index 1 to the type 2 run; mass is set again so type 2
            // starts from 50 t.
            parametri.tipPromenePerioda = 2;
            parametri.masa = 50.0;
            Pomoc.Pozovi(parametri, "NewmarkALin", 1.0);

            // faktor is (T√(1-ζ²)/2π)² for T=1, about 0.02527. Type 1 gives m=500·0.02527≈12.63 t,
            // type 2 gives k=50/0.02527≈1979 kN/m, and damping is 2ζ√(k·m)≈0.1·79.5≈7.95.
            double faktor = Math.Pow(Math.Sqrt(1 - Ceta * Ceta) / (2 * Math.PI), 2);
            Assert.Equal(500.0 * faktor, (double)ParametriNumerickeIntegracije.spisakMasa[0], 10);
            Assert.Equal(50.0 / faktor, (double)ParametriNumerickeIntegracije.spisakKrutosti[1], 8);
            Assert.Equal(2 * Ceta * Math.Sqrt(500.0 * 500.0 * faktor), (double)ParametriNumerickeIntegracije.spisakPrigusenja[0], 10);
        }

        [Fact]
        public void PrenesiPodatakUpisujePoljeIzNaslovaIOdbijaTekst()
        {
            ParametriNumerickeIntegracije parametri = NoviParametri(1);
            var polja = new (string naslov, Func<double> vrednost)[]
            {
                ("dT[s] - korak proracuna perioda oscilovanja", () => parametri.korakPeriodaOscilovanja),
                ("Tk[s] - krajnji period oscilovanja", () => parametri.krajnjiPeriodOscilovanja),
                ("K[kN/m] - krutost", () => parametri.krutost),
                ("M[t] - masa u tonama", () => parametri.masa),
                ("ceta - kolicnik prigusenja", () => parametri.kolicnikPrigusenja),
            };
            // The dialog title alone decides which field receives the value; 7.25 is written with
            // Convert.ToString so its decimal separator follows the current culture.
            foreach (var polje in polja)
            {
                using (UnosPodatakaUNit dijalog = new UnosPodatakaUNit(parametri) { NamestiTitl = polje.naslov, PodesiVrednostTexta = Convert.ToString(7.25) })
                {
                    Pomoc.Klikni(dijalog, "buttonPrenesiPodatak_Click");
                    Assert.Equal(7.25, polje.vrednost());
                }
            }
            // "5O0" holds a letter O, so the input must be rejected with exactly one message.
            // krutost must keep 7.25, and the dialog, shown non-modally here, must stay open.
            using (UnosPodatakaUNit dijalog = new UnosPodatakaUNit(parametri) { NamestiTitl = "K[kN/m] - krutost", PodesiVrednostTexta = "5O0" })
            {
                dijalog.Show();
                var poruke = Pomoc.OdgovoriNaDijaloge(() => Pomoc.Klikni(dijalog, "buttonPrenesiPodatak_Click"));

                Assert.Single(poruke);
                Assert.Equal(7.25, parametri.krutost);
                Assert.True(dijalog.Visible);
            }
        }

        [Fact]
        public void PrekiniProracunOdbacujeRezultate()
        {
            Akcelerogram zapis = StepUbrzanja();
            ParametriNumerickeIntegracije parametri = NoviParametri(1, zapis);
            // Cancelling while a calculation is flagged as running must clear the flag, and a
            // method run afterwards must store no period in the record.
            ParametriNumerickeIntegracije.proracunTraje = true;

            parametri.PrekiniProracun();
            Pomoc.Pozovi(parametri, "NewmarkAKonst", T);

            Assert.False(ParametriNumerickeIntegracije.proracunTraje);
            Assert.Equal(0, zapis.DajBrojPeriodOscilovanja());
        }

        [Fact]
        public void ProracunPitaRedomRacunaSvePeriodeIOtkljucavaObrazac()
        {
            using (GlavnaForma glavna = Pomoc.NovaGlavnaForma(out var parametri, out var rezultati))
            {
                ParametriNumerickeIntegracije.nizZapisa.AddRange(new[] { StepUbrzanja(), StepUbrzanja() });

                Button proracun = Pomoc.Polje<Button>(parametri, "buttonProracun");
                var dijalozi = new System.Collections.Generic.List<Form>();
                // The calculation finishes later than the click, so the loop pumps messages for up
                // to 60 s until the button is enabled again. Only the Tk dialog gets text, 1.5;
                // the others keep their defaults.
                var naslovi = Pomoc.OdgovoriNaDijaloge(() =>
                {
                    Pomoc.Klikni(parametri, "buttonProracun_Click");
                    var sat = System.Diagnostics.Stopwatch.StartNew();
                    while (!proracun.Enabled && sat.Elapsed.TotalSeconds < 60) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
                }, naslov => naslov.StartsWith("Tk") ? Convert.ToString(1.5) : null, dijalozi);

                Assert.Equal(new[] { "dT[s] - korak proracuna perioda oscilovanja", "Tk[s] - krajnji period oscilovanja", "K[kN/m] - krutost",
                                     "M[t] - masa u tonama", "ceta - kolicnik prigusenja", "Izbor tipa promene perioda oscilovanja",
                                     "Izbor tipa numericke integracije", "Pracenje toka proracuna" }, naslovi);
                Assert.True(proracun.Enabled);
                Assert.All(dijalozi, d => Assert.True(d.IsDisposed));
                Assert.DoesNotContain(Application.OpenForms.OfType<PracenjeTokaProracuna>(), f => f.Visible);
                foreach (Akcelerogram zapis in ParametriNumerickeIntegracije.nizZapisa)
                {
                    // Periods run from 0.1 to 1.5 in 0.1 steps, giving (1.5-0.1)/0.1+1=15 per
                    // record, while spisakMasa holds just 15 entries shared by both records.
                    Assert.Equal(15, zapis.DajBrojPeriodOscilovanja());
                    Assert.Equal(15, ParametriNumerickeIntegracije.spisakMasa.Count);
                    Assert.Equal(0.1, zapis.DajPeriodOscilovanja(0));
                    Assert.Equal(1.5, zapis.DajPeriodOscilovanja(14), 9);
                }
            }
        }

        [Fact]
        public void SpisakDinamickihKarakteristikaImaRedZaSvakiPeriod()
        {
            ParametriNumerickeIntegracije parametri = NoviParametri(1);
            Pomoc.Pozovi(parametri, "IntegracijaKorakPoKorak", 0.5);
            Pomoc.Pozovi(parametri, "IntegracijaKorakPoKorak", 1.0);

            using (FormaSpisakDinamickihKarakteristika spisak = new FormaSpisakDinamickihKarakteristika(parametri))
            {
                // Two runs give two non-empty rows plus one more leading row; the last row starts
                // with its number 2 and shows the second run's mass.
                string[] redovi = Pomoc.Polje<TextBox>(spisak, "textBoxSpisakKarakteristika").Lines.Where(r => r.Length > 0).ToArray();

                Assert.Equal(3, redovi.Length);
                Assert.StartsWith("2", redovi[2].Trim());
                Assert.Contains(Convert.ToString(ParametriNumerickeIntegracije.spisakMasa[1]), redovi[2]);
            }
        }
    }
}
