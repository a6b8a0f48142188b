namespace SpektarOdgovora
{

    public partial class FormaAkcelerogram
    {
        
        //instanciranje svih potrebnih objekata za trenutnu formu dijaloga na nivou klase, svaki od njih pripada klasi kod koje je definisana odredjena logika koja se na njih odnosi

        //ovaj je neophodan - tempParametriNumerickeIntegracije
        public ParametriNumerickeIntegracije tempParametriNumerickeIntegracije = null;
        /// <summary>
        /// Set only by the two-argument constructor, together with
        /// tempParametriNumerickeIntegracije. After the parameterless constructor both stay null.
        /// </summary>
        public TextualniRezultatiProracuna tempTextualniRezultatiProracuna = null;
    }

}
