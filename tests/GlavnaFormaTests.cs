/*
 * Checks the main window's startup layout, its exit handler and its help dialogs. Each test builds
 * the window through Pomoc.NovaGlavnaForma, which first clears the static calculation state.
 */
using System.Linq;
using System.Windows.Forms;
using SpektarOdgovora;
using Xunit;

namespace Tests
{
    public class GlavnaFormaTests
    {
        [Fact]
        public void StartPostavljaObaDecaProzoraKaoPodesiProzore()
        {
            using (GlavnaForma glavna = Pomoc.NovaGlavnaForma(out ParametriNumerickeIntegracije parametri, out TextualniRezultatiProracuna rezultati))
            {
                // Startup must open exactly two MDI children. The parameters window sits at x=1
                // with width 549, and the results window starts 2 px past its right edge and takes
                // the rest less 26 px, so on a 1000 px main window it gets 1000-549-26=425.
                Assert.Equal(2, glavna.MdiChildren.Length);
                Assert.Equal(1, parametri.Left);
                Assert.Equal(549, parametri.Width);
                Assert.Equal(parametri.Width + 2, rezultati.Left);
                Assert.Equal(glavna.Width - parametri.Width - 26, rezultati.Width);
            }
        }

        [Fact]
        public void DrugiProlazIzlazaNePozivaApplicationExitPonovo()
        {
            using (GlavnaForma glavna = Pomoc.NovaGlavnaForma(out _, out _))
            using (Form drugaForma = new Form())
            {
                bool zatvaranaDrugaForma = false;
                drugaForma.FormClosing += (s, e) => zatvaranaDrugaForma = true;
                drugaForma.Show();
                // With izlaz already "DA" and an ApplicationExitCall close, the handler must
                // neither close other open forms nor cancel the close.
                glavna.izlaz = "DA";
                FormClosingEventArgs dogadjaj = new FormClosingEventArgs(CloseReason.ApplicationExitCall, false);

                glavna.IzlazIzPrograma(dogadjaj);

                Assert.False(zatvaranaDrugaForma);
                Assert.False(dogadjaj.Cancel);
            }
        }

        [Fact]
        public void OpisRadaProgramaSeOtvaraDvaPutaZaredomAPomocIzDijalogaZaUcitavanje()
        {
            using (GlavnaForma glavna = Pomoc.NovaGlavnaForma(out var parametri, out var rezultati))
            using (FormaAkcelerogram dijalog = new FormaAkcelerogram(parametri, rezultati))
            {
                var dijalozi = new System.Collections.Generic.List<Form>();
                // Each click must show its modal dialog again, so the first title is recorded
                // twice, and the answered help dialog must end up disposed.
                var naslovi = Pomoc.OdgovoriNaDijaloge(() =>
                {
                    Pomoc.Klikni(glavna, "opisRadaProgramaToolStripMenuItem_Click");
                    Pomoc.Klikni(glavna, "opisRadaProgramaToolStripMenuItem_Click");
                    Pomoc.Klikni(dijalog, "buttonPomocZaUcitavanjeAkcelerograma_Click");
                }, null, dijalozi);

                Assert.Equal(new[] { "Opis rada programa", "Opis rada programa", "Pomoc za ucitavanje akcelerograma" }, naslovi);
                Assert.True(dijalozi.Last().IsDisposed);
            }
        }
    }
}
