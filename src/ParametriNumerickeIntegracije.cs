/*
 * Holds a list of loaded ground-acceleration records and computes a response spectrum of a
 * single-degree-of-freedom oscillator for each record: peak displacement, velocity, relative and
 * absolute acceleration, pseudo-velocity and pseudo-acceleration over a range of periods.
 * buttonProracun_Click locks the form and starts a background STA thread. On that thread Proracun
 * collects its inputs through dialogs run via Invoke, then steps the period from To to Tk and
 * calls one of four integrators for every record at each period. The integrators write the peaks
 * back into each Akcelerogram and append stiffness, mass and damping to three static lists. A
 * timer on the form's thread unlocks the form once the run ends or PrekiniProracun stops it.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
namespace SpektarOdgovora {

public partial class ParametriNumerickeIntegracije : System.Windows.Forms.Form {
 /// <summary>
 /// Static, so every instance shares it. It is set true when a run starts and false at the end of
 /// Proracun or in PrekiniProracun, and the unlock timer polls it together with the worker thread's
 /// IsAlive.
 /// </summary>
 public static bool proracunTraje = false;
 public TextualniRezultatiProracuna rezultati;
 /// <summary>
 /// Selects the integrator in Proracun's switch: 0 is the step-by-step central-difference
 /// recurrence, 1 Newmark constant average acceleration, 2 Newmark linear acceleration and 3 the
 /// Duhamel recurrence. Any other value matches no case, so the run ends with nothing written. The
 /// field is static, and the TipNumerickeIntegracije dialog is built without a reference to this
 /// form.
 /// </summary>
 public static int tipNumerickeIntegracije = 0;
 /// <summary>
 /// The loaded records as Akcelerogram objects. Item k of comboBoxImeAkcelerograma names item k
 /// here, and BrisiSelektovaniAkcelerogram and ResetujSve keep the two in step. The list is static,
 /// so it outlives any one instance of the form.
 /// </summary>
 public static System.Collections.ArrayList nizZapisa=new System.Collections.ArrayList();
 /// <summary>
 /// The period being computed. Proracun starts it at pocetniPeriodOscilovanja and adds
 /// korakPeriodaOscilovanja after each integrator call.
 /// </summary>
 public double trenutniPeriodOscilovanja;
 /// <summary>
 /// Progress windows for periods, records and samples within one record (kinds 1, 2 and 3 passed to
 /// PracenjeTokaProracuna). Each stays null unless its pratilacPromene flag is 1, and each is
 /// created, replaced and closed only inside Invoke on the form's thread.
 /// </summary>
 public PracenjeTokaProracuna tempPratilacProracunaPeriodaOscilovanja;
 public PracenjeTokaProracuna tempPratilacProracunaZapisa;
 public PracenjeTokaProracuna tempPratilacProracunaJednogZapisa;
 /// <summary>
 /// Each of the four integrators appends one entry per call, so after a run entry n belongs to the
 /// n-th period computed. In this class only ResetujSve clears these lists, and nothing here clears
 /// them when a run starts.
 /// </summary>
 public static System.Collections.ArrayList spisakKrutosti=new System.Collections.ArrayList(1);
 public static System.Collections.ArrayList spisakMasa=new System.Collections.ArrayList(1);
 public static System.Collections.ArrayList spisakPrigusenja=new System.Collections.ArrayList(1);
 private System.Windows.Forms.Button buttonPrikaziSpisakDinamickihKarakteristika;
 private System.Windows.Forms.Label label10;
 private System.Windows.Forms.TextBox textBoxPocetniPeriodOscilovanja;
 private System.Windows.Forms.Label label9;
 private System.Windows.Forms.Button buttonBrisiSelektovaniAkcelerogram;
 private System.Windows.Forms.Button buttonKljucZaFormu;
 /// <summary>
 /// Nothing in this class assigns the step, the end period, mass, stiffness, the damping ratio,
 /// tipPromenePerioda or the progress settings. Proracun shows its dialogs, passing them this form,
 /// before any of these values is read.
 /// </summary>
 public double korakPeriodaOscilovanja;
 public double pocetniPeriodOscilovanja;
 public double krajnjiPeriodOscilovanja;
 /// <summary>
 /// masa and krutost are overwritten by the integrators when tipPromenePerioda is 1 or 2, so after
 /// a run they hold the values for the last period computed.
 /// </summary>
 public double masa;
 public double krutost;
 public double kolicnikPrigusenja;
 /// <summary>
 /// A value of 1 derives the mass from the stiffness for each period, and 2 derives the stiffness
 /// from the mass. With any other value both stay as entered, and the damping coefficient used by
 /// the integrators stays 0.
 /// </summary>
 public int tipPromenePerioda;
 /// <summary>
 /// The number of passes a progress window serves before it is closed and a new one opened; it is
 /// compared by absolute value with the matching brojProlazaka counter.
 /// brzinaUpisaUProzorZaZapiseJednogAkcelerograma is instead the number of samples between updates
 /// of the per-sample window.
 /// </summary>
 public double brzinaMenjanjaProzoraZaPeriode;
 public double brzinaMenjanjaProzoraZaAkcelerograme;
 public double brzinaMenjanjaProzoraZaZapiseJednogAkcelerograma;
 public double brzinaUpisaUProzorZaZapiseJednogAkcelerograma;
 /// <summary>
 /// Pass counters for the three progress windows. Proracun zeroes them once per run, so their
 /// counts carry over between periods and between records.
 /// </summary>
 public double brojProlazakaKrozPeriode;
 public double brojProlazakaKrozAkcelerograme;
 public double brojProlazakaKrozJedanAkcelerogram;
 /// <summary>
 /// A value of 1 turns on the matching progress window; any other value leaves it null and skips
 /// all of its updates.
 /// </summary>
 public int pratilacPromeneProlaskaKrozPerioda;
 public int pratilacPromeneProlaskaKrozAkcelerograme;
 public int pratilacPromeneProlaskaKrozZapiseJednogAkcelerograma;
 private System.Windows.Forms.Button buttonPonistiSve;
 private System.Windows.Forms.ComboBox comboBoxImeAkcelerograma;
 private System.Windows.Forms.Button buttonPrikaziSelektovaniZapis;
 private System.Windows.Forms.Label label16;
 private System.Windows.Forms.Button buttonProracun;
 private System.Windows.Forms.Button buttonUcitajAkcelerogram;

 private System.ComponentModel.Container components = null;
 /// <summary>
 /// Set by PrekiniProracun and cleared when a run starts. While it is true the integrators skip
 /// writing peaks into the records.
 /// </summary>
 private bool prekiniRad;
 private ParametriNumerickeIntegracije tempPara;

 /// <summary>
 /// rezultati is refreshed after deletes, resets and finished runs, and it is passed to every
 /// dialog and progress window. ZakljucajFormu(2) starts the form unlocked with the stop button
 /// disabled.
 /// </summary>
 public ParametriNumerickeIntegracije(TextualniRezultatiProracuna tempRezultati) {
	InitializeComponent();
	rezultati=tempRezultati;
	prekiniRad=false;
	ZakljucajFormu(2);
 }
 /// <summary>
 /// Leaves rezultati null, so the actions that call rezultati.PopuniPoljaNaFormi need the other
 /// constructor.
 /// </summary>
 public ParametriNumerickeIntegracije() {
	InitializeComponent();

	prekiniRad=false;
	ZakljucajFormu(2);
 }
 public void IscrtajFormu() {this.Refresh();}
 /// <summary>
 /// Write-only. It appends a name and selects index 0, not the new item, so the selection returns
 /// to the first record after every add. Names have to be added in the same order as their records
 /// go into nizZapisa, or the indices no longer match.
 /// </summary>
 public string dodajImeAkcelerogramaUComboBox{
	set { comboBoxImeAkcelerograma.Items.Add(value);
	      comboBoxImeAkcelerograma.SelectedIndex=0;
	}
 }
 /// <summary>
 /// Returns -1 when the box is empty or has no selection.
 /// </summary>
 public int dajSelektovaniIndex {get {return comboBoxImeAkcelerograma.SelectedIndex;}}
 public void BrisiSvaImenaAkcelerogramaIzComboBoxa () {
	comboBoxImeAkcelerograma.Items.Clear();
	comboBoxImeAkcelerograma.Refresh();
 }
/// <summary>
/// A new thread is made for every run. PrekiniProracun aborts it, and the unlock timer waits until
/// it is no longer alive.
/// </summary>
private System.Threading.ThreadStart threadDelegate;
private System.Threading.Thread radnaNit;
/// <summary>Clean up any resources being used.</summary>
 protected override void Dispose( bool disposing )
 {
  if (disposing) {
   if (components != null)
    components.Dispose();
  }
  base.Dispose(disposing);
 }

 void PrikaziDijalogZaUcitavanjeAkcelerograma() {new FormaAkcelerogram(this,rezultati).ShowDialog();
 }

 /// <summary>
 /// With no selection the dialog opens without a record; otherwise it is given the record at the
 /// selected index before it is shown.
 /// </summary>
 void PrikaziDijalogZaSelektovaniAkcelerograma() {
	FormaAkcelerogram dijalog=new FormaAkcelerogram(this,rezultati);
	if (dajSelektovaniIndex>=0) dijalog.PrikaziZapis(nizZapisa[dajSelektovaniIndex] as Akcelerogram);
	dijalog.ShowDialog();
 }

 /// <summary>
 /// The record and its name are removed at the same index, so the list and nizZapisa stay aligned.
 /// </summary>
 internal void BrisiSelektovaniAkcelerogram() {
	// Needs a valid selected index. buttonBrisiSelektovaniAkcelerogram_Click checks only that the
	// box is not empty, and this class selects index 0 after each add and after each delete that
	// leaves items.
	int indeks=dajSelektovaniIndex;
	nizZapisa.RemoveAt(indeks);
	comboBoxImeAkcelerograma.Items.RemoveAt(indeks);
	if (comboBoxImeAkcelerograma.Items.Count>0) comboBoxImeAkcelerograma.SelectedIndex=0;
	rezultati.PopuniPoljaNaFormi();
 }

 void PrikaziSpisakDinamickihKarakteristika() {new FormaSpisakDinamickihKarakteristika(this).ShowDialog();}

 /// <summary>
 /// Stops a run: the integrators write no more results, the worker thread is aborted and the
 /// timer of buttonProracun_Click unlocks the form.
 /// </summary>
 public void PrekiniProracun() {
	// prekiniRad is set before the abort, so an integrator that reaches its write step before the
	// abort takes effect writes nothing.
	prekiniRad=true;
	// Abort raises ThreadAbortException in the worker, and the finally block of
	// ProracunURadnojNiti still runs and closes the progress windows.
	if (radnaNit!=null && radnaNit.IsAlive) radnaNit.Abort();
	// Cleared here as well, because an aborted Proracun never reaches its own assignment at the
	// end.
	proracunTraje=false;
 }

 /// <summary>
 /// Runs Proracun on the worker thread; its progress windows are closed on the form's thread,
 /// whether the run ends or is aborted.
 /// </summary>
 void ProracunURadnojNiti() {
	try { Proracun(); }
	finally {
		// After an exit during the run the form, and with it every window, may already be gone.
		try { Invoke((System.Windows.Forms.MethodInvoker)delegate {
		// A null entry is a window whose flag was off for this run.
		foreach (PracenjeTokaProracuna pratilac in new PracenjeTokaProracuna[] {tempPratilacProracunaPeriodaOscilovanja,tempPratilacProracunaZapisa,tempPratilacProracunaJednogZapisa})
			if (pratilac!=null) pratilac.Close();
		tempPratilacProracunaPeriodaOscilovanja=null;
		tempPratilacProracunaZapisa=null;
		tempPratilacProracunaJednogZapisa=null;
		}); } catch (InvalidOperationException) {}
	}
 }

 /// <summary>
 /// Reachable only after the user confirms in buttonPonistiSve_Click. ZakljucajFormu(1) disables
 /// that button during a run, so no integrator is reading the static lists while they are cleared.
 /// </summary>
 void ResetujSve() { nizZapisa.Clear();
		     BrisiSvaImenaAkcelerogramaIzComboBoxa();
                     rezultati.PopuniPoljaNaFormi();
 		     spisakKrutosti.Clear();
		     spisakMasa.Clear();
		     spisakPrigusenja.Clear();}

/// <summary>
/// Runs on the worker thread. A single Invoke first gathers all inputs through modal dialogs, then
/// the period loop calls the chosen integrator once per period. Every window access goes through
/// Invoke, which blocks the worker until the form's thread has run the delegate.
/// </summary>
void Proracun () {
	// The dialogs, like every window of the run, are made and shown on the form's own thread.
	Invoke((System.Windows.Forms.MethodInvoker)delegate {
	pocetniPeriodOscilovanja=System.Convert.ToDouble(textBoxPocetniPeriodOscilovanja.Text);
	// The dialogs open in this fixed order, each with a title, a default text and a 10-character
	// limit, and using disposes each one as soon as it closes.
	using (Form dijalog=new UnosPodatakaUNit(this) {NamestiTitl="dT[s] - korak proracuna perioda oscilovanja",
				    PodesiVrednostTexta="0.1",
				    PodesiMaximalnuDuzinuUpisaBroja=10}) dijalog.ShowDialog();
	using (Form dijalog=new UnosPodatakaUNit(this) {NamestiTitl="Tk[s] - krajnji period oscilovanja",
				    PodesiVrednostTexta="4.0",
				    PodesiMaximalnuDuzinuUpisaBroja=10}) dijalog.ShowDialog();
	// With stiffness in kN/m and mass in tonnes, k/m comes out in 1/s². The defaults 500 and 50
	// give ω = √10 ≈ 3.162 rad/s, a period of about 1.987 s.
	using (Form dijalog=new UnosPodatakaUNit(this) {NamestiTitl="K[kN/m] - krutost",
				    PodesiVrednostTexta="500.0",
				    PodesiMaximalnuDuzinuUpisaBroja=10}) dijalog.ShowDialog();
	using (Form dijalog=new UnosPodatakaUNit(this) {NamestiTitl="M[t] - masa u tonama",
				    PodesiVrednostTexta="50.0",
				    PodesiMaximalnuDuzinuUpisaBroja=10}) dijalog.ShowDialog();
	using (Form dijalog=new UnosPodatakaUNit(this) {NamestiTitl="ceta - kolicnik prigusenja",
				    PodesiVrednostTexta="0.05",
				    PodesiMaximalnuDuzinuUpisaBroja=10}) dijalog.ShowDialog();
	using (Form dijalog=new UnosPodatakaUNitIzborTipaPromene(this)) dijalog.ShowDialog();
	using (Form dijalog=new TipNumerickeIntegracije()) dijalog.ShowDialog();
	// Both are zeroed before the progress-speed dialog. If that dialog leaves them at 0, the test
	// 0 ≥ 0 holds on every pass and the window is replaced each time. The per-sample setting is
	// not reset here.
	brzinaMenjanjaProzoraZaPeriode=0.0;
	brzinaMenjanjaProzoraZaAkcelerograme=0.0;
	using (Form dijalog=new UnosPodatakaUNitBrzinaPracenjaTokaProracuna(this)) dijalog.ShowDialog();
	});

	// Example: To = 0.1, dT = 0.1 and Tk = 4.0 give 40 periods, 0.1, 0.2, up to 4.0, so each
	// record is integrated 40 times.
	trenutniPeriodOscilovanja=pocetniPeriodOscilovanja;
	brojProlazakaKrozPeriode=0.0;
	brojProlazakaKrozAkcelerograme=0.0;
	brojProlazakaKrozJedanAkcelerogram=0.0;
	Invoke((System.Windows.Forms.MethodInvoker)delegate {
	// Windows are created only for flags equal to 1. The integrators test the same flags before
	// touching a window, so an unset window is not used while its flag stays the same.
	if (pratilacPromeneProlaskaKrozPerioda==1) {tempPratilacProracunaPeriodaOscilovanja=new PracenjeTokaProracuna(rezultati,1); tempPratilacProracunaPeriodaOscilovanja.Show();}
	if (pratilacPromeneProlaskaKrozAkcelerograme==1) {tempPratilacProracunaZapisa=new PracenjeTokaProracuna(rezultati,2); tempPratilacProracunaZapisa.Show();}
	if (pratilacPromeneProlaskaKrozZapiseJednogAkcelerograma==1) {tempPratilacProracunaJednogZapisa=new PracenjeTokaProracuna(rezultati,3); tempPratilacProracunaJednogZapisa.Show();} 
	});
	// The four cases differ only in the integrator called.
	switch (tipNumerickeIntegracije) {
		// This guard makes the do-while run zero times when the start period exceeds the end.
		// Periods are built by repeated addition; the loop end allows a millionth of dT past Tk, so
		// the rounding error of the sum does not drop Tk when Tk lies on the dT grid from To.
		case 0 : if (trenutniPeriodOscilovanja<=krajnjiPeriodOscilovanja){
					do {
					    // Every pass shows the current period. Once the counter reaches
					    // |brzinaMenjanjaProzoraZaPeriode|, the window is closed and reopened and
					    // the counter restarts. Example with 5: passes 1 to 5 update the first
					    // window, pass 6 opens a new one, and passes 11, 16 and so on do the same.
					    if (pratilacPromeneProlaskaKrozPerioda==1) {if (brojProlazakaKrozPeriode>=Math.Abs(brzinaMenjanjaProzoraZaPeriode)) {
											   brojProlazakaKrozPeriode=0.0;
											   Invoke((System.Windows.Forms.MethodInvoker)delegate {
											   tempPratilacProracunaPeriodaOscilovanja.Close();
											   tempPratilacProracunaPeriodaOscilovanja=new PracenjeTokaProracuna(rezultati,1);
											   tempPratilacProracunaPeriodaOscilovanja.Show();
											   });

											  }
							      Invoke((System.Windows.Forms.MethodInvoker)delegate {
							      // Each window is put back at a fixed spot on every update:
							      // periods at y 100, records at 200 and samples at 300. At a
							      // height of 65 the three do not overlap.
							      tempPratilacProracunaPeriodaOscilovanja.SetBounds(10,100,200,65);
							      tempPratilacProracunaPeriodaOscilovanja.UpisiTrenutnuVrednost=System.Convert.ToString(trenutniPeriodOscilovanja);
							      });
							      brojProlazakaKrozPeriode=brojProlazakaKrozPeriode+1.0;
								}
					    IntegracijaKorakPoKorak(trenutniPeriodOscilovanja);
					    trenutniPeriodOscilovanja=korakPeriodaOscilovanja+trenutniPeriodOscilovanja;
					} while (trenutniPeriodOscilovanja<=krajnjiPeriodOscilovanja+korakPeriodaOscilovanja*1e-6);
				}
				break;
		case 1 : if (trenutniPeriodOscilovanja<=krajnjiPeriodOscilovanja){
					do {
					    if (pratilacPromeneProlaskaKrozPerioda==1) {if (brojProlazakaKrozPeriode>=Math.Abs(brzinaMenjanjaProzoraZaPeriode)) {
											   brojProlazakaKrozPeriode=0.0;
											   Invoke((System.Windows.Forms.MethodInvoker)delegate {
											   tempPratilacProracunaPeriodaOscilovanja.Close();
											   tempPratilacProracunaPeriodaOscilovanja=new PracenjeTokaProracuna(rezultati,1);
											   tempPratilacProracunaPeriodaOscilovanja.Show();
											   });

											  }
							      Invoke((System.Windows.Forms.MethodInvoker)delegate {
							      tempPratilacProracunaPeriodaOscilovanja.SetBounds(10,100,200,65);
							      tempPratilacProracunaPeriodaOscilovanja.UpisiTrenutnuVrednost=System.Convert.ToString(trenutniPeriodOscilovanja);
							      });
							      brojProlazakaKrozPeriode=brojProlazakaKrozPeriode+1.0;
							}
					    // Same period loop as case 0, with NewmarkAKonst as the integrator.
					    NewmarkAKonst(trenutniPeriodOscilovanja);
					    trenutniPeriodOscilovanja=korakPeriodaOscilovanja+trenutniPeriodOscilovanja;
					} while (trenutniPeriodOscilovanja<=krajnjiPeriodOscilovanja+korakPeriodaOscilovanja*1e-6);
				}
				break;
		case 2 : if (trenutniPeriodOscilovanja<=krajnjiPeriodOscilovanja){
					do {
					    if (pratilacPromeneProlaskaKrozPerioda==1) {if (brojProlazakaKrozPeriode>=Math.Abs(brzinaMenjanjaProzoraZaPeriode)) {
											   brojProlazakaKrozPeriode=0.0;
											   Invoke((System.Windows.Forms.MethodInvoker)delegate {
											   tempPratilacProracunaPeriodaOscilovanja.Close();
											   tempPratilacProracunaPeriodaOscilovanja=new PracenjeTokaProracuna(rezultati,1);
											   tempPratilacProracunaPeriodaOscilovanja.Show();
											   });

											  }
							      Invoke((System.Windows.Forms.MethodInvoker)delegate {
							      tempPratilacProracunaPeriodaOscilovanja.SetBounds(10,100,200,65);
							      tempPratilacProracunaPeriodaOscilovanja.UpisiTrenutnuVrednost=System.Convert.ToString(trenutniPeriodOscilovanja);
							      });
							      brojProlazakaKrozPeriode=brojProlazakaKrozPeriode+1.0;
							}
   					    // Same period loop, with NewmarkALin as the integrator.
   					    NewmarkALin(trenutniPeriodOscilovanja);
					    trenutniPeriodOscilovanja=korakPeriodaOscilovanja+trenutniPeriodOscilovanja;

					} while (trenutniPeriodOscilovanja<=krajnjiPeriodOscilovanja+korakPeriodaOscilovanja*1e-6); }
				break;
		case 3 : if (trenutniPeriodOscilovanja<=krajnjiPeriodOscilovanja){
					do {
					    if (pratilacPromeneProlaskaKrozPerioda==1) {if (brojProlazakaKrozPeriode>=Math.Abs(brzinaMenjanjaProzoraZaPeriode)) {
											   brojProlazakaKrozPeriode=0.0;
											   Invoke((System.Windows.Forms.MethodInvoker)delegate {
											   tempPratilacProracunaPeriodaOscilovanja.Close();
											   tempPratilacProracunaPeriodaOscilovanja=new PracenjeTokaProracuna(rezultati,1);
											   tempPratilacProracunaPeriodaOscilovanja.Show();
											   });

											  }
							      Invoke((System.Windows.Forms.MethodInvoker)delegate {
							      tempPratilacProracunaPeriodaOscilovanja.SetBounds(10,100,200,65);
							      tempPratilacProracunaPeriodaOscilovanja.UpisiTrenutnuVrednost=System.Convert.ToString(trenutniPeriodOscilovanja);
							      });
							      brojProlazakaKrozPeriode=brojProlazakaKrozPeriode+1.0;
							}
					    // Same period loop, with Duhamel as the integrator.
					    Duhamel(trenutniPeriodOscilovanja);
   					    trenutniPeriodOscilovanja=korakPeriodaOscilovanja+trenutniPeriodOscilovanja;

					} while (trenutniPeriodOscilovanja<=krajnjiPeriodOscilovanja+korakPeriodaOscilovanja*1e-6);} 
				break;
		}
	// Reached only when the loop finishes; after an abort PrekiniProracun clears the flag instead.
	// ProracunURadnojNiti closes the progress windows afterwards.
	proracunTraje=false;
}
/// <summary>
/// Central-difference recurrence for m·ü + c·u̇ + k·u = −m·a(t) on each record, starting from rest.
/// The displacement at sample j comes from samples j−1 and j−2 and the load at j−1, and velocity
/// and accelerations follow from it. Peaks and their times j·Δt are written back to the record.
/// </summary>
void IntegracijaKorakPoKorak (double periodOscilovanja) {
//Definisanje promenljivih
double maxpom=0.0;
double vrmaxpom=0.0;
double maxbrz=0.0;
double vrmaxbrz=0.0;
double maxubr=0.0;
double vrmaxubr=0.0;
double maxapubr=0.0;
double vrmaxapubr=0.0;
double maxpsbrz=0.0;
double vrmaxpsbrz=0.0;
double maxpsubr=0.0;
double vrmaxpsubr=0.0;
// The damping coefficient c. In all four integrators it stays 0 unless tipPromenePerioda is 1 or
// 2.
double prigusenje=0.0;
System.Collections.ArrayList sbrz=new System.Collections.ArrayList(1);
System.Collections.ArrayList spom=new System.Collections.ArrayList(1);
System.Collections.ArrayList subr=new System.Collections.ArrayList(1);
System.Collections.ArrayList subr1=new System.Collections.ArrayList(1);

//Ako je tip promene==1 onda se menja masa
if (tipPromenePerioda==1) {
	// The period is treated as the damped one: 1/ωn = √(1−ζ²)·T/(2π), and m = k/ωn². Example: k =
	// 500, T = 1.0 and ζ = 0.05 give 1/ωn = 0.15896 and m = 0.025267·500 ≈ 12.63.
	double tempMasa=Math.Pow(Math.Sqrt(1.0-Math.Pow(kolicnikPrigusenja,2.0))*periodOscilovanja/(2.0*Math.PI),2.0)*krutost;
	masa=tempMasa;
	// c = 2ζ·m·√(k/m) = 2ζ·√(k·m). With the numbers above, 0.1·√(500·12.63) ≈ 7.95.
	prigusenje=Math.Sqrt(krutost/tempMasa)*(masa*2.0*kolicnikPrigusenja);
}
//Ako je tip promene==2 onda se menja krutost
if (tipPromenePerioda==2) {
	// The same relation solved for k: k = m·ωn². Example: m = 50, T = 1.0 and ζ = 0.05 give k =
	// 50/0.025267 ≈ 1979, and c = 0.1·√(1979·50) ≈ 31.5.
	double tempKrutost= masa /(Math.Pow(Math.Sqrt(1.0-Math.Pow(kolicnikPrigusenja,2.0))*periodOscilovanja/(2.0*Math.PI),2.0));
	krutost=tempKrutost;
	prigusenje=Math.Sqrt(tempKrutost/masa)*(masa*2.0*kolicnikPrigusenja);
}

// Appended once per period, before any record is integrated and even when nizZapisa is empty.
spisakKrutosti.Add(krutost);
spisakMasa.Add(masa);
spisakPrigusenja.Add(prigusenje);
spisakKrutosti.TrimToSize();
spisakMasa.TrimToSize();
spisakPrigusenja.TrimToSize();

//Ostali neophodni izrazi
double UgaoUcestalost			= (2.0*Math.PI)/periodOscilovanja;
//Definisanje akcelerograma, potrebno radi inicijalnog kreiranja instance strukture Akcelerogram
Akcelerogram Zapis=new Akcelerogram();
//Petlja po kojoj se ucitava akcelerogram

// KRECE GLAVNI DEO PETLJE
int i=0;
// With no records, nothing is integrated and no record or sample window is touched for this
// period.
if (0<nizZapisa.Count) {
	// The initial damping force. It is zero because velocity starts at 0, and the krutost·0.0
	// terms below are the initial spring force on the same footing.
	double pocetnaSilaPrigusenja=prigusenje*0.0;
	do {
            // Shows the 1-based record number i+1. The window is replaced every
            // |brzinaMenjanjaProzoraZaAkcelerograme| passes, as for periods, and its counter runs
            // across all periods.
            if (pratilacPromeneProlaskaKrozAkcelerograme==1) {if (brojProlazakaKrozAkcelerograme>=Math.Abs(brzinaMenjanjaProzoraZaAkcelerograme)) {
											   brojProlazakaKrozAkcelerograme=0.0;
											   Invoke((System.Windows.Forms.MethodInvoker)delegate {
											   tempPratilacProracunaZapisa.Close();
											   tempPratilacProracunaZapisa=new PracenjeTokaProracuna(rezultati,2);
											   tempPratilacProracunaZapisa.Show();
											   });

											  }
			      Invoke((System.Windows.Forms.MethodInvoker)delegate {
			      tempPratilacProracunaZapisa.SetBounds(10,200,200,65);
			      tempPratilacProracunaZapisa.UpisiTrenutnuVrednost=System.Convert.ToString(i+1);
			      });
			      brojProlazakaKrozAkcelerograme=brojProlazakaKrozAkcelerograme+1.0;
				}
	// Peaks, times and the four series restart for each record, so one record's history does not
	// carry into the next.
	maxpom=0.0; vrmaxpom=0.0;
	maxbrz=0.0; vrmaxbrz=0.0;
	maxubr=0.0; vrmaxubr=0.0;
	sbrz=new System.Collections.ArrayList(1);
	spom=new System.Collections.ArrayList(1);
	subr=new System.Collections.ArrayList(1);
	subr1=new System.Collections.ArrayList(1);
	maxapubr=0.0; vrmaxapubr=0.0;
	maxpsbrz=0.0; vrmaxpsbrz=0.0;
	maxpsubr=0.0; vrmaxpsubr=0.0;
	Zapis = nizZapisa[i] as Akcelerogram;
//Definisanje promenljivih potrebnih za radnu petlju:
	double vremenskiInterval	= Zapis.DajVremenskiInterval();
	// kolicnik1 = m/Δt² + c/(2Δt) divides the recurrence, kolicnik5 = 2m/Δt² − k weights u(j−1),
	// and kolicnik4 = c/(2Δt) − m/Δt² weights u(j−2). Example with m = 50, c = 5, k = 500 and Δt =
	// 0.01: 500250, 999500 and −499750.
	double kolicnik3		= prigusenje/(vremenskiInterval*2.0);
	double kolicnik1		= masa/Math.Pow(vremenskiInterval,2.0)+kolicnik3;
	double kolicnik6		= masa*2.0;
	double kolicnik5		= kolicnik6/Math.Pow(vremenskiInterval,2.0)-krutost;
	double kolicnik4		= kolicnik3-masa/Math.Pow(vremenskiInterval,2.0);
	// The load at t = 0 is −a(0)·m; the other two terms are zero.
	double kolicnik7		= -(Zapis.DajUbrzanje(0)*masa)-pocetnaSilaPrigusenja-krutost*0.0;
	// u at sample 1 = Δt²/(2m)·kolicnik7 = −a(0)·Δt²/2. For a(0) = 1 and Δt = 0.01 that is
	// −0.00005.
	double kolicnik2		= Math.Pow(vremenskiInterval,2.0)/(masa*2.0)*kolicnik7+(vremenskiInterval*0.0+0.0);

	int j=0;

	// A record with no samples skips the loop and gets all-zero peaks with zero times.
	if (0<Zapis.DajBrojRedovaAkcelerograma()) {
	do {
		// This counter grows by one per sample across records and periods, and it replaces the
		// window every |brzinaMenjanjaProzoraZaZapiseJednogAkcelerograma| samples.
		if (pratilacPromeneProlaskaKrozZapiseJednogAkcelerograma==1) {if (brojProlazakaKrozJedanAkcelerogram>=Math.Abs(brzinaMenjanjaProzoraZaZapiseJednogAkcelerograma)) {
											   brojProlazakaKrozJedanAkcelerogram=0.0;
											   Invoke((System.Windows.Forms.MethodInvoker)delegate {
											   tempPratilacProracunaJednogZapisa.Close();
											   tempPratilacProracunaJednogZapisa=new PracenjeTokaProracuna(rezultati,3);
											   tempPratilacProracunaJednogZapisa.Show();
											   });

											  }
			            // The 1-based sample number is shown only when j is a multiple of the
			            // rounded brzinaUpisaUProzorZaZapiseJednogAkcelerograma, which must round
			            // to a nonzero integer. Convert.ToInt32 rounds halves to even, so 2.5
			            // becomes 2 and every second sample is shown.
			            if ((j%Convert.ToInt32(brzinaUpisaUProzorZaZapiseJednogAkcelerograma))==0) Invoke((System.Windows.Forms.MethodInvoker)delegate { tempPratilacProracunaJednogZapisa.SetBounds(10,300,200,65);
												     tempPratilacProracunaJednogZapisa.UpisiTrenutnuVrednost=Convert.ToString(j+1);});
			      brojProlazakaKrozJedanAkcelerogram=brojProlazakaKrozJedanAkcelerogram+1.0;
				}
	// Sample 0 is at rest, with displacement and velocity 0, which cannot beat the starting maxima
	// of 0.
	if (j==0) {
		spom.Add(Math.Abs(0.0));
		spom.TrimToSize();
		if (Math.Abs(maxpom)<Math.Abs(Convert.ToDouble(spom[0]))) {
			maxpom=Math.Abs(Convert.ToDouble(spom[0]));
			vrmaxpom=vremenskiInterval*0;
			}
		sbrz.Add(0.0);
		sbrz.TrimToSize();
	} else {
	if (j==1) {
		// The recurrence needs two earlier displacements, so sample 1 takes the kolicnik2 start
		// value and the recurrence begins at j = 2.
		spom.Add(kolicnik2);
		spom.TrimToSize();
		if (Math.Abs(maxpom)<Math.Abs(Convert.ToDouble(spom[1]))) {
			maxpom=Math.Abs(Convert.ToDouble(spom[1]));
			vrmaxpom=vremenskiInterval*1;
			}
	} else {
	if (j>1) {
		// u(j) = [kolicnik5·u(j−1) + kolicnik4·u(j−2) − m·a(j−1)] / kolicnik1, so the load at j−1
		// fixes the displacement at j.
		double temp1=Convert.ToDouble(spom[j-1])*kolicnik5;
		double temp2=temp1-Zapis.DajUbrzanje(j-1)*masa;
		double temp3=(Convert.ToDouble(spom[j-2])*kolicnik4+temp2)*(1.0/kolicnik1);
		spom.Add(temp3);
		spom.TrimToSize();
		// The strict < keeps the earliest time when two samples tie in magnitude; the same rule
		// holds for every peak below.
		if (Math.Abs(maxpom)<Math.Abs(Convert.ToDouble(spom[j]))) {
			maxpom=Math.Abs(Convert.ToDouble(spom[j]));
			vrmaxpom=vremenskiInterval*j;
			}
		    }
		}
	// Velocity for j ≥ 1 from u(j), u(j−1) and the load at j: v(j) = [u(j)(1 − Δt²k/(2m)) −
	// a(j)·Δt²/2 − u(j−1)] / [Δt(1 + Δt·c/(2m))].
	double temp11=Convert.ToDouble(spom[j])*(1.0-Math.Pow(vremenskiInterval,2.0)*krutost/(masa*2.0));
	double temp12=Math.Pow(vremenskiInterval,2.0)/(masa*2.0);
	double temp13=-(Zapis.DajUbrzanje(j)*masa)*temp12+temp11;
	sbrz.Add((temp13-Convert.ToDouble(spom[j-1]))*(1.0/((vremenskiInterval*prigusenje/(masa*2.0)+1.0)*vremenskiInterval)));
	sbrz.TrimToSize();
	}
	if (Math.Abs(maxbrz)<Math.Abs(Convert.ToDouble(sbrz[j]))) {
		maxbrz=Math.Abs(Convert.ToDouble(sbrz[j]));
		vrmaxbrz=vremenskiInterval*j;
		}
	// Relative acceleration from equilibrium at sample j: ü = (−m·a(j) − k·u − c·v)/m.
	double temp2a=-(Zapis.DajUbrzanje(j)*masa);
	double temp1a=temp2a-Convert.ToDouble(spom[j])*krutost;
	subr.Add((temp1a-Convert.ToDouble(sbrz[j])*prigusenje)*(1.0/masa));
	subr.TrimToSize();
	if (Math.Abs(maxubr)<Math.Abs(Convert.ToDouble(subr[j]))) {
		maxubr=Math.Abs(Convert.ToDouble(subr[j]));
		vrmaxubr=vremenskiInterval*j;
		}
	// Computed from ω = 2π/T and ζ rather than from k, m and c: −ω²u − 2ζωv. It is stored as the
	// absolute acceleration.
	double temp3a=-Convert.ToDouble(spom[j])*Math.Pow(UgaoUcestalost,2.0);
	subr1.Add(temp3a-Convert.ToDouble(sbrz[j])*(kolicnikPrigusenja*2.0*UgaoUcestalost));
	subr1.TrimToSize();
	if (Math.Abs(maxapubr)<Math.Abs(Convert.ToDouble(subr1[j]))) {
		maxapubr=Math.Abs(Convert.ToDouble(subr1[j]));
		vrmaxapubr=vremenskiInterval*j;
		}
	// Pseudo-velocity ω·|u|max and pseudo-acceleration ω²·|u|max, timed at the displacement peak.
	// They are reassigned every sample, so the value after the last sample is what is written.
	// Example: |u|max = 0.02 and T = 1.0 give 0.1257 and 0.7896.
	maxpsbrz = UgaoUcestalost*maxpom;
	vrmaxpsbrz = vrmaxpom;
	maxpsubr = Math.Pow(UgaoUcestalost,2.0)*maxpom;
	vrmaxpsubr = vrmaxpom;
	j++;
	} while (j<Zapis.DajBrojRedovaAkcelerograma());
	}


	// Skipped after PrekiniProracun, so a stopped run does not put partial peaks into the record.
	if (!prekiniRad) {Zapis.UpisiPeriodOscilovanja(periodOscilovanja);
		Zapis.UpisiAbsMaxPomeranje(maxpom);
		Zapis.UpisiVremeAbsMaxPomeranje(vrmaxpom);
		Zapis.UpisiAbsMaxBrzinu(maxbrz);
		Zapis.UpisiVremeAbsMaxBrzinu(vrmaxbrz);
		Zapis.UpisiAbsMaxUbrzanje(maxubr);
		Zapis.UpisiVremeAbsMaxUbrzanje(vrmaxubr);
		Zapis.UpisiAbsMaxApsolutnoUbrzanje(maxapubr);
		Zapis.UpisiVremeAbsMaxApsolutnoUbrzanje(vrmaxapubr);
		Zapis.UpisiAbsMaxPseudoBrzinu(maxpsbrz);
		Zapis.UpisiVremeAbsMaxPseudoBrzinu(vrmaxpsbrz);
		Zapis.UpisiAbsMaxPseudoUbrzanje(maxpsubr);
		Zapis.UpisiVremeAbsMaxPseudoUbrzanje(vrmaxpsubr);
		      }
	i=i+1;
// KRAJ GLAVNE PETLJE
	} while (i<nizZapisa.Count);
	}
}
/// <summary>
/// Newmark constant-average-acceleration recurrence on the same oscillator and records as
/// IntegracijaKorakPoKorak. Setup, progress windows, peak tracking and the write-back follow that
/// method, and the series updates differ. Displacement at j comes from the previous displacement,
/// velocity and acceleration and the load at j.
/// </summary>
void NewmarkAKonst (double periodOscilovanja) {
//Definisanje promenljivih
double maxpom=0.0;
double vrmaxpom=0.0;
double maxbrz=0.0;
double vrmaxbrz=0.0;
double maxubr=0.0;
double vrmaxubr=0.0;
double maxapubr=0.0;
double vrmaxapubr=0.0;
double maxpsbrz=0.0;
double vrmaxpsbrz=0.0;
double maxpsubr=0.0;
double vrmaxpsubr=0.0;
double prigusenje=0.0;
System.Collections.ArrayList vpu=new System.Collections.ArrayList(1);
System.Collections.ArrayList vbr=new System.Collections.ArrayList(1);
System.Collections.ArrayList vpo=new System.Collections.ArrayList(1);
System.Collections.ArrayList ubr=new System.Collections.ArrayList(1);

//Ako je tip promene==1 onda se menja masa
if (tipPromenePerioda==1) {
	double tempMasa=Math.Pow(Math.Sqrt(1.0-Math.Pow(kolicnikPrigusenja,2.0))*periodOscilovanja/(2.0*Math.PI),2.0)*krutost;
	masa=tempMasa;
	prigusenje=Math.Sqrt(krutost/tempMasa)*(masa*2.0*kolicnikPrigusenja);
}
//Ako je tip promene==2 onda se menja krutost
if (tipPromenePerioda==2) {
	double tempKrutost= masa /(Math.Pow(Math.Sqrt(1.0-Math.Pow(kolicnikPrigusenja,2.0))*periodOscilovanja/(2.0*Math.PI),2.0));
	krutost=tempKrutost;
	prigusenje=Math.Sqrt(tempKrutost/masa)*(masa*2.0*kolicnikPrigusenja);
}

spisakKrutosti.Add(krutost);
spisakMasa.Add(masa);
spisakPrigusenja.Add(prigusenje);
spisakKrutosti.TrimToSize();
spisakMasa.TrimToSize();
spisakPrigusenja.TrimToSize();

//Ostali neophodni izrazi
double UgaoUcestalost=2.0*Math.PI/periodOscilovanja;
//Definisanje akcelerograma, potrebno radi inicijalnog kreiranja instance strukture Akcelerogram
Akcelerogram Zapis=new Akcelerogram();
//Petlja po kojoj se ucitava akcelerogram

// KRECE GLAVNI DEO PETLJE

int i=0;
if (0<nizZapisa.Count) {
	//Dodatne promenljive - potrebne za radnu petlju
	double dvostrukoPrigusenje=prigusenje*2.0;
	double pocetnaSilaPrigusenja=prigusenje*0.0;
	do {
	if (pratilacPromeneProlaskaKrozAkcelerograme==1) {if (brojProlazakaKrozAkcelerograme>=Math.Abs(brzinaMenjanjaProzoraZaAkcelerograme)) {
											   brojProlazakaKrozAkcelerograme=0.0;
											   Invoke((System.Windows.Forms.MethodInvoker)delegate {
											   tempPratilacProracunaZapisa.Close();
											   tempPratilacProracunaZapisa=new PracenjeTokaProracuna(rezultati,2);
											   tempPratilacProracunaZapisa.Show();
											   });

											  }
			      Invoke((System.Windows.Forms.MethodInvoker)delegate {
			      tempPratilacProracunaZapisa.SetBounds(10,200,200,65);
			      tempPratilacProracunaZapisa.UpisiTrenutnuVrednost=System.Convert.ToString(i+1);
			      });
			      brojProlazakaKrozAkcelerograme=brojProlazakaKrozAkcelerograme+1.0;
				}
	maxpom=0.0; vrmaxpom=0.0;
	maxbrz=0.0; vrmaxbrz=0.0;
	maxubr=0.0; vrmaxubr=0.0;
	vpu=new System.Collections.ArrayList(1);
	vbr=new System.Collections.ArrayList(1);
	vpo=new System.Collections.ArrayList(1);
	ubr=new System.Collections.ArrayList(1);
	maxapubr=0.0; vrmaxapubr=0.0;
	maxpsbrz=0.0; vrmaxpsbrz=0.0;
	maxpsubr=0.0; vrmaxpsubr=0.0;
	Zapis = nizZapisa[i] as Akcelerogram;
//Definisanje promenljivih potrebnih za radnu petlju:
	double vremenskiInterval	= Zapis.DajVremenskiInterval();
	// vpu116 = 4m/Δt² + 2c/Δt + k is the effective stiffness, vpu118 = 4m/Δt² + 2c/Δt weights
	// u(j−1), and vpu119 = 4m/Δt + c weights v(j−1). Example with m = 50, c = 5, k = 500 and Δt =
	// 0.01: 2001500, 2001000 and 20005.
	double vpu11			= masa*4.0;
	double vpu12			= dvostrukoPrigusenje/vremenskiInterval;
	double vpu116			= vpu11/Math.Pow(vremenskiInterval,2.0)+vpu12+krutost;
	double vpu117 			= masa*4.0;
	double vpu118			= vpu117/Math.Pow(vremenskiInterval,2.0)+vpu12;
	double vpu119			= masa*4.0/vremenskiInterval+prigusenje;
	// The initial relative acceleration: the zero terms drop out and dividing by m leaves −a(0).
	double vpu113			= (-(Zapis.DajUbrzanje(0)*masa)-krutost*0.0-pocetnaSilaPrigusenja)*(1.0/masa);

	// Sample 0 is seeded before the loop, so the loop adds entries only for j ≥ 1 and index j
	// exists whenever it is read.
	vpu.Add(vpu113);
	vbr.Add(0.0);
	vpo.Add(0.0);
	int j=0;
	if (0<Zapis.DajBrojRedovaAkcelerograma()) {
	do {
	if (pratilacPromeneProlaskaKrozZapiseJednogAkcelerograma==1) {if (brojProlazakaKrozJedanAkcelerogram>=Math.Abs(brzinaMenjanjaProzoraZaZapiseJednogAkcelerograma)) {
											   brojProlazakaKrozJedanAkcelerogram=0.0;
											   Invoke((System.Windows.Forms.MethodInvoker)delegate {
											   tempPratilacProracunaJednogZapisa.Close();
											   tempPratilacProracunaJednogZapisa=new PracenjeTokaProracuna(rezultati,3);
											   tempPratilacProracunaJednogZapisa.Show();
											   });

											  }
			            if ((j%Convert.ToInt32(brzinaUpisaUProzorZaZapiseJednogAkcelerograma))==0) Invoke((System.Windows.Forms.MethodInvoker)delegate { tempPratilacProracunaJednogZapisa.SetBounds(10,300,200,65);
												     tempPratilacProracunaJednogZapisa.UpisiTrenutnuVrednost=Convert.ToString(j+1);});
			      brojProlazakaKrozJedanAkcelerogram=brojProlazakaKrozJedanAkcelerogram+1.0;
				}
	if (j==0) {
		if (Math.Abs(maxpom)<Math.Abs(Convert.ToDouble(vpo[0]))) {
			maxpom=Math.Abs(Convert.ToDouble(vpo[0]));
			vrmaxpom=vremenskiInterval*0;
			}
	} else {
	if (j>0) {
		// u(j) = [vpu118·u(j−1) + vpu119·v(j−1) + m·ü(j−1) − m·a(j)] / vpu116, where ü is the
		// relative acceleration kept in vpu.
		double temp11=Convert.ToDouble(vpo[j-1])*vpu118;
		double temp12=Convert.ToDouble(vbr[j-1])*vpu119+temp11;
		double temp13=Convert.ToDouble(vpu[j-1])*masa+temp12;
		vpo.Add((temp13-Zapis.DajUbrzanje(j)*masa)*(1.0/vpu116));
		vpo.TrimToSize();
		if (Math.Abs(maxpom)<Math.Abs(Convert.ToDouble(vpo[j]))) {
			maxpom=Math.Abs(Convert.ToDouble(vpo[j]));
			vrmaxpom=vremenskiInterval*j;
			}
		}
		// Constant-average-acceleration velocity: v(j) = 2(u(j) − u(j−1))/Δt − v(j−1).
		double temp21=(Convert.ToDouble(vpo[j])-Convert.ToDouble(vpo[j-1]))*(2.0/vremenskiInterval);
		vbr.Add(temp21-Convert.ToDouble(vbr[j-1]));
		vbr.TrimToSize();
	}
	if (Math.Abs(maxbrz)<Math.Abs(Convert.ToDouble(vbr[j]))) {
		maxbrz=Math.Abs(Convert.ToDouble(vbr[j]));
		vrmaxbrz=vremenskiInterval*j;
		}
	// Relative acceleration from equilibrium for j ≥ 1; j = 0 keeps the seeded value.
	if (j!=0) {
		double temp22=-(Zapis.DajUbrzanje(j)*masa);
		double temp21=temp22-Convert.ToDouble(vbr[j])*prigusenje;
		vpu.Add((temp21-Convert.ToDouble(vpo[j])*krutost)*(1.0/masa));
		}
	if (Math.Abs(maxubr)<Math.Abs(Convert.ToDouble(vpu[j]))) {
		maxubr=Math.Abs(Convert.ToDouble(vpu[j]));
		vrmaxubr=vremenskiInterval*j;
		}
	double temp31=-Convert.ToDouble(vpo[j])*Math.Pow(UgaoUcestalost,2.0);
	ubr.Add(temp31-Convert.ToDouble(vbr[j])*(kolicnikPrigusenja*2.0*UgaoUcestalost));
	ubr.TrimToSize();
	if (Math.Abs(maxapubr)<Math.Abs(Convert.ToDouble(ubr[j]))) {
		maxapubr=Math.Abs(Convert.ToDouble(ubr[j]));
		vrmaxapubr=vremenskiInterval*j;
		}
	maxpsbrz = UgaoUcestalost*maxpom;
	vrmaxpsbrz = vrmaxpom;
	maxpsubr = Math.Pow(UgaoUcestalost,2.0)*maxpom;
	vrmaxpsubr = vrmaxpom;
	j++;
	} while (j<Zapis.DajBrojRedovaAkcelerograma());
	}


	if (!prekiniRad) {Zapis.UpisiPeriodOscilovanja(periodOscilovanja);
		Zapis.UpisiAbsMaxPomeranje(maxpom);
		Zapis.UpisiVremeAbsMaxPomeranje(vrmaxpom);
		Zapis.UpisiAbsMaxBrzinu(maxbrz);
		Zapis.UpisiVremeAbsMaxBrzinu(vrmaxbrz);
		Zapis.UpisiAbsMaxUbrzanje(maxubr);
		Zapis.UpisiVremeAbsMaxUbrzanje(vrmaxubr);
		Zapis.UpisiAbsMaxApsolutnoUbrzanje(maxapubr);
		Zapis.UpisiVremeAbsMaxApsolutnoUbrzanje(vrmaxapubr);
		Zapis.UpisiAbsMaxPseudoBrzinu(maxpsbrz);
		Zapis.UpisiVremeAbsMaxPseudoBrzinu(vrmaxpsbrz);
		Zapis.UpisiAbsMaxPseudoUbrzanje(maxpsubr);
		Zapis.UpisiVremeAbsMaxPseudoUbrzanje(vrmaxpsubr);
		}

	i=i+1;
// KRAJ GLAVNE PETLJE
	} while (i<nizZapisa.Count);
	}
}
/// <summary>
/// Newmark linear-acceleration recurrence with the same structure as NewmarkAKonst. It uses 6m/Δt²
/// and 3c/Δt in place of 4m/Δt² and 2c/Δt, and its velocity update has an extra acceleration term.
/// </summary>
void NewmarkALin (double periodOscilovanja) {
//Definisanje promenljivih
double maxpom=0.0;
double vrmaxpom=0.0;
double maxbrz=0.0;
double vrmaxbrz=0.0;
double maxubr=0.0;
double vrmaxubr=0.0;
double maxapubr=0.0;
double vrmaxapubr=0.0;
double maxpsbrz=0.0;
double vrmaxpsbrz=0.0;
double maxpsubr=0.0;
double vrmaxpsubr=0.0;
double prigusenje=0.0;
System.Collections.ArrayList vpu=new System.Collections.ArrayList(1);
System.Collections.ArrayList vbr=new System.Collections.ArrayList(1);
System.Collections.ArrayList vpo=new System.Collections.ArrayList(1);
System.Collections.ArrayList ubr=new System.Collections.ArrayList(1);

//Ako je tip promene==1 onda se menja masa
if (tipPromenePerioda==1) {
	double tempMasa=Math.Pow(Math.Sqrt(1.0-Math.Pow(kolicnikPrigusenja,2.0))*periodOscilovanja/(2.0*Math.PI),2.0)*krutost;
	masa=tempMasa;
	prigusenje=Math.Sqrt(krutost/tempMasa)*(masa*2.0*kolicnikPrigusenja);
}
//Ako je tip promene==2 onda se menja krutost
if (tipPromenePerioda==2) {
	double tempKrutost= masa /(Math.Pow(Math.Sqrt(1.0-Math.Pow(kolicnikPrigusenja,2.0))*periodOscilovanja/(2.0*Math.PI),2.0));
	krutost=tempKrutost;
	prigusenje=Math.Sqrt(tempKrutost/masa)*(masa*2.0*kolicnikPrigusenja);
}

spisakKrutosti.Add(krutost);
spisakMasa.Add(masa);
spisakPrigusenja.Add(prigusenje);
spisakKrutosti.TrimToSize();
spisakMasa.TrimToSize();
spisakPrigusenja.TrimToSize();

//Ostali neophodni izrazi
double UgaoUcestalost=2.0*Math.PI/periodOscilovanja;
//Definisanje akcelerograma, potrebno radi inicijalnog kreiranja instance strukture Akcelerogram
Akcelerogram Zapis=new Akcelerogram();
//Petlja po kojoj se ucitava akcelerogram

// KRECE GLAVNI DEO PETLJE

int i=0;
if (0<nizZapisa.Count) {
	//Dodatne promenljive - potrebne za radnu petlju
	double trostrukoPrigusenje=prigusenje*3.0;
	double dvostrukoPrigusenje=prigusenje*2.0;
	double pocetnaSilaPrigusenja=prigusenje*0.0;
	do {
            if (pratilacPromeneProlaskaKrozAkcelerograme==1) {if (brojProlazakaKrozAkcelerograme>=Math.Abs(brzinaMenjanjaProzoraZaAkcelerograme)) {
											   brojProlazakaKrozAkcelerograme=0.0;
											   Invoke((System.Windows.Forms.MethodInvoker)delegate {
											   tempPratilacProracunaZapisa.Close();
											   tempPratilacProracunaZapisa=new PracenjeTokaProracuna(rezultati,2);
											   tempPratilacProracunaZapisa.Show();
											   });

											  }
			      Invoke((System.Windows.Forms.MethodInvoker)delegate {
			      tempPratilacProracunaZapisa.SetBounds(10,200,200,65);
			      tempPratilacProracunaZapisa.UpisiTrenutnuVrednost=System.Convert.ToString(i+1);
			      });
			      brojProlazakaKrozAkcelerograme=brojProlazakaKrozAkcelerograme+1.0;
				}
	maxpom=0.0; vrmaxpom=0.0;
	maxbrz=0.0; vrmaxbrz=0.0;
	maxubr=0.0; vrmaxubr=0.0;
	vpu=new System.Collections.ArrayList(1);
	vbr=new System.Collections.ArrayList(1);
	vpo=new System.Collections.ArrayList(1);
	ubr=new System.Collections.ArrayList(1);
	maxapubr=0.0; vrmaxapubr=0.0;
	maxpsbrz=0.0; vrmaxpsbrz=0.0;
	maxpsubr=0.0; vrmaxpsubr=0.0;
	Zapis = nizZapisa[i] as Akcelerogram;
//Definisanje promenljivih potrebnih za radnu petlju:
	double vremenskiInterval	= Zapis.DajVremenskiInterval();
	// Example with m = 50, c = 5, k = 500 and Δt = 0.01: vpu116 = 3000000 + 1500 + 500 = 3002000,
	// vpu118 = 3001500, vpu119 = 30010 and vpu120 = 100.025.
	double vpu11			= masa*6.0;
	double vpu12			= trostrukoPrigusenje/vremenskiInterval;
	double vpu116			= vpu11/Math.Pow(vremenskiInterval,2.0)+vpu12+krutost;
	double vpu117			= masa*6.0;
	double vpu118			= vpu117/Math.Pow(vremenskiInterval,2.0)+vpu12;
	double vpu119			= (masa*6.0)/vremenskiInterval+dvostrukoPrigusenje;
	double vpu120			= masa*2.0+vremenskiInterval*prigusenje*0.5;
	double vpu114			= (-(Zapis.DajUbrzanje(0)*masa)-krutost*0.0-pocetnaSilaPrigusenja)*(1.0/masa);

	vpu.Add(vpu114);
	vbr.Add(0.0);
	vpo.Add(0.0);
	int j=0;

	if (0<Zapis.DajBrojRedovaAkcelerograma()) {
	do {
	if (pratilacPromeneProlaskaKrozZapiseJednogAkcelerograma==1) {if (brojProlazakaKrozJedanAkcelerogram>=Math.Abs(brzinaMenjanjaProzoraZaZapiseJednogAkcelerograma)) {
											   brojProlazakaKrozJedanAkcelerogram=0.0;
											   Invoke((System.Windows.Forms.MethodInvoker)delegate {
											   tempPratilacProracunaJednogZapisa.Close();
											   tempPratilacProracunaJednogZapisa=new PracenjeTokaProracuna(rezultati,3);
											   tempPratilacProracunaJednogZapisa.Show();
											   });

											  }
			            if ((j%Convert.ToInt32(brzinaUpisaUProzorZaZapiseJednogAkcelerograma))==0) Invoke((System.Windows.Forms.MethodInvoker)delegate { tempPratilacProracunaJednogZapisa.SetBounds(10,300,200,65);
												     tempPratilacProracunaJednogZapisa.UpisiTrenutnuVrednost=Convert.ToString(j+1);});
			      brojProlazakaKrozJedanAkcelerogram=brojProlazakaKrozJedanAkcelerogram+1.0;
				}
	if (j==0) {
		if (Math.Abs(maxpom)<Math.Abs(Convert.ToDouble(vpo[0]))) {
			maxpom=Math.Abs(Convert.ToDouble(vpo[0]));
			vrmaxpom=vremenskiInterval*0;
			}
	} else {
	if (j>0) {
		// u(j) = [vpu118·u(j−1) + vpu119·v(j−1) + vpu120·ü(j−1) − m·a(j)] / vpu116.
		double temp11			= Convert.ToDouble(vpo[j-1])*vpu118;
		double temp12			= Convert.ToDouble(vbr[j-1])*vpu119+temp11;
		double temp13 			= Convert.ToDouble(vpu[j-1])*vpu120+temp12;
		double temp14 			= temp13-Zapis.DajUbrzanje(j)*masa;
		vpo.Add(temp14*(1.0/vpu116));
		vpo.TrimToSize();
		if (Math.Abs(maxpom)<Math.Abs(Convert.ToDouble(vpo[j]))) {
			maxpom=Math.Abs(Convert.ToDouble(vpo[j]));
			vrmaxpom=vremenskiInterval*j;
			}
		}
		// v(j) = 3(u(j) − u(j−1))/Δt − 2v(j−1) − (Δt/2)·ü(j−1).
		double temp21			= (Convert.ToDouble(vpo[j])-Convert.ToDouble(vpo[j-1]))*(3.0/vremenskiInterval);
		double temp22			= temp21-Convert.ToDouble(vbr[j-1])*2.0;
		vbr.Add(temp22-Convert.ToDouble(vpu[j-1])*(vremenskiInterval*0.5));
		vbr.TrimToSize();
	}
	if (Math.Abs(maxbrz)<Math.Abs(Convert.ToDouble(vbr[j]))) {
		maxbrz=Math.Abs(Convert.ToDouble(vbr[j]));
		vrmaxbrz=vremenskiInterval*j;
		}
	if (j!=0) {
		double temp21			= -(Zapis.DajUbrzanje(j)*masa);
		double temp22			= temp21-Convert.ToDouble(vbr[j])*prigusenje;
		vpu.Add((temp22-Convert.ToDouble(vpo[j])*krutost)*(1.0/masa));
		}
	if (Math.Abs(maxubr)<Math.Abs(Convert.ToDouble(vpu[j]))) {
		maxubr=Math.Abs(Convert.ToDouble(vpu[j]));
		vrmaxubr=vremenskiInterval*j;
		}
	double temp31			= -Convert.ToDouble(vpo[j])*Math.Pow(UgaoUcestalost,2.0);
	ubr.Add(temp31-Convert.ToDouble(vbr[j])*(kolicnikPrigusenja*2.0*UgaoUcestalost));
	ubr.TrimToSize();
	if (Math.Abs(maxapubr)<Math.Abs(Convert.ToDouble(ubr[j]))) {
		maxapubr=Math.Abs(Convert.ToDouble(ubr[j]));
		vrmaxapubr=vremenskiInterval*j;
		}
	maxpsbrz = UgaoUcestalost*maxpom;
	vrmaxpsbrz = vrmaxpom;
	maxpsubr = Math.Pow(UgaoUcestalost,2.0)*maxpom;
	vrmaxpsubr = vrmaxpom;
	j++;
	} while (j<Zapis.DajBrojRedovaAkcelerograma());
	}


	if (!prekiniRad) {Zapis.UpisiPeriodOscilovanja(periodOscilovanja);
		Zapis.UpisiAbsMaxPomeranje(maxpom);
		Zapis.UpisiVremeAbsMaxPomeranje(vrmaxpom);
		Zapis.UpisiAbsMaxBrzinu(maxbrz);
		Zapis.UpisiVremeAbsMaxBrzinu(vrmaxbrz);
		Zapis.UpisiAbsMaxUbrzanje(maxubr);
		Zapis.UpisiVremeAbsMaxUbrzanje(vrmaxubr);
		Zapis.UpisiAbsMaxApsolutnoUbrzanje(maxapubr);
		Zapis.UpisiVremeAbsMaxApsolutnoUbrzanje(vrmaxapubr);
		Zapis.UpisiAbsMaxPseudoBrzinu(maxpsbrz);
		Zapis.UpisiVremeAbsMaxPseudoBrzinu(vrmaxpsbrz);
		Zapis.UpisiAbsMaxPseudoUbrzanje(maxpsubr);
		Zapis.UpisiVremeAbsMaxPseudoUbrzanje(vrmaxpsubr);
		}

	i=i+1;
// KRAJ GLAVNE PETLJE
	} while (i<nizZapisa.Count);
	}
}
/// <summary>
/// Recurrence in which u(j) and v(j) are each a fixed combination of u(j−1), v(j−1) and the loads
/// at j−1 and j. The coefficients come from e^(−ζωΔt) and from the sine and cosine of ωd·Δt, and
/// they are built once per record. The rest follows IntegracijaKorakPoKorak.
/// </summary>
void Duhamel (double periodOscilovanja) {
//Definisanje promenljivih
double maxpom=0.0;
double vrmaxpom=0.0;
double maxbrz=0.0;
double vrmaxbrz=0.0;
double maxubr=0.0;
double vrmaxubr=0.0;
double maxapubr=0.0;
double vrmaxapubr=0.0;
double maxpsbrz=0.0;
double vrmaxpsbrz=0.0;
double maxpsubr=0.0;
double vrmaxpsubr=0.0;
double prigusenje=0.0;
System.Collections.ArrayList vpu=new System.Collections.ArrayList(1);
System.Collections.ArrayList vbr=new System.Collections.ArrayList(1);
System.Collections.ArrayList vpo=new System.Collections.ArrayList(1);
System.Collections.ArrayList ubr=new System.Collections.ArrayList(1);

//Ako je tip promene==1 onda se menja masa
if (tipPromenePerioda==1) {
	double tempMasa=Math.Pow(Math.Sqrt(1.0-Math.Pow(kolicnikPrigusenja,2.0))*periodOscilovanja/(2.0*Math.PI),2.0)*krutost;
	masa=tempMasa;
	prigusenje=Math.Sqrt(krutost/tempMasa)*(masa*2.0*kolicnikPrigusenja);
}
//Ako je tip promene==2 onda se menja krutost
if (tipPromenePerioda==2) {
	double tempKrutost= masa /(Math.Pow(Math.Sqrt(1.0-Math.Pow(kolicnikPrigusenja,2.0))*periodOscilovanja/(2.0*Math.PI),2.0));
	krutost=tempKrutost;
	prigusenje=Math.Sqrt(tempKrutost/masa)*(masa*2.0*kolicnikPrigusenja);
}

spisakKrutosti.Add(krutost);
spisakMasa.Add(masa);
spisakPrigusenja.Add(prigusenje);
spisakKrutosti.TrimToSize();
spisakMasa.TrimToSize();
spisakPrigusenja.TrimToSize();

//Ostali neophodni izrazi
double UgaoUcestalost=2.0*Math.PI/periodOscilovanja;
double Ugao11=UgaoUcestalost;
// ζ must be below 1, or ωd becomes 0 or NaN and its reciprocal below fails. With ζ = 0.05 and T =
// 1.0, ωd = 0.99875·6.2832 ≈ 6.2753.
double Ugao12=Math.Sqrt(1.0-Math.Pow(kolicnikPrigusenja,2.0))*UgaoUcestalost;
//Definisanje akcelerograma, potrebno radi inicijalnog kreiranja instance strukture Akcelerogram
Akcelerogram Zapis=new Akcelerogram();
//Petlja po kojoj se ucitava akcelerogram

// KRECE GLAVNI DEO PETLJE

int i=0;
if (0<nizZapisa.Count) {
	//Dodatne promenljive - potrebne za radnu petlju
	double reciprocnoUgao12=1.0/Ugao12;
	double pocetnaSilaPrigusenja=prigusenje*0.0;
	do {
            if (pratilacPromeneProlaskaKrozAkcelerograme==1) {if (brojProlazakaKrozAkcelerograme>=Math.Abs(brzinaMenjanjaProzoraZaAkcelerograme)) {
											   brojProlazakaKrozAkcelerograme=0.0;
											   Invoke((System.Windows.Forms.MethodInvoker)delegate {
											   tempPratilacProracunaZapisa.Close();
											   tempPratilacProracunaZapisa=new PracenjeTokaProracuna(rezultati,2);
											   tempPratilacProracunaZapisa.Show();
											   });

											  }
			      Invoke((System.Windows.Forms.MethodInvoker)delegate {
			      tempPratilacProracunaZapisa.SetBounds(10,200,200,65);
			      tempPratilacProracunaZapisa.UpisiTrenutnuVrednost=System.Convert.ToString(i+1);
			      });
			      brojProlazakaKrozAkcelerograme=brojProlazakaKrozAkcelerograme+1.0;
				}
	maxpom=0.0; vrmaxpom=0.0;
	maxbrz=0.0; vrmaxbrz=0.0;
	maxubr=0.0; vrmaxubr=0.0;
	vpu=new System.Collections.ArrayList(1);
	vbr=new System.Collections.ArrayList(1);
	vpo=new System.Collections.ArrayList(1);
	ubr=new System.Collections.ArrayList(1);
	maxapubr=0.0; vrmaxapubr=0.0;
	maxpsbrz=0.0; vrmaxpsbrz=0.0;
	maxpsubr=0.0; vrmaxpsubr=0.0;
	Zapis = nizZapisa[i] as Akcelerogram;
//Definisanje promenljivih potrebnih za radnu petlju:
	double vremenskiInterval	= Zapis.DajVremenskiInterval();
	// In the displacement, vpu111 and vpu113 weight u(j−1) and v(j−1), and vpu15 and vpu19 weight
	// the loads at j−1 and j. In the velocity, vpu119, vpu120, vpu115 and vpu117 play the same
	// parts.
	double vpu11			= 1.0-Math.Pow(kolicnikPrigusenja,2.0)*2.0-kolicnikPrigusenja*Ugao11*vremenskiInterval;
	double vpu12			= vremenskiInterval*Ugao12;
	double vpu13			= Math.Sin(vpu12)*vpu11;
	double vpu14			= vpu13-Math.Cos(vpu12)*((kolicnikPrigusenja*2.0*Ugao12)/Ugao11+vpu12);
	// Math.Pow(Math.E, x) is e^x. The exponent -ζωΔt is the decay over one step. For ζ = 0.05,
	// ω = 6.283 and Δt = 0.01 the factor is e^-0.00314 ≈ 0.99686.
	double vpu15			= (Math.Pow(Math.E,-(kolicnikPrigusenja*Ugao11*vremenskiInterval))*vpu14+kolicnikPrigusenja*2.0*Ugao12/Ugao11)*(1.0/(krutost*Ugao12*vremenskiInterval));
	double vpu16			= Math.Cos(vpu12)*(kolicnikPrigusenja*2.0*Ugao12)/Ugao11;
	double vpu17			= 1.0-Math.Pow(kolicnikPrigusenja,2.0)*2.0;
	double vpu18			= vpu16-vpu17*Math.Sin(vpu12);
	double vpu19			= (Math.Pow(Math.E,-(kolicnikPrigusenja*Ugao11*vremenskiInterval))*vpu18+vpu12-kolicnikPrigusenja*2.0*Ugao12/Ugao11)*(1.0/(krutost*Ugao12*vremenskiInterval));
	double vpu110			= Math.Sin(vpu12)*(kolicnikPrigusenja*Ugao11)/Ugao12;
	// vpu111 = e^(−ζωΔt)(cos ωdΔt + ζω/ωd·sin ωdΔt). With ζ = 0.05, T = 1.0 and Δt = 0.01 it is
	// about 0.99803.
	double vpu111			= Math.Pow(Math.E,-(kolicnikPrigusenja*Ugao11*vremenskiInterval))*(Math.Cos(vpu12)+vpu110);
	double vpu112			= Math.Pow(Math.E,-(kolicnikPrigusenja*Ugao11*vremenskiInterval))*reciprocnoUgao12;
	double vpu113			= Math.Sin(vpu12)*vpu112;
	double vpu114			= (Math.Pow(Ugao11,2.0)*vremenskiInterval+kolicnikPrigusenja*Ugao11)*Math.Sin(vpu12);
	double vpu115			= (Math.Pow(Math.E,-(kolicnikPrigusenja*Ugao11*vremenskiInterval))*(Math.Cos(vpu12)*Ugao12+vpu114)-Ugao12)*(1.0/(krutost*Ugao12*vremenskiInterval));
	double vpu116			= Math.Sin(vpu12)*(kolicnikPrigusenja*Ugao11);
	double vpu117			= (Ugao12-Math.Pow(Math.E,-(kolicnikPrigusenja*Ugao11*vremenskiInterval))*(Math.Cos(vpu12)*Ugao12+vpu116))*(1.0/(krutost*Ugao12*vremenskiInterval));
	double vpu118			= Math.Pow(Math.E,-(kolicnikPrigusenja*Ugao11*vremenskiInterval))*Math.Pow(Ugao11,2.0);
	double vpu119			= -(Math.Sin(vpu12)*vpu118/Ugao12);
	double vpu120			= Math.Pow(Math.E,-(kolicnikPrigusenja*Ugao11*vremenskiInterval))*(Math.Cos(vpu12)-Math.Sin(vpu12)*(kolicnikPrigusenja*Ugao11)/Ugao12);
	// The initial relative acceleration −a(0), as in the Newmark methods.
	double vpu121			= (-(Zapis.DajUbrzanje(0)*masa)-krutost*0.0-pocetnaSilaPrigusenja)*(1.0/masa);

	vpu.Add(vpu121);
	vbr.Add(0.0);
	vpo.Add(0.0);
	int j=0;

	if (0<Zapis.DajBrojRedovaAkcelerograma()) {
	do {
	if (pratilacPromeneProlaskaKrozZapiseJednogAkcelerograma==1) {if (brojProlazakaKrozJedanAkcelerogram>=Math.Abs(brzinaMenjanjaProzoraZaZapiseJednogAkcelerograma)) {
											   brojProlazakaKrozJedanAkcelerogram=0.0;
											   Invoke((System.Windows.Forms.MethodInvoker)delegate {
											   tempPratilacProracunaJednogZapisa.Close();
											   tempPratilacProracunaJednogZapisa=new PracenjeTokaProracuna(rezultati,3);
											   tempPratilacProracunaJednogZapisa.Show();
											   });

											  }
			            if ((j%Convert.ToInt32(brzinaUpisaUProzorZaZapiseJednogAkcelerograma))==0) Invoke((System.Windows.Forms.MethodInvoker)delegate { tempPratilacProracunaJednogZapisa.SetBounds(10,300,200,65);
												     tempPratilacProracunaJednogZapisa.UpisiTrenutnuVrednost=Convert.ToString(j+1);});
			      brojProlazakaKrozJedanAkcelerogram=brojProlazakaKrozJedanAkcelerogram+1.0;
				}
	if (j==0) {
		if (Math.Abs(maxpom)<Math.Abs(Convert.ToDouble(vpo[0]))) {
			maxpom=Math.Abs(Convert.ToDouble(vpo[0]));
			vrmaxpom=vremenskiInterval*0;
			}
	} else {
	if (j>0) {
	// u(j) = vpu111·u(j−1) + vpu113·v(j−1) + vpu15·p(j−1) + vpu19·p(j), with load p = −m·a.
	double temp11=Convert.ToDouble(vpo[j-1])*vpu111;
	double temp12=-(Zapis.DajUbrzanje(j-1)*masa)*vpu15;
	double temp13=-(Zapis.DajUbrzanje(j)*masa)*vpu19+temp12+temp11;
	vpo.Add(Convert.ToDouble(vbr[j-1])*vpu113+temp13);
	vpo.TrimToSize();
	if (Math.Abs(maxpom)<Math.Abs(Convert.ToDouble(vpo[j]))) {
		maxpom=Math.Abs(Convert.ToDouble(vpo[j]));
		vrmaxpom=vremenskiInterval*j;
		}
	}
	// v(j) = vpu119·u(j−1) + vpu120·v(j−1) + vpu115·p(j−1) + vpu117·p(j).
	double temp21=Convert.ToDouble(vpo[j-1])*vpu119;
	double temp22=-(Zapis.DajUbrzanje(j-1)*masa)*vpu115;
	double temp23=-(Zapis.DajUbrzanje(j)*masa)*vpu117+temp22+temp21;
	vbr.Add(Convert.ToDouble(vbr[j-1])*vpu120+temp23);
	vbr.TrimToSize();
	}
	if (Math.Abs(maxbrz)<Math.Abs(Convert.ToDouble(vbr[j]))) {
		maxbrz=Math.Abs(Convert.ToDouble(vbr[j]));
		vrmaxbrz=vremenskiInterval*j;
		}
	if (j!=0) {
		double temp21=-(Zapis.DajUbrzanje(j)*masa);
		double temp22=temp21-Convert.ToDouble(vbr[j])*prigusenje;
		vpu.Add((temp22-Convert.ToDouble(vpo[j])*krutost)*(1.0/masa));
		}
	if (Math.Abs(maxubr)<Math.Abs(Convert.ToDouble(vpu[j]))) {
		maxubr=Math.Abs(Convert.ToDouble(vpu[j]));
		vrmaxubr=vremenskiInterval*j;
		}
	double temp31=-(Convert.ToDouble(vpo[j])*Math.Pow(UgaoUcestalost,2.0));
	ubr.Add(temp31-Convert.ToDouble(vbr[j])*(kolicnikPrigusenja*2.0*UgaoUcestalost));
	ubr.TrimToSize();
	if (Math.Abs(maxapubr)<Math.Abs(Convert.ToDouble(ubr[j]))) {
		maxapubr=Math.Abs(Convert.ToDouble(ubr[j]));
		vrmaxapubr=vremenskiInterval*j;
		}
	maxpsbrz = UgaoUcestalost*maxpom;
	vrmaxpsbrz = vrmaxpom;
	maxpsubr = Math.Pow(UgaoUcestalost,2.0)*maxpom;
	vrmaxpsubr = vrmaxpom;
	j++;
	} while (j<Zapis.DajBrojRedovaAkcelerograma());
	}

	if (!prekiniRad) {Zapis.UpisiPeriodOscilovanja(periodOscilovanja);
		Zapis.UpisiAbsMaxPomeranje(maxpom);
		Zapis.UpisiVremeAbsMaxPomeranje(vrmaxpom);
		Zapis.UpisiAbsMaxBrzinu(maxbrz);
		Zapis.UpisiVremeAbsMaxBrzinu(vrmaxbrz);
		Zapis.UpisiAbsMaxUbrzanje(maxubr);
		Zapis.UpisiVremeAbsMaxUbrzanje(vrmaxubr);
		Zapis.UpisiAbsMaxApsolutnoUbrzanje(maxapubr);
		Zapis.UpisiVremeAbsMaxApsolutnoUbrzanje(vrmaxapubr);
		Zapis.UpisiAbsMaxPseudoBrzinu(maxpsbrz);
		Zapis.UpisiVremeAbsMaxPseudoBrzinu(vrmaxpsbrz);
		Zapis.UpisiAbsMaxPseudoUbrzanje(maxpsubr);
		Zapis.UpisiVremeAbsMaxPseudoUbrzanje(vrmaxpsubr);
		}
	i=i+1;
// KRAJ GLAVNE PETLJE
	} while (i<nizZapisa.Count);
	}
}

		/// <summary>
		/// 1 disables every listed control, including the stop button. 2 enables them all except
		/// the stop button, which only buttonProracun_Click turns on after locking. Any other value
		/// changes nothing.
		/// </summary>
		void ZakljucajFormu (int prekidac) {
			if (prekidac==1) {
				comboBoxImeAkcelerograma.Enabled=false;
				buttonPrikaziSelektovaniZapis.Enabled=false;
				buttonBrisiSelektovaniAkcelerogram.Enabled=false;
				buttonUcitajAkcelerogram.Enabled=false;
				buttonPonistiSve.Enabled=false;
				buttonKljucZaFormu.Enabled=false;
				buttonProracun.Enabled=false;
				this.Refresh();
			} else { if (prekidac==2) { comboBoxImeAkcelerograma.Enabled=true;
						    buttonPrikaziSelektovaniZapis.Enabled=true;
						    buttonBrisiSelektovaniAkcelerogram.Enabled=true;
						    buttonUcitajAkcelerogram.Enabled=true;
						    buttonPonistiSve.Enabled=true;
						    buttonKljucZaFormu.Enabled=false;
						    buttonProracun.Enabled=true;
						     this.Refresh();}
				}
			}
		/// <summary>
		/// The start-period box is read-only with text 0.1, and ControlBox false hides the
		/// title-bar buttons.
		/// </summary>
		private void InitializeComponent() {
                    this.buttonProracun = new System.Windows.Forms.Button();
                    this.buttonUcitajAkcelerogram = new System.Windows.Forms.Button();
                    this.buttonPonistiSve = new System.Windows.Forms.Button();
                    this.comboBoxImeAkcelerograma = new System.Windows.Forms.ComboBox();
                    this.label16 = new System.Windows.Forms.Label();
                    this.buttonPrikaziSelektovaniZapis = new System.Windows.Forms.Button();
                    this.buttonBrisiSelektovaniAkcelerogram = new System.Windows.Forms.Button();
                    this.buttonKljucZaFormu = new System.Windows.Forms.Button();
                    this.label10 = new System.Windows.Forms.Label();
                    this.textBoxPocetniPeriodOscilovanja = new System.Windows.Forms.TextBox();
                    this.label9 = new System.Windows.Forms.Label();
                    this.buttonPrikaziSpisakDinamickihKarakteristika = new System.Windows.Forms.Button();
                    this.SuspendLayout();
                    // 
                    // buttonProracun
                    // 
                    this.buttonProracun.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.buttonProracun.Location = new System.Drawing.Point(8, 175);
                    this.buttonProracun.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                    this.buttonProracun.Name = "buttonProracun";
                    this.buttonProracun.Size = new System.Drawing.Size(528, 28);
                    this.buttonProracun.TabIndex = 4;
                    this.buttonProracun.Text = "Proracun za sve ucitane akcelerograme";
                    this.buttonProracun.UseVisualStyleBackColor = true;
                    this.buttonProracun.Click += new System.EventHandler(this.buttonProracun_Click);
                    // 
                    // buttonUcitajAkcelerogram
                    // 
                    this.buttonUcitajAkcelerogram.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.buttonUcitajAkcelerogram.Location = new System.Drawing.Point(8, 68);
                    this.buttonUcitajAkcelerogram.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                    this.buttonUcitajAkcelerogram.Name = "buttonUcitajAkcelerogram";
                    this.buttonUcitajAkcelerogram.Size = new System.Drawing.Size(224, 28);
                    this.buttonUcitajAkcelerogram.TabIndex = 7;
                    this.buttonUcitajAkcelerogram.Text = "Ucitavanje akcelerograma";
                    this.buttonUcitajAkcelerogram.UseVisualStyleBackColor = true;
                    this.buttonUcitajAkcelerogram.Click += new System.EventHandler(this.buttonUcitajAkcelerogram_Click);
                    // 
                    // buttonPonistiSve
                    // 
                    this.buttonPonistiSve.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.buttonPonistiSve.Location = new System.Drawing.Point(8, 139);
                    this.buttonPonistiSve.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                    this.buttonPonistiSve.Name = "buttonPonistiSve";
                    this.buttonPonistiSve.Size = new System.Drawing.Size(224, 28);
                    this.buttonPonistiSve.TabIndex = 8;
                    this.buttonPonistiSve.Text = "Brisi sve akcelerograme";
                    this.buttonPonistiSve.UseVisualStyleBackColor = true;
                    this.buttonPonistiSve.Click += new System.EventHandler(this.buttonPonistiSve_Click);
                    // 
                    // comboBoxImeAkcelerograma
                    // 
                    this.comboBoxImeAkcelerograma.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    this.comboBoxImeAkcelerograma.FormattingEnabled = true;
                    this.comboBoxImeAkcelerograma.Location = new System.Drawing.Point(245, 34);
                    this.comboBoxImeAkcelerograma.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                    this.comboBoxImeAkcelerograma.Name = "comboBoxImeAkcelerograma";
                    this.comboBoxImeAkcelerograma.Size = new System.Drawing.Size(291, 24);
                    this.comboBoxImeAkcelerograma.TabIndex = 9;
                    // 
                    // label16
                    // 
                    this.label16.AutoSize = true;
                    this.label16.Font = new System.Drawing.Font("Arial", 10F);
                    this.label16.Location = new System.Drawing.Point(241, 11);
                    this.label16.Name = "label16";
                    this.label16.Size = new System.Drawing.Size(291, 16);
                    this.label16.TabIndex = 10;
                    this.label16.Text = "Izaberi ime akcelerograma za poseban prikaz";
                    // 
                    // buttonPrikaziSelektovaniZapis
                    // 
                    this.buttonPrikaziSelektovaniZapis.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.buttonPrikaziSelektovaniZapis.Location = new System.Drawing.Point(243, 68);
                    this.buttonPrikaziSelektovaniZapis.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                    this.buttonPrikaziSelektovaniZapis.Name = "buttonPrikaziSelektovaniZapis";
                    this.buttonPrikaziSelektovaniZapis.Size = new System.Drawing.Size(293, 28);
                    this.buttonPrikaziSelektovaniZapis.TabIndex = 11;
                    this.buttonPrikaziSelektovaniZapis.Text = "Prikazi selektovani zapis";
                    this.buttonPrikaziSelektovaniZapis.UseVisualStyleBackColor = true;
                    this.buttonPrikaziSelektovaniZapis.Click += new System.EventHandler(this.buttonPrikaziSelektovaniZapis_Click);
                    // 
                    // buttonBrisiSelektovaniAkcelerogram
                    // 
                    this.buttonBrisiSelektovaniAkcelerogram.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.buttonBrisiSelektovaniAkcelerogram.Location = new System.Drawing.Point(8, 103);
                    this.buttonBrisiSelektovaniAkcelerogram.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                    this.buttonBrisiSelektovaniAkcelerogram.Name = "buttonBrisiSelektovaniAkcelerogram";
                    this.buttonBrisiSelektovaniAkcelerogram.Size = new System.Drawing.Size(224, 28);
                    this.buttonBrisiSelektovaniAkcelerogram.TabIndex = 12;
                    this.buttonBrisiSelektovaniAkcelerogram.Text = "Brisi selektovani akcelerogram";
                    this.buttonBrisiSelektovaniAkcelerogram.UseVisualStyleBackColor = true;
                    this.buttonBrisiSelektovaniAkcelerogram.Click += new System.EventHandler(this.buttonBrisiSelektovaniAkcelerogram_Click);
                    // 
                    // buttonKljucZaFormu
                    // 
                    this.buttonKljucZaFormu.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.buttonKljucZaFormu.Location = new System.Drawing.Point(243, 139);
                    this.buttonKljucZaFormu.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                    this.buttonKljucZaFormu.Name = "buttonKljucZaFormu";
                    this.buttonKljucZaFormu.Size = new System.Drawing.Size(293, 28);
                    this.buttonKljucZaFormu.TabIndex = 20;
                    this.buttonKljucZaFormu.Text = "Otkljucaj obrazac";
                    this.buttonKljucZaFormu.UseVisualStyleBackColor = true;
                    this.buttonKljucZaFormu.Click += new System.EventHandler(this.buttonKljucZaFormu_Click);
                    // 
                    // label10
                    // 
                    this.label10.AutoSize = true;
                    this.label10.Font = new System.Drawing.Font("Arial", 10F);
                    this.label10.Location = new System.Drawing.Point(217, 39);
                    this.label10.Name = "label10";
                    this.label10.Size = new System.Drawing.Size(15, 16);
                    this.label10.TabIndex = 23;
                    this.label10.Text = "s";
                    // 
                    // textBoxPocetniPeriodOscilovanja
                    // 
                    this.textBoxPocetniPeriodOscilovanja.Font = new System.Drawing.Font("Arial", 10F);
                    this.textBoxPocetniPeriodOscilovanja.Location = new System.Drawing.Point(8, 35);
                    this.textBoxPocetniPeriodOscilovanja.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                    this.textBoxPocetniPeriodOscilovanja.MaxLength = 7;
                    this.textBoxPocetniPeriodOscilovanja.Name = "textBoxPocetniPeriodOscilovanja";
                    this.textBoxPocetniPeriodOscilovanja.ReadOnly = true;
                    this.textBoxPocetniPeriodOscilovanja.Size = new System.Drawing.Size(198, 23);
                    this.textBoxPocetniPeriodOscilovanja.TabIndex = 22;
                    this.textBoxPocetniPeriodOscilovanja.TabStop = false;
                    this.textBoxPocetniPeriodOscilovanja.Text = "0.1";
                    this.textBoxPocetniPeriodOscilovanja.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                    // 
                    // label9
                    // 
                    this.label9.AutoSize = true;
                    this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.label9.Location = new System.Drawing.Point(8, 9);
                    this.label9.Name = "label9";
                    this.label9.Size = new System.Drawing.Size(190, 16);
                    this.label9.TabIndex = 21;
                    this.label9.Text = "Pocetni period oscilovanja: To";
                    // 
                    // buttonPrikaziSpisakDinamickihKarakteristika
                    // 
                    this.buttonPrikaziSpisakDinamickihKarakteristika.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.buttonPrikaziSpisakDinamickihKarakteristika.Location = new System.Drawing.Point(243, 103);
                    this.buttonPrikaziSpisakDinamickihKarakteristika.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                    this.buttonPrikaziSpisakDinamickihKarakteristika.Name = "buttonPrikaziSpisakDinamickihKarakteristika";
                    this.buttonPrikaziSpisakDinamickihKarakteristika.Size = new System.Drawing.Size(293, 28);
                    this.buttonPrikaziSpisakDinamickihKarakteristika.TabIndex = 24;
                    this.buttonPrikaziSpisakDinamickihKarakteristika.Text = "Spisak dinamickih karakteristika";
                    this.buttonPrikaziSpisakDinamickihKarakteristika.UseVisualStyleBackColor = true;
                    this.buttonPrikaziSpisakDinamickihKarakteristika.Click += new System.EventHandler(this.buttonPrikaziSpisakDinamickihKarakteristika_Click);
                    // 
                    // ParametriNumerickeIntegracije
                    // 
                    this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
                    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                    this.ClientSize = new System.Drawing.Size(543, 449);
                    this.ControlBox = false;
                    this.Controls.Add(this.buttonPrikaziSpisakDinamickihKarakteristika);
                    this.Controls.Add(this.label10);
                    this.Controls.Add(this.textBoxPocetniPeriodOscilovanja);
                    this.Controls.Add(this.label9);
                    this.Controls.Add(this.buttonKljucZaFormu);
                    this.Controls.Add(this.buttonBrisiSelektovaniAkcelerogram);
                    this.Controls.Add(this.buttonPrikaziSelektovaniZapis);
                    this.Controls.Add(this.label16);
                    this.Controls.Add(this.comboBoxImeAkcelerograma);
                    this.Controls.Add(this.buttonPonistiSve);
                    this.Controls.Add(this.buttonUcitajAkcelerogram);
                    this.Controls.Add(this.buttonProracun);
                    this.Font = new System.Drawing.Font("Arial", 10F);
                    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
                    this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                    this.Name = "ParametriNumerickeIntegracije";
                    this.Text = "Parametri za numericku integraciju";
                    this.Resize += new System.EventHandler(this.ParametriNumerickeIntegracije_Resize);
                    this.ResumeLayout(false);
                    this.PerformLayout();

		}
		 private void ParametriNumerickeIntegracije_Resize(object sender, System.EventArgs e)
		 {
		    // Keeps the form at least 421 pixels high; the width is not limited.
		    if (this.Height < 421) this.Height = 421;
		 }	

		/// <summary>
		/// The form is locked and the stop button enabled before the thread exists.
		/// BrisanjeRezultataProracuna is called on every record, and prekiniRad and proracunTraje
		/// are set before Start, so the worker and the timer both see the new run.
		/// </summary>
		private void buttonProracun_Click(object sender, System.EventArgs e) {
			ZakljucajFormu(1);
			buttonKljucZaFormu.Enabled=true;
			foreach (Akcelerogram zapis in nizZapisa) zapis.BrisanjeRezultataProracuna();
			prekiniRad=false;
			proracunTraje=true;
			threadDelegate=new System.Threading.ThreadStart(ProracunURadnojNiti);
			radnaNit=new System.Threading.Thread(threadDelegate);
			// Proracun makes its dialogs and progress windows through Invoke on the form's thread; a
			// background thread does not hold the program open.
			radnaNit.SetApartmentState(System.Threading.ApartmentState.STA);
			radnaNit.IsBackground=true;
			radnaNit.Start();
			// The window stays responsive while the timer waits for the run to end or be interrupted,
			// and for the worker thread to have had its progress windows closed.
			// A nested DoEvents loop would, under Mono, take the quit message of an exit made during
			// the run, and the program would not end.
			System.Windows.Forms.Timer cekanje=new System.Windows.Forms.Timer {Interval=50};
			cekanje.Tick+=delegate {
				// Waits while either the flag or the thread shows the run is still going. After an
				// abort the flag is already false, so IsAlive decides.
				if (proracunTraje || radnaNit.IsAlive || IsDisposed) return;
				// The timer disposes itself on its first tick after the run, so the unlock and the
				// refresh happen once.
				cekanje.Dispose();
				ZakljucajFormu(2);
				rezultati.PopuniPoljaNaFormi();
			};
			cekanje.Start();
			}
		private void buttonUcitajAkcelerogram_Click(object sender, System.EventArgs e) {
			PrikaziDijalogZaUcitavanjeAkcelerograma();
			}
		private void buttonPonistiSve_Click(object sender, System.EventArgs e) {
			// Only OK runs ResetujSve; Cancel leaves the records and lists as they are.
			if (System.Windows.Forms.MessageBox.Show("Da li zelite da obrisete sve ucitane akcelerograme?","Brisanje svih ucitanih akcelerograma!!!",System.Windows.Forms.MessageBoxButtons.OKCancel)==System.Windows.Forms.DialogResult.OK) ResetujSve();
			}
		private void buttonPrikaziSelektovaniZapis_Click(object sender, System.EventArgs e) {
			PrikaziDijalogZaSelektovaniAkcelerograma();
			}
		private void buttonBrisiSelektovaniAkcelerogram_Click(object sender, System.EventArgs e) {
		// The empty check comes first, and && skips the question when there are no records.
		if ((comboBoxImeAkcelerograma.Items.Count>0) && (System.Windows.Forms.MessageBox.Show("Dali zelite da obrisete selektovani akcelerogram?","Brisanje selektovanog akcelerograma!!!",System.Windows.Forms.MessageBoxButtons.OKCancel)==System.Windows.Forms.DialogResult.OK)) BrisiSelektovaniAkcelerogram();
			}
		private void buttonKljucZaFormu_Click(object sender, System.EventArgs e) {
			// Enabled only while a run is locked in; ZakljucajFormu(2) disables it again.
			PrekiniProracun();
			}
		 private void buttonPrikaziSpisakDinamickihKarakteristika_Click(object sender, System.EventArgs e) {PrikaziSpisakDinamickihKarakteristika();}
		 private void comboBoxTipNumerickeIntegracije_SelectedIndexChanged(object sender, System.EventArgs e) { }
}
}
