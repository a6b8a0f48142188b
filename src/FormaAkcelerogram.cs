/*
 * Lets the user pick a file and loads either its first accelerogram block or all of them, each
 * acceleration multiplied by the value typed in the dialog. Loading is all-or-nothing: records are
 * gathered in a local list first, and only after the whole read succeeds are they appended to the
 * shared static list ParametriNumerickeIntegracije.nizZapisa, their names handed to the calling
 * form, the last one shown here and the results form refreshed. Both fields below are used on that
 * path, so the form must come from the two-argument constructor.
 */
namespace SpektarOdgovora
{

    public partial class FormaAkcelerogram
    {
        
        //instanciranje svih potrebnih objekata za trenutnu formu dijaloga na nivou klase, svaki od njih pripada klasi kod koje je definisana odredjena logika koja se na njih odnosi

        //ovaj je neophodan - tempParametriNumerickeIntegracije
        public ParametriNumerickeIntegracije tempParametriNumerickeIntegracije = null;
        public TextualniRezultatiProracuna tempTextualniRezultatiProracuna = null;

        private void UcitajDatotekuSaJednimZapisom()
        {
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                UcitajDatoteku(openFileDialog1.FileName, true);
            }
        }

        private void UcitajDatotekuSaGrupomZapisa()
        {
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                UcitajDatoteku(openFileDialog1.FileName, false);
            }
        }

        /// <summary>
        /// Ucitava prvi blok datoteke (samoPrviZapis) ili sve njene blokove. Ako mnozilac nije broj
        /// ili datoteka nije u obliku zapisa, poruka to kaze i nista se ne dodaje.
        /// </summary>
        internal void UcitajDatoteku(string imeDatoteke, bool samoPrviZapis)
        {
            double mnozilac;
            // The multiplier is checked before the file is opened, so a bad value leaves nizZapisa
            // untouched.
            if (!double.TryParse(textBoxMnozilacZapisa.Text, out mnozilac))
            {
                System.Windows.Forms.MessageBox.Show("Mnozilac zapisa nije broj.", "Ucitavanje akcelerograma");
                return;
            }
            System.Collections.ArrayList ucitaniZapisi = new System.Collections.ArrayList();
            try
            {
                using (System.IO.StreamReader citac = new System.IO.StreamReader(imeDatoteke))
                {
                    Akcelerogram zapis = Akcelerogram.UcitajZapis(citac, mnozilac);
                    // UcitajZapis returns null at end of file. In single-record mode the next
                    // value is forced to null, so only the first block is read even if more
                    // follow.
                    while (zapis != null)
                    {
                        ucitaniZapisi.Add(zapis);
                        zapis = samoPrviZapis ? null : Akcelerogram.UcitajZapis(citac, mnozilac);
                    }
                }
            }
            catch (System.Exception ex) when (ex is System.FormatException || ex is System.OverflowException || ex is System.IO.IOException)
            {
                // A failure in any block also discards the blocks already read, so a group file
                // with one broken block adds nothing.
                ucitaniZapisi.Clear();
            }
            // This is reached on a failed read and also on a file that is empty or holds only
            // blank lines.
            if (ucitaniZapisi.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Datoteka " + imeDatoteke + " nije u obliku zapisa akcelerograma.", "Ucitavanje akcelerograma");
                return;
            }
            foreach (Akcelerogram zapis in ucitaniZapisi)
            {
                ParametriNumerickeIntegracije.nizZapisa.Add(zapis);
                tempParametriNumerickeIntegracije.dodajImeAkcelerogramaUComboBox = zapis.DajImeAkcelerograma();
            }
            // After a group load only the last record appears in the fields.
            PrikaziZapis((Akcelerogram) ucitaniZapisi[ucitaniZapisi.Count - 1]);
            tempTextualniRezultatiProracuna.PopuniPoljaNaFormi();
        }

        /// <summary>
        /// Popunjava polja dijaloga podacima zapisa.
        /// </summary>
        internal void PrikaziZapis(Akcelerogram zapis)
        {
            System.Text.StringBuilder vrednosti = new System.Text.StringBuilder();
            for (int i = 0; i < zapis.DajBrojRedovaAkcelerograma(); i++)
            {
                vrednosti.AppendLine(System.Convert.ToString(zapis.DajUbrzanje(i)));
            }
            textBoxZapis.Text = vrednosti.ToString();
            textBoxImeZapisa.Text = zapis.DajImeAkcelerograma();
            textBoxVremenskiIntervalZapisa.Text = System.Convert.ToString(zapis.DajVremenskiInterval());
            textBoxBrojRedovaZapisa.Text = System.Convert.ToString(zapis.DajBrojRedovaAkcelerograma());
            // This is the total in the shared list, not this file's count: 2 earlier records plus
            // 3 from a group file show 5.
            textBoxBrojUcitanihAkcelerograma.Text = System.Convert.ToString(ParametriNumerickeIntegracije.nizZapisa.Count);
        }
    }

}
