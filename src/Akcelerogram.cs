using System.Collections;

namespace SpektarOdgovora
{

    /// <summary>
    /// Holds one acceleration record and its spectrum results. The samples, time step and name
    /// describe the record. The result lists are parallel: index i of every value list and time
    /// list belongs to the period at index i of nizVrednostiPeriodaOscilovanja, so writers must
    /// append to all of them once per period, in the same order.
    /// </summary>
    internal class Akcelerogram
    {
        //...........................
        //#definisanje promenljivih na nivou klase
        //ispod svih privatnih promenljivih nalaze se promenljive koje cine tzv referentna akcelerogram
        //fiksne su, ili se odredjuju na pocetku, naknadno se ne menjaju osim onih u regiji za rezultate proracuna
        //(osim immeAkcelerograma, koje se odredjuje naknadno, ona mora biti na samom kraju)
        //mada i ostale iz dela za rezultate se mogu pozvati I prikazati 400 puta na ekranu za razlicite vrednosti perioda oscilovanja

        
        private double vremenskiIntervalZaZapis;
        /// <summary>
        /// Samples are stored boxed as object in an ArrayList. Read them back through DajUbrzanje,
        /// which converts each one to double.
        /// </summary>
        private ArrayList nizVrednostiAkcelerograma;
        /// <summary>
        /// Counts the calls to UpisiUbrzanje and always equals the number of samples. Nothing in
        /// this class resets it or removes samples, so a second load into the same object appends
        /// to the first record.
        /// </summary>
        private int brojRedovaZapisa;

        
        /// <summary>
        /// Stays null until UpisiImeAkcelerograma is called. The constructor does not set it.
        /// </summary>
        private string imeAkcelererograma;


        //odavde pocinje deo za rezultate proracuna
        //===============================
        //svaki clan ArrayList-e ispod je referenciran u obliku objekta (zove se unboxing) tek kada se potrebne vrednosti prikazu iz ArrayList-e na ekranu




        //u formi za rezultate za svaki od perioda oscilovanja u ciklusu bice crtane i brojeve ispod
        private ArrayList nizVrednostiPeriodaOscilovanja;
        /// <summary>
        /// Mirrors the count of nizVrednostiPeriodaOscilovanja. It is incremented in
        /// UpisiPeriodOscilovanja and zeroed in BrisanjeRezultataProracuna.
        /// </summary>
        private int brojPeriodaOscilovanja;
        
        /// <summary>
        /// The value lists from here on have no counters of their own. Their length matches the
        /// period count only if each result is written once per period.
        /// </summary>
        private ArrayList nizVrednostiPomeranja;
        private ArrayList nizVremenaVrednostiPomeranja;
        
        private ArrayList nizVrednostiBrzine;
        private ArrayList nizVremenaVrednostiBrzine;
        
        private ArrayList nizVrednostiUbrzanja;
        private ArrayList nizVremenaVrednostiUbrzanja;
        
        private ArrayList nizVrednostiApsolutnihUbrzanja;
        private ArrayList nizVremenaVrednostiApsoulutnihUbrzanja;
        
        private ArrayList nizVrednostiPseudoBrzina;
        private ArrayList nizVremenaVrednostiPseudoBrzina;

        private ArrayList nizVrednostiPseudoUbrzanja;
        private ArrayList nizVremenaVrednostiPseudoUbrzanja;
        
        public Akcelerogram()
        {
            //inicijalizacija na nulu i praznjenje
            //sve se inicijalizuje u sklopu konstruktora klase, metode pozvane odmah (okida ovaj deo koda) cim se napravi objekat odredjene klase
            
            //osnovne promenljive akcelerograma
            vremenskiIntervalZaZapis = 0.0;
            // An initial capacity of 1 is enough because every Add is followed by TrimToSize.
            nizVrednostiAkcelerograma = new ArrayList(1);
            brojRedovaZapisa = 0;

            //sve udarne u regiji za rezultate
            nizVrednostiPeriodaOscilovanja= new ArrayList(1);
            brojPeriodaOscilovanja = 0;
            
            nizVrednostiPomeranja = new ArrayList(1);
            nizVrednostiBrzine = new ArrayList(1);
            nizVrednostiUbrzanja = new ArrayList(1);
            
            nizVremenaVrednostiPomeranja = new ArrayList(1);
            nizVremenaVrednostiBrzine = new ArrayList(1);
            nizVremenaVrednostiUbrzanja = new ArrayList(1);
            
            nizVrednostiApsolutnihUbrzanja = new ArrayList(1);                       
            nizVremenaVrednostiApsoulutnihUbrzanja = new ArrayList(1);
            
            nizVrednostiPseudoBrzina = new ArrayList(1);
            nizVrednostiPseudoUbrzanja = new ArrayList(1);
            
            nizVremenaVrednostiPseudoBrzina = new ArrayList(1);
            nizVremenaVrednostiPseudoUbrzanja = new ArrayList(1);

        }

        /// <summary>
        /// Upisuje vremenski inetrval za zapis akcelerograma
        /// </summary>
        public void UpisiVremenskiInterval(double vremenskiInterval)
        {
            // The value is stored as given, with no check for zero or negative. Its default is 0.0
            // until this is called.
            vremenskiIntervalZaZapis = vremenskiInterval;
        }

        /// <summary>
        /// Dobavlja vremenski interval za zapis akcelerograma
        /// </summary>
        public double DajVremenskiInterval()
        {
            return vremenskiIntervalZaZapis;
        }

        /// <summary>
        /// Upisuje ubrzanje u akcelerogram
        /// </summary>
        public void UpisiUbrzanje(double tempUbrzanje)
        {
            // TrimToSize keeps capacity equal to count, so each following Add reallocates and
            // copies the list. Loading 1000 samples copies the array about 1000 times.
            nizVrednostiAkcelerograma.Add(tempUbrzanje);
            nizVrednostiAkcelerograma.TrimToSize();
            //ovo ispod se koristi za cuvanje broja ucitanih ubrzanja na osnovu kojih se proracun sprovodi
            brojRedovaZapisa = brojRedovaZapisa + 1;
        }

        /// <summary>
        /// Dobavlja ubrzanje za odgovarajucu vrednost y'' tj na zahtev
        /// </summary>
        public double DajUbrzanje(int redniBrojUbrzanjaUNizu)
        {
            // The index must be from 0 to DajBrojRedovaAkcelerograma() - 1. Otherwise ArrayList
            // throws ArgumentOutOfRangeException.
            return System.Convert.ToDouble(nizVrednostiAkcelerograma[redniBrojUbrzanjaUNizu]);
        }

        /// <summary>
        /// Dobavlja broj redova akcelerograma
        /// </summary>
        public int DajBrojRedovaAkcelerograma()
        {
            // This is the sample count, not the record duration. The duration is this count times
            // DajVremenskiInterval(); for example, 2000 samples at 0.01 s give 20 s.
            return brojRedovaZapisa;
        }

        /// <summary>
        /// Upisuje ime akcelerograma
        /// </summary>
        public void UpisiImeAkcelerograma(string tempIme)
        {
            imeAkcelererograma = tempIme;
        }

        /// <summary>
        /// Dobavlja ime akcelerograma
        /// </summary>
        public string DajImeAkcelerograma()
        {
            return imeAkcelererograma;
        }

      
        /// <summary>
        /// Upisuje period oscilovanja u akcelerogram
        /// </summary>
        public void UpisiPeriodOscilovanja(double tempPeriod)
        {
            // The period and the increment of brojPeriodaOscilovanja go together, so the counter
            // always matches the list length.
            nizVrednostiPeriodaOscilovanja.Add(tempPeriod);
            nizVrednostiPeriodaOscilovanja.TrimToSize();
            brojPeriodaOscilovanja = brojPeriodaOscilovanja + 1;

        }

        /// <summary>
        /// Dobavlja period oscilovanja na zahtev
        /// </summary>
        public double DajPeriodOscilovanja(int redniBrojPeriodaUNizu)
        {
            // The valid index range is 0 to DajBrojPeriodOscilovanja() - 1. The same index is used
            // in every DajAbsMax... and DajVremeAbsMax... getter.
            return System.Convert.ToDouble(nizVrednostiPeriodaOscilovanja[redniBrojPeriodaUNizu]);
        }

        /// <summary>
        /// Dobavlja broj perioda osciliovanja u trenutnoj analizi
        /// </summary>
        public int DajBrojPeriodOscilovanja()
        {
            return brojPeriodaOscilovanja;
        }

        /// <summary>
        /// Upisuje maksimalno apsolutno pomeranje u akcelerogram
        /// </summary>
        public void UpisiAbsMaxPomeranje(double tempAbsYmax)
        {
            // The value is appended at the next position, so callers must write it in the same
            // order as the periods.
            nizVrednostiPomeranja.Add(tempAbsYmax);
            nizVrednostiPomeranja.TrimToSize();
        }

        /// <summary>
        /// Dobavlja maksimalno apsolutno pomeranje u akcelerogram
        /// </summary>
        public double DajAbsMaxPomeranje(int redniBrojPomeranjaUNizu)
        {
            return System.Convert.ToDouble(nizVrednostiPomeranja[redniBrojPomeranjaUNizu]);
        }

        /// <summary>
        /// Upisuje vreme maksimalnog apsolutnog pomeranja
        /// </summary>
        public void UpisiVremeAbsMaxPomeranje(double tempVremeAbsYmax)
        {
            // This is the time partner of nizVrednostiPomeranja at the same index. Write both for
            // every period, or the pairs will shift out of step.
            nizVremenaVrednostiPomeranja.Add(tempVremeAbsYmax);
            nizVremenaVrednostiPomeranja.TrimToSize();
        }

        /// <summary>
        /// Dobavlja vreme maksimalnog apsolutnog pomeranja
        /// </summary>
        public double DajVremeAbsMaxPomeranje(int redniBrojVremePomeranjaUNizu)
        {
            return System.Convert.ToDouble(nizVremenaVrednostiPomeranja[redniBrojVremePomeranjaUNizu]);
        }

        /// <summary>
        /// Upisuje najvecu apsolutnu brzinu u akcelerogram
        /// </summary>
        public void UpisiAbsMaxBrzinu(double tempAbsUmax)
        {
            // This is the value half of a pair with nizVremenaVrednostiBrzine. Both must be
            // appended once per period.
            nizVrednostiBrzine.Add(tempAbsUmax);
            nizVrednostiBrzine.TrimToSize();
        }

        /// <summary>
        /// Dobavlja najvecu apsolutnu brzinu u akcelerogram
        /// </summary>
        public double DajAbsMaxBrzinu(int redniBrojBrzineUNizu)
        {
            return System.Convert.ToDouble(nizVrednostiBrzine[redniBrojBrzineUNizu]);
        }

        /// <summary>
        /// Upisuje vreme maksimalne apsolutne brzine
        /// </summary>
        public void UpisiVremeAbsMaxBrzinu(double tempVremeAbsUmax)
        {
            nizVremenaVrednostiBrzine.Add(tempVremeAbsUmax);
            nizVremenaVrednostiBrzine.TrimToSize();
        }

        /// <summary>
        /// Dobavlja vreme maksimalne apsolutne brzine
        /// </summary>
        public double DajVremeAbsMaxBrzinu(int redniBrojVremeBrzineUNizu)
        {
            return System.Convert.ToDouble(nizVremenaVrednostiBrzine[redniBrojVremeBrzineUNizu]);
        }

        /// <summary>
        /// Upisuje najvece relativno ubrzanje u akcelerogram
        /// </summary>
        public void UpisiAbsMaxUbrzanje(double tempAbsAmax)
        {
            // This list holds relative acceleration. Absolute acceleration is kept separately in
            // nizVrednostiApsolutnihUbrzanja.
            nizVrednostiUbrzanja.Add(tempAbsAmax);
            nizVrednostiUbrzanja.TrimToSize();
        }

        /// <summary>
        /// Dobavlja najvece relativno ubrzanje u akcelerogram
        /// </summary>
        public double DajAbsMaxUbrzanje(int redniBrojUbrzanjaUNizu)
        {
            return System.Convert.ToDouble(nizVrednostiUbrzanja[redniBrojUbrzanjaUNizu]);
        }

        /// <summary>
        /// Upisuje vreme maksimalnog relativnog ubrzanja
        /// </summary>
        public void UpisiVremeAbsMaxUbrzanje(double tempVremeAbsAmax)
        {
            nizVremenaVrednostiUbrzanja.Add(tempVremeAbsAmax);
            nizVremenaVrednostiUbrzanja.TrimToSize();
        }

        /// <summary>
        /// Dobavlja vreme maksimalnog relativnog ubrzanja
        /// </summary>
        public double DajVremeAbsMaxUbrzanje(int redniBrojVremeUbrzanjaUNizu)
        {
            return System.Convert.ToDouble(nizVremenaVrednostiUbrzanja[redniBrojVremeUbrzanjaUNizu]);
        }

        /// <summary>
        /// Upisuje najvece apsolutno ubrzanje u akcelerogram
        /// </summary>
        public void UpisiAbsMaxApsolutnoUbrzanje(double tempAbsAmax)
        {
            // The parameter has the same name as the one in UpisiAbsMaxUbrzanje, but this writes
            // the absolute acceleration list.
            nizVrednostiApsolutnihUbrzanja.Add(tempAbsAmax);
            nizVrednostiApsolutnihUbrzanja.TrimToSize();
        }

        /// <summary>
        /// Dobavlja najvece apsolutno ubrzanje u akcelerogram
        /// </summary>
        public double DajAbsMaxApsolutnoUbrzanje(int redniBrojApsolutnogUbrzanjaUNizu)
        {
            return System.Convert.ToDouble(nizVrednostiApsolutnihUbrzanja[redniBrojApsolutnogUbrzanjaUNizu]);
        }

        /// <summary>
        /// Upisuje vreme maksimalnog apsolutnog ubrzanja
        /// </summary>
        public void UpisiVremeAbsMaxApsolutnoUbrzanje(double tempVremeAbsAmax)
        {
            // This is the time partner of nizVrednostiApsolutnihUbrzanja.
            nizVremenaVrednostiApsoulutnihUbrzanja.Add(tempVremeAbsAmax);
            nizVremenaVrednostiApsoulutnihUbrzanja.TrimToSize();
        }

        /// <summary>
        /// Dobavlja vreme maksimalnog apsolutnog ubrzanja
        /// </summary>
        public double DajVremeAbsMaxApsolutnoUbrzanje(int redniBrojVremeApsolutnogUbrzanjaUNizu)
        {
            return System.Convert.ToDouble(nizVremenaVrednostiApsoulutnihUbrzanja[redniBrojVremeApsolutnogUbrzanjaUNizu]);
        }

        /// <summary>
        /// Upisuje najvecu pseudo brzinu u akcelerogram
        /// </summary>
        public void UpisiAbsMaxPseudoBrzinu(double tempAbsUmax)
        {
            // The parameter is named like the one for velocity, but the value goes to the
            // pseudo-velocity list.
            nizVrednostiPseudoBrzina.Add(tempAbsUmax);
            nizVrednostiPseudoBrzina.TrimToSize();
        }

        /// <summary>
        /// Dobavlja najvecu pseudo brzinu u akcelerogram
        /// </summary>
        public double DajAbsMaxPseudoBrzinu(int redniBrojPseudoBrzineUNizu)
        {
            return System.Convert.ToDouble(nizVrednostiPseudoBrzina[redniBrojPseudoBrzineUNizu]);
        }

        /// <summary>
        /// Upisuje vreme maksimalne pseudo brzine
        /// </summary>
        public void UpisiVremeAbsMaxPseudoBrzinu(double tempVremeAbsUmax)
        {
            nizVremenaVrednostiPseudoBrzina.Add(tempVremeAbsUmax);
            nizVremenaVrednostiPseudoBrzina.TrimToSize();
        }

        /// <summary>
        /// Dobavlja vreme maksimalne pseudo brzine
        /// </summary>
        public double DajVremeAbsMaxPseudoBrzinu(int redniBrojVremePseudoBrzineUNizu)
        {
            return System.Convert.ToDouble(nizVremenaVrednostiPseudoBrzina[redniBrojVremePseudoBrzineUNizu]);
        }

        /// <summary>
        /// Upisuje najvece pseudo ubrzanje u akcelerogram
        /// </summary>
        public void UpisiAbsMaxPseudoUbrzanje(double tempAbsAmax)
        {
            // This is paired by index with nizVremenaVrednostiPseudoUbrzanja.
            nizVrednostiPseudoUbrzanja.Add(tempAbsAmax);
            nizVrednostiPseudoUbrzanja.TrimToSize();
        }

        /// <summary>
        /// Dobavlja najvece pseudo ubrzanje u akcelerogram
        /// </summary>
        public double DajAbsMaxPseudoUbrzanje(int redniBrojPseudoUbrzanjaUNizu)
        {
            return System.Convert.ToDouble(nizVrednostiPseudoUbrzanja[redniBrojPseudoUbrzanjaUNizu]);
        }

        /// <summary>
        /// Upisuje vreme maksimalnog pseudo ubrzanja
        /// </summary>
        public void UpisiVremeAbsMaxPseudoUbrzanje(double tempVremeAbsAmax)
        {
            nizVremenaVrednostiPseudoUbrzanja.Add(tempVremeAbsAmax);
            nizVremenaVrednostiPseudoUbrzanja.TrimToSize();
        }

        /// <summary>
        /// Dobavlja vreme maksimalnog pseudo ubrzanja
        /// </summary>
        public double DajVremeAbsMaxPseudoUbrzanje(int redniBrojVremePseudoUbrzanjaUNizu)
        {
            return System.Convert.ToDouble(nizVremenaVrednostiPseudoUbrzanja[redniBrojVremePseudoUbrzanjaUNizu]);
        }

        /// <summary>
        ///Briše rezultate proračuna 
        /// </summary>
        public void BrisanjeRezultataProracuna()
        {
            // This clears only the per-period results and their counter. The samples, time step
            // and name stay, so the same record can be analysed again with new periods.
            nizVrednostiPeriodaOscilovanja.Clear();
            brojPeriodaOscilovanja = 0;
            
            // Every result list must be cleared here. A list left uncleared would keep old entries
            // and shift indices against the new periods.
            nizVrednostiPomeranja.Clear();
            nizVrednostiBrzine.Clear();
            nizVrednostiUbrzanja.Clear();
            
            nizVremenaVrednostiPomeranja.Clear();
            nizVremenaVrednostiBrzine.Clear();
            nizVremenaVrednostiUbrzanja.Clear();
            
            nizVrednostiApsolutnihUbrzanja.Clear();
            nizVremenaVrednostiApsoulutnihUbrzanja.Clear();
            
            nizVrednostiPseudoBrzina.Clear();
            nizVrednostiPseudoUbrzanja.Clear();
            
            nizVremenaVrednostiPseudoBrzina.Clear();
            nizVremenaVrednostiPseudoUbrzanja.Clear();
            
        }

        /// <summary>
        /// Upisuje zapis kao jedan blok datoteke: ime, vremenski interval, broj redova, pa svako
        /// ubrzanje u svom redu. Datoteka sa grupom zapisa je niz takvih blokova.
        /// </summary>
        public void UpisiZapis(System.IO.TextWriter pisac)
        {
            pisac.WriteLine(imeAkcelererograma);
            pisac.WriteLine(System.Convert.ToString(vremenskiIntervalZaZapis));
            pisac.WriteLine(System.Convert.ToString(brojRedovaZapisa));
            for (int i = 0; i < brojRedovaZapisa; i++)
            {
                pisac.WriteLine(System.Convert.ToString(DajUbrzanje(i)));
            }
        }

        /// <summary>
        /// Cita sledeci blok datoteke u novi akcelerogram, svako ubrzanje puta mnozilac. Vraca null
        /// na kraju datoteke; blok koji nije u tom obliku baca FormatException.
        /// </summary>
        public static Akcelerogram UcitajZapis(System.IO.TextReader citac, double mnozilac)
        {
            string ime = citac.ReadLine();
            while (ime != null && ime.Trim().Length == 0)
            {
                ime = citac.ReadLine();
            }
            if (ime == null)
            {
                return null;
            }
            Akcelerogram zapis = new Akcelerogram();
            zapis.UpisiImeAkcelerograma(ime);
            zapis.UpisiVremenskiInterval(System.Convert.ToDouble(ProcitajRed(citac)));
            int brojRedova = System.Convert.ToInt32(ProcitajRed(citac));
            for (int i = 0; i < brojRedova; i++)
            {
                zapis.UpisiUbrzanje(System.Convert.ToDouble(ProcitajRed(citac)) * mnozilac);
            }
            return zapis;
        }

        private static string ProcitajRed(System.IO.TextReader citac)
        {
            string red = citac.ReadLine();
            if (red == null)
            {
                throw new System.FormatException("Datoteka se zavrsava pre kraja zapisa.");
            }
            return red;
        }

    }

}
